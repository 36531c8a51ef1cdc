/*
 * Declares the managed view of an ActiveX control so .NET code can call it and receive its events
 * over IDispatch late binding. _DThsEBook carries calls into the control, _DThsEBookEvents carries
 * the calls the control makes back, and each member is bound by DispId rather than by name. The
 * delegates mirror the event methods one to one. ThsEBook joins both interfaces, and its CoClass
 * attribute lets new ThsEBook() create ThsEBookClass. Subscribing to a _DThsEBookEvents_Event
 * event is routed by ComEventInterface to _DThsEBookEvents_EventProvider, which forwards it to its
 * add_ and remove_ methods and whose Finalize disconnects the sinks and releases the connection
 * point under the provider's lock.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SeldaVia
{
    /// <summary>
    /// Outgoing interface the control calls on a connected sink. DispIds 1 to 9 must match the
    /// control's own event numbers, because Invoke dispatches by number, not by name.
    /// </summary>
    [ComImport, Guid("C4B05EA9-36CA-4EF3-891F-0FDFA6B24639"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DThsEBookEvents
    {
        /// <summary>
        /// The argument is passed by reference, so the value a handler leaves in bWillBuild goes
        /// back to the control when the call returns. BeforeBuildBack works the same way with
        /// bWillBack.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeforeBuild(ref bool bWillBuild);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AfterBuild();
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeforeBuildBack(ref bool bWillBack);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AfterBuildBack();
        /// <summary>
        /// The string arrives as a BSTR and is marshaled to a managed string before the handler
        /// sees it. Popup, Sound and ClickText do the same.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Jump([In, MarshalAs(UnmanagedType.BStr)] string bstrJump);
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Popup([In, MarshalAs(UnmanagedType.BStr)] string bstrPopup);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Sound([In, MarshalAs(UnmanagedType.BStr)] string bstrSound);
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ClickText([In, MarshalAs(UnmanagedType.BStr)] string bstrText);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EventExit();
    }
    /// <summary>
    /// ComVisible(false) keeps these delegates out of COM. Each one matches its event method's
    /// signature, including ref and BStr marshaling, so a handler can be attached to the event of
    /// the same name in _DThsEBookEvents_Event.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DThsEBookEvents_BeforeBuildEventHandler(ref bool bWillBuild);
    [ComVisible(false)]
    public delegate void _DThsEBookEvents_AfterBuildEventHandler();
    [ComVisible(false)]
    public delegate void _DThsEBookEvents_BeforeBuildBackEventHandler(ref bool bWillBack);
    [ComVisible(false)]
    public delegate void _DThsEBookEvents_AfterBuildBackEventHandler();
    [ComVisible(false)]
    public delegate void _DThsEBookEvents_JumpEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrJump);
    [ComVisible(false)]
    public delegate void _DThsEBookEvents_PopupEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrPopup);
    [ComVisible(false)]
    public delegate void _DThsEBookEvents_SoundEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrSound);
    [ComVisible(false)]
    public delegate void _DThsEBookEvents_ClickTextEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrText);
    [ComVisible(false)]
    public delegate void _DThsEBookEvents_EventExitEventHandler();
    /// <summary>
    /// Dispatch-only control interface, where calls bind by DispId. The properties take 1, 14, 18
    /// to 20 and 22 among the methods' numbers, so a new member must not take a number by counting.
    /// </summary>
    [ComImport, Guid("7D463939-C5F6-45B5-994F-207441AEE7E6"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DThsEBook
    {
        /// <summary>
        /// -552 is the standard OLE DispId for an About box, which lets a container find this
        /// method by its fixed number.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Sample();
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelectBlack();
        /// <summary>
        /// OLE_COLOR travels as a 32-bit unsigned value. The alias only records the COM type name,
        /// and the marshaled value is the plain uint.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelectColor([ComAliasName("stdole.OLE_COLOR")] uint color);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ToggleBold();
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ToggleEmphasize();
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ToggleItalic();
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ToggleUnderline();
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ToggleStrikeOut();
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelectJump([In, MarshalAs(UnmanagedType.BStr)] string bstrJump);
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelectPicture([In, MarshalAs(UnmanagedType.BStr)] string bstrPicture);
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelectPopup([In, MarshalAs(UnmanagedType.BStr)] string bstrPopup);
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelectSound([In, MarshalAs(UnmanagedType.BStr)] string bstrSound);
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DoBuild();
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DoBuildBack();
        /// <summary>
        /// 0x11 is 17, the number after DoBuildBack's 16. The hex DispIds below are 21, 23 and 24,
        /// which leaves 18 to 20 and 22 for properties.
        /// </summary>
        [DispId(0x11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ClearCollectFile();
        [DispId(0x15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DoSetBackGroundColor([ComAliasName("stdole.OLE_COLOR")] uint TheColor);
        [DispId(0x17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ChangeFont([In, MarshalAs(UnmanagedType.BStr)] string bstrFont, [ComAliasName("stdole.OLE_COLOR")] uint oleColor);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x18)]
        void ChangeFontAndSize([In, MarshalAs(UnmanagedType.BStr)] string bstrFont, int nSize);
        /// <summary>
        /// Getter and setter share DispId 1. IDispatch tells them apart by the invoke kind,
        /// property get or property put, and not by the number.
        /// </summary>
        [DispId(1)]
        string Source { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(14)]
        bool IsPlaying { get; set; }
        [DispId(18)]
        bool IsCollectFile { get; set; }
        [DispId(19)]
        uint CollectFileCount { get; set; }
        /// <summary>
        /// An indexed property, so it is reached through its get_ and set_ methods.
        /// </summary>
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CollectFilePath(int nAt);
        /// <summary>
        /// The setter reuses DispId 20 and takes the index first and the new value last, the order
        /// in which an indexed property put passes its arguments.
        /// </summary>
        [DispId(20)]
        void set_CollectFilePath(int nAt, [In, MarshalAs(UnmanagedType.BStr)] string param0);
        /// <summary>
        /// StdFont comes from the stdole interop types, so a caller needs that reference to read or
        /// assign TextFont or Font.
        /// </summary>
        [DispId(22)]
        stdole.StdFont TextFont { get; set; }
        /// <summary>
        /// -501 is the standard DispId for the BackColor stock property, and -512 below is the
        /// standard DispId for the stock Font property.
        /// </summary>
        [DispId(-501)]
        [ComAliasName("stdole.OLE_COLOR")]
        uint BackColor { get; set; }
        [DispId(-512)]
        stdole.StdFont Font { get; set; }
    }
    /// <summary>
    /// The coclass interface: the control's dispatch interface together with its events.
    /// </summary>
    [ComImport, Guid("7D463939-C5F6-45B5-994F-207441AEE7E6"), CoClass(typeof(ThsEBookClass))]
    public interface ThsEBook : _DThsEBook, _DThsEBookEvents_Event
    {
    }
    /// <summary>
    /// The control's events as .NET events; the event provider connects each handler to the
    /// control's connection point.
    /// </summary>
    [ComEventInterface(typeof(_DThsEBookEvents), typeof(_DThsEBookEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DThsEBookEvents_Event
    {
        /// <summary>
        /// Each event corresponds to the method of the same name in _DThsEBookEvents.
        /// ComEventInterface sends every += and -= to the provider, so no handler is wired up in
        /// this interface.
        /// </summary>
        event _DThsEBookEvents_BeforeBuildEventHandler BeforeBuild;
        event _DThsEBookEvents_AfterBuildEventHandler AfterBuild;
        event _DThsEBookEvents_BeforeBuildBackEventHandler BeforeBuildBack;
        event _DThsEBookEvents_AfterBuildBackEventHandler AfterBuildBack;
        event _DThsEBookEvents_JumpEventHandler Jump;
        event _DThsEBookEvents_PopupEventHandler Popup;
        event _DThsEBookEvents_SoundEventHandler Sound;
        event _DThsEBookEvents_ClickTextEventHandler ClickText;
        event _DThsEBookEvents_EventExitEventHandler EventExit;
    }
    /// <summary>
    /// The rest of the event provider: the event interface through its add_ and remove_ methods,
    /// and the cleanup that Dispose runs.
    /// </summary>
    internal sealed partial class _DThsEBookEvents_EventProvider
    {
        /// <summary>
        /// Explicit implementations, reachable only through _DThsEBookEvents_Event. Each accessor
        /// passes the handler unchanged to the provider's add_ or remove_ method for that event.
        /// </summary>
        event _DThsEBookEvents_BeforeBuildEventHandler _DThsEBookEvents_Event.BeforeBuild { add { add_BeforeBuild(value); } remove { remove_BeforeBuild(value); } }
        event _DThsEBookEvents_AfterBuildEventHandler _DThsEBookEvents_Event.AfterBuild { add { add_AfterBuild(value); } remove { remove_AfterBuild(value); } }
        event _DThsEBookEvents_BeforeBuildBackEventHandler _DThsEBookEvents_Event.BeforeBuildBack { add { add_BeforeBuildBack(value); } remove { remove_BeforeBuildBack(value); } }
        event _DThsEBookEvents_AfterBuildBackEventHandler _DThsEBookEvents_Event.AfterBuildBack { add { add_AfterBuildBack(value); } remove { remove_AfterBuildBack(value); } }
        event _DThsEBookEvents_JumpEventHandler _DThsEBookEvents_Event.Jump { add { add_Jump(value); } remove { remove_Jump(value); } }
        event _DThsEBookEvents_PopupEventHandler _DThsEBookEvents_Event.Popup { add { add_Popup(value); } remove { remove_Popup(value); } }
        event _DThsEBookEvents_SoundEventHandler _DThsEBookEvents_Event.Sound { add { add_Sound(value); } remove { remove_Sound(value); } }
        event _DThsEBookEvents_ClickTextEventHandler _DThsEBookEvents_Event.ClickText { add { add_ClickText(value); } remove { remove_ClickText(value); } }
        event _DThsEBookEvents_EventExitEventHandler _DThsEBookEvents_Event.EventExit { add { add_EventExit(value); } remove { remove_EventExit(value); } }

        /// <summary>
        /// Unadvises every helper still connected and releases the connection point. Errors are
        /// ignored, because this runs during teardown.
        /// </summary>
        public void Finalize()
        {
            // The monitor is taken before the try, so the Exit in the finally block runs only if
            // the lock was actually acquired. The lock serializes teardown with any other code
            // that locks this provider.
            System.Threading.Monitor.Enter(this);
            try
            {
                // With no connection point, no sink was advised, so there is nothing to unadvise
                // or release.
                if (this.m_ConnectionPoint != null)
                {
                    // Each helper holds the cookie returned when it was advised, and Unadvise with
                    // that cookie stops the control from calling that helper. If the list is null
                    // or an Unadvise throws, the catch below ends the loop and the release is
                    // skipped.
                    foreach (_DThsEBookEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    // Drops the runtime callable wrapper's reference to the connection point after
                    // every sink has been unadvised.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Clearing both fields makes any later call do nothing, because the null check
                // above then skips all work. The fields are cleared even after an ignored
                // exception.
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                // Exit sits in the finally block, so the monitor is released on every path,
                // including one where an exception was swallowed.
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
