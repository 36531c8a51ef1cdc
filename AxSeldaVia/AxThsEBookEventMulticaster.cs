/*
 * Forwards each callback received through the SeldaVia._DThsEBookEvents interface to the
 * AxThsEBook given at construction, passing that parent as sender. Each callback wraps its
 * arguments in an event-args object and calls the matching Raise method. The two ref-parameter
 * callbacks copy the handlers' result back to the caller.
 */
using System;

namespace AxSeldaVia
{
    public class AxThsEBookEventMulticaster : SeldaVia._DThsEBookEvents
    {
        /// <summary>
        /// Set only by the constructor and used by every callback, so a null parent makes each
        /// callback throw.
        /// </summary>
        private AxThsEBook parent;

        public AxThsEBookEventMulticaster(AxThsEBook parent)
        {
            this.parent = parent;
        }


        public virtual void EventExit()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnEventExit(parent, e);
        }

        public virtual void ClickText(string bstrText)
        {
            _DThsEBookEvents_ClickTextEvent e = new _DThsEBookEvents_ClickTextEvent(bstrText);
            parent.RaiseOnClickText(parent, e);
        }

        public virtual void Sound(string bstrSound)
        {
            _DThsEBookEvents_SoundEvent e = new _DThsEBookEvents_SoundEvent(bstrSound);
            parent.RaiseOnSound(parent, e);
        }

        public virtual void Popup(string bstrPopup)
        {
            _DThsEBookEvents_PopupEvent e = new _DThsEBookEvents_PopupEvent(bstrPopup);
            parent.RaiseOnPopup(parent, e);
        }

        public virtual void Jump(string bstrJump)
        {
            _DThsEBookEvents_JumpEvent e = new _DThsEBookEvents_JumpEvent(bstrJump);
            parent.RaiseOnJump(parent, e);
        }

        public virtual void AfterBuildBack()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnAfterBuildBack(parent, e);
        }

        public virtual void BeforeBuildBack(ref bool bWillBack)
        {
            _DThsEBookEvents_BeforeBuildBackEvent e = new _DThsEBookEvents_BeforeBuildBackEvent(bWillBack);
            parent.RaiseOnBeforeBuildBack(parent, e);
            // Copies back what handlers set on e: if the caller passes true and a handler sets
            // false, the caller gets false. Without this line, handler changes would be lost.
            bWillBack = e.bWillBack;
        }

        public virtual void AfterBuild()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnAfterBuild(parent, e);
        }

        public virtual void BeforeBuild(ref bool bWillBuild)
        {
            _DThsEBookEvents_BeforeBuildEvent e = new _DThsEBookEvents_BeforeBuildEvent(bWillBuild);
            parent.RaiseOnBeforeBuild(parent, e);
            // Same write-back as in BeforeBuildBack, for bWillBuild.
            bWillBuild = e.bWillBuild;
        }
    }
}
