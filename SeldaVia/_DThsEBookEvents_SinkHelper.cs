/*
 * Receives the control's event calls and forwards each one to the delegate stored for that event,
 * doing nothing when that delegate is null. Each event method reads only its own field. The two
 * Before methods pass their bool by reference, so a handler's change reaches the caller. The
 * fields are public so they can be set from outside, and the constructor is internal, so only this
 * assembly can create the helper.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace SeldaVia
{
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DThsEBookEvents_SinkHelper : _DThsEBookEvents
    {
        /// <summary>
        /// Null means no handler; each event method below checks its own field before calling it.
        /// </summary>
        public _DThsEBookEvents_EventExitEventHandler m_EventExitDelegate = null;
        public _DThsEBookEvents_ClickTextEventHandler m_ClickTextDelegate = null;
        public _DThsEBookEvents_SoundEventHandler m_SoundDelegate = null;
        public _DThsEBookEvents_PopupEventHandler m_PopupDelegate = null;
        public _DThsEBookEvents_JumpEventHandler m_JumpDelegate = null;
        public _DThsEBookEvents_AfterBuildBackEventHandler m_AfterBuildBackDelegate = null;
        public _DThsEBookEvents_BeforeBuildBackEventHandler m_BeforeBuildBackDelegate = null;
        public _DThsEBookEvents_AfterBuildEventHandler m_AfterBuildDelegate = null;
        public _DThsEBookEvents_BeforeBuildEventHandler m_BeforeBuildDelegate = null;
        
        /// <summary>
        /// Starts at zero and is not changed anywhere in this class.
        /// </summary>
        public int m_dwCookie = 0;

        internal _DThsEBookEvents_SinkHelper()
        {
        }
    
        /// <summary>
        /// The null check stops an event with no subscriber from throwing NullReferenceException.
        /// </summary>
        public void EventExit()
        {
            if (m_EventExitDelegate != null)
                m_EventExitDelegate();
        }

        public void ClickText(string bstrText)
        {
            if (m_ClickTextDelegate != null)
                m_ClickTextDelegate(bstrText);
        }

        public void Sound(string bstrSound)
        {
            if (m_SoundDelegate != null)
                m_SoundDelegate(bstrSound);
        }

        public void Popup(string bstrPopup)
        {
            if (m_PopupDelegate != null)
                m_PopupDelegate(bstrPopup);
        }

        public void Jump(string bstrJump)
        {
            if (m_JumpDelegate != null)
                m_JumpDelegate(bstrJump);
        }

        public void AfterBuildBack()
        {
            if (m_AfterBuildBackDelegate != null)
                m_AfterBuildBackDelegate();
        }

        /// <summary>
        /// A handler may change bWillBack, and the new value goes back to the caller. With no
        /// handler, the value comes back as it went in.
        /// </summary>
        public void BeforeBuildBack(ref bool bWillBack)
        {
            if (m_BeforeBuildBackDelegate != null)
                m_BeforeBuildBackDelegate(ref bWillBack);
        }

        public void AfterBuild()
        {
            if (m_AfterBuildDelegate != null)
                m_AfterBuildDelegate();
        }

        /// <summary>
        /// Same as BeforeBuildBack: bWillBuild is returned through ref, unchanged when no delegate
        /// is set.
        /// </summary>
        public void BeforeBuild(ref bool bWillBuild)
        {
            if (m_BeforeBuildDelegate != null)
                m_BeforeBuildDelegate(ref bWillBuild);
        }

    }
}
