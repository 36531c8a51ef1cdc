/*
 * Exposes an ActiveX control as a managed class: each extern member has no C# body, and the
 * runtime routes the call or property access to the COM object, matched by the DispId on the
 * member. Editing commands, build commands, the collected-file accessors and the visual properties
 * all act on that same control instance. The events at the end are raised by the control through
 * the source interface named in the first attribute.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace SeldaVia
{
    /// <summary>
    /// The attribute takes a list of source interfaces in which each name is followed by a null
    /// character and a second null closes the list, so only one event interface is named here.
    /// </summary>
    [ComSourceInterfaces("SeldaVia._DThsEBookEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FCanCreate)]
    [Guid("A2E8AE8E-94D4-4CEA-9F72-370C3887C9BA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class ThsEBookClass : _DThsEBook, ThsEBook, _DThsEBookEvents_Event
    {
        /// <summary>
        /// InternalCall marks the body as supplied by the runtime rather than by C#, and -552 is
        /// the standard OLE DispId for an About box.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Sample();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void SelectBlack();

        /// <summary>
        /// OLE_COLOR is carried as a plain uint, so callers pass the packed color value rather than
        /// a managed Color.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void SelectColor([ComAliasName("stdole.OLE_COLOR")] uint color);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void ToggleBold();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void ToggleEmphasize();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void ToggleItalic();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void ToggleUnderline();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void ToggleStrikeOut();

        /// <summary>
        /// The path or name is marshaled as a BSTR, which is also how SelectPicture, SelectPopup
        /// and SelectSound pass their strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void SelectJump([MarshalAs(UnmanagedType.BStr)] string bstrJump);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void SelectPicture([MarshalAs(UnmanagedType.BStr)] string bstrPicture);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void SelectPopup([MarshalAs(UnmanagedType.BStr)] string bstrPopup);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void SelectSound([MarshalAs(UnmanagedType.BStr)] string bstrSound);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void DoBuild();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void DoBuildBack();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void ClearCollectFile();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern void DoSetBackGroundColor([ComAliasName("stdole.OLE_COLOR")] uint TheColor);

        /// <summary>
        /// ChangeFont pairs a font name with an OLE_COLOR, while ChangeFontAndSize below pairs the
        /// name with an integer size.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void ChangeFont([MarshalAs(UnmanagedType.BStr)] string bstrFont, 
            [ComAliasName("stdole.OLE_COLOR")] uint oleColor);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern void ChangeFontAndSize([MarshalAs(UnmanagedType.BStr)] string bstrFont, int nSize);

        /// <summary>
        /// Both accessors marshal the value as a BSTR, so getting and setting Source cross the COM
        /// boundary on each access.
        /// </summary>
        [DispId(1)]
        public virtual extern string Source { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(14)]
        public virtual extern bool IsPlaying { get; set; }

        [DispId(18)]
        public virtual extern bool IsCollectFile { get; set; }

        [DispId(19)]
        public virtual extern uint CollectFileCount { get; set; }

        /// <summary>
        /// DispId 20 is an indexed property. Because it takes the index nAt, it appears as separate
        /// get_ and set_ methods sharing one DispId instead of a C# property.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_CollectFilePath(int nAt);

        /// <summary>
        /// The setter takes the same index first and the new path as param0.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern void set_CollectFilePath(int nAt, [MarshalAs(UnmanagedType.BStr)] string param0);

        [DispId(22)]
        public virtual extern stdole.StdFont TextFont { get; set; }

        /// <summary>
        /// -501 is the standard BackColor DispId. The value is an OLE_COLOR held as a uint, the
        /// same form that DoSetBackGroundColor takes.
        /// </summary>
        [DispId(-501)]
        [ComAliasName("stdole.OLE_COLOR")]
        public virtual extern uint BackColor { get; set; }

        /// <summary>
        /// Uses the standard font DispId -512 and the same stdole.StdFont type as TextFont.
        /// </summary>
        [DispId(-512)]
        public virtual extern stdole.StdFont Font { get; set; }

        /// <summary>
        /// The events come through the event provider named by the event interface.
        /// </summary>
        public virtual extern event _DThsEBookEvents_BeforeBuildEventHandler BeforeBuild;
        /// <summary>
        /// Handler signatures match the sink methods: ClickText, Jump, Popup and Sound receive one
        /// string, BeforeBuild and BeforeBuildBack receive a bool by ref, and the others take no
        /// arguments.
        /// </summary>
        public virtual extern event _DThsEBookEvents_AfterBuildEventHandler AfterBuild;
        public virtual extern event _DThsEBookEvents_BeforeBuildBackEventHandler BeforeBuildBack;
        public virtual extern event _DThsEBookEvents_AfterBuildBackEventHandler AfterBuildBack;
        public virtual extern event _DThsEBookEvents_JumpEventHandler Jump;
        public virtual extern event _DThsEBookEvents_PopupEventHandler Popup;
        public virtual extern event _DThsEBookEvents_SoundEventHandler Sound;
        public virtual extern event _DThsEBookEvents_ClickTextEventHandler ClickText;
        public virtual extern event _DThsEBookEvents_EventExitEventHandler EventExit;
    }
}
