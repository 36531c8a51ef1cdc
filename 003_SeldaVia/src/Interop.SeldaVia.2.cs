using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace SeldaVia
{
    /// <summary>
    /// Event source interface for the control; it is dispatch-only, so the control invokes handlers
    /// by the DispId numbers below, and those numbers must stay in step with the control rather
    /// than with member order or names.
    /// </summary>
    [ComImport, Guid("C4B05EA9-36CA-4EF3-891F-0FDFA6B24639"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(4096)]
    public interface _DPelnoRenEvents
    {
        /// <summary>
        /// The handler can set bWillBuild to false to cancel the build, because it is passed by
        /// reference and the control reads it back after the call.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeforeBuild(ref bool bWillBuild);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AfterBuild();
        /// <summary>
        /// Works the same way as BeforeBuild: setting bWillBack to false cancels building backward.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeforeBuildBack(ref bool bWillBack);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AfterBuildBack();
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
    /// These delegates mirror the event signatures one to one and are hidden from COM because only
    /// managed subscribers use them; a change to a parameter list here must match the event
    /// interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DPelnoRenEvents_BeforeBuildEventHandler(ref bool bWillBuild);
    [ComVisible(false)]
    public delegate void _DPelnoRenEvents_AfterBuildEventHandler();
    [ComVisible(false)]
    public delegate void _DPelnoRenEvents_BeforeBuildBackEventHandler(ref bool bWillBack);
    [ComVisible(false)]
    public delegate void _DPelnoRenEvents_AfterBuildBackEventHandler();
    [ComVisible(false)]
    public delegate void _DPelnoRenEvents_JumpEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrJump);
    [ComVisible(false)]
    public delegate void _DPelnoRenEvents_PopupEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrPopup);
    [ComVisible(false)]
    public delegate void _DPelnoRenEvents_SoundEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrSound);
    [ComVisible(false)]
    public delegate void _DPelnoRenEvents_ClickTextEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrText);
    [ComVisible(false)]
    public delegate void _DPelnoRenEvents_EventExitEventHandler();
    /// <summary>
    /// Dispatch-only control interface, where calls bind by DispId. The numbering has gaps (14, 18
    /// to 20 and 22 are absent), so a new member must not take a number by counting.
    /// </summary>
    [ComImport, Guid("7D463939-C5F6-45B5-994F-207441AEE7E6"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(4096)]
    public interface _DPelnoRen
    {
        /// <summary>
        /// -552 is the standard DISPID_ABOUTBOX that containers call to show the control's about
        /// dialog.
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
        /// Colours pass as OLE_COLOR in a uint, so a managed Color must be converted first, for
        /// example with ColorTranslator.ToOle, and not passed as a raw ARGB value.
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
        [DispId(0x11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ClearCollectFile();
        [DispId(0x15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DoSetBackGroundColor([ComAliasName("stdole.OLE_COLOR")] uint TheColor);
        /// <summary>
        /// The font name and the colour are applied together in one call, unlike ChangeFontAndSize,
        /// which takes a size and no colour.
        /// </summary>
        [DispId(0x17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ChangeFont([In, MarshalAs(UnmanagedType.BStr)] string bstrFont, [ComAliasName("stdole.OLE_COLOR")] uint oleColor);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x18)]
        void ChangeFontAndSize([In, MarshalAs(UnmanagedType.BStr)] string bstrFont, int nSize);
    }
}
