/*
 * Wraps an ActiveX control in a Windows Forms AxHost so that .NET code can place it on a form,
 * read and write its properties, call its methods and receive its events. AttachInterfaces stores
 * the control's COM interface in ocx, and the public properties and methods forward to it. Every
 * one of them except BackColor and Font throws InvalidActiveXStateException while ocx is null.
 * CreateSink registers an AxThsEBookEventMulticaster object as the connection point sink for the
 * control's event interface, and the internal Raise methods relay incoming events to the matching
 * .NET events. The small argument classes and delegate types at the end carry each typed event's
 * values.
 */
namespace AxSeldaVia {
    
    
    /// <summary>
    /// Keep this id identical to the string passed to the base constructor; the constructor's copy
    /// is the one AxHost uses to create the instance.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{a2e8ae8e-94d4-4cea-9f72-370c3887c9ba}")]
    [System.ComponentModel.DefaultEventAttribute("BeforeBuild")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxThsEBook : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// COM interface of the hosted control, set by AttachInterfaces. It is null before that or
        /// if the cast there fails, and that null state is what the guard at the top of each member
        /// tests for.
        /// </summary>
        private SeldaVia._DThsEBook ocx;
        
        /// <summary>
        /// Sink object registered with the control's connection point in CreateSink; holding it in
        /// a field keeps it reachable for as long as this host is.
        /// </summary>
        private AxThsEBookEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Handle returned when the sink is registered; DetachSink calls Disconnect on it to end
        /// event delivery.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        public AxThsEBook() : 
                base("a2e8ae8e-94d4-4cea-9f72-370c3887c9ba") {
            // Registers AboutBox so AxHost can show the control's about box; AboutBox itself
            // throws if ocx is still null when it is invoked.
            base.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(AboutBox));
        }
        
        /// <summary>
        /// Hidden from designer serialization, so the value is never written into designer
        /// initialization code and must be set at run time once the control exists. Both get and
        /// set throw while ocx is null.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual string Source {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Source", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Source;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Source", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Source = value;
            }
        }
        
        /// <summary>
        /// Uses the stock back color dispatch id -501 and the OLE color type, so the value crosses
        /// COM as a uint rather than a Color.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.Runtime.InteropServices.DispIdAttribute(-501)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Color BackColor {
            get {
                // Unlike most members, this getter does not throw; it falls back to the AxHost
                // value when ocx is null or PropsValid reports that the control's properties
                // cannot yet be read.
                if (((this.ocx != null) 
                            && this.PropsValid())) {
                    return System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.BackColor);
                }
                return base.BackColor;
            }
            set {
                // The base value is set first, so it is kept even while ocx is null; once the
                // control exists, the value is also pushed to it. For example, Color.FromArgb(255,
                // 0, 0) becomes the OLE value 0x000000FF, with red in the low byte.
                base.BackColor = value;
                if ((this.ocx != null)) {
                    this.ocx.BackColor = (uint)(System.Windows.Forms.AxHost.GetOleColorFromColor(value));
                }
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsPlaying {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsPlaying", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IsPlaying;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsPlaying", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IsPlaying = value;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCollectFile {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsCollectFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IsCollectFile;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsCollectFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IsCollectFile = value;
            }
        }
        
        /// <summary>
        /// Passed straight through as an unsigned count; this wrapper makes no check on the value
        /// in either direction.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual uint CollectFileCount {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CollectFileCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CollectFileCount;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CollectFileCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CollectFileCount = value;
            }
        }
        
        /// <summary>
        /// Stock font dispatch id -512; the value crosses COM as a stdole.StdFont and is converted
        /// through AxHost's IFont helpers in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        [System.ComponentModel.BrowsableAttribute(true)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.StdFont")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public override System.Drawing.Font Font {
            get {
                if (((this.ocx != null) 
                            && this.PropsValid())) {
                    return System.Windows.Forms.AxHost.GetFontFromIFont(this.ocx.Font);
                }
                return base.Font;
            }
            set {
                // Same order as BackColor: base first, then the control when present, so the
                // getter has the AxHost copy to return before the control's properties are valid.
                base.Font = value;
                if ((this.ocx != null)) {
                    this.ocx.Font = ((stdole.StdFont)(System.Windows.Forms.AxHost.GetIFontFromFont(value)));
                }
            }
        }
        
        /// <summary>
        /// Separate from Font and has no fallback: both directions need ocx and convert through the
        /// same IFont helpers that Font uses.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.StdFont")]
        public virtual System.Drawing.Font TextFont {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TextFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetFontFromIFont(this.ocx.TextFont);
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TextFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TextFont = ((stdole.StdFont)(System.Windows.Forms.AxHost.GetIFontFromFont(value)));
            }
        }
        
        /// <summary>
        /// Events declared with plain EventHandler carry no values from the control; the typed
        /// events below carry the fields of their argument classes.
        /// </summary>
        public event System.EventHandler EventExit;
        
        public event _DThsEBookEvents_ClickTextEventHandler ClickText;
        
        public event _DThsEBookEvents_SoundEventHandler Sound;
        
        public event _DThsEBookEvents_PopupEventHandler Popup;
        
        public event _DThsEBookEvents_JumpEventHandler Jump;
        
        public event System.EventHandler AfterBuildBack;
        
        public event _DThsEBookEvents_BeforeBuildBackEventHandler BeforeBuildBack;
        
        public event System.EventHandler AfterBuild;
        
        public event _DThsEBookEvents_BeforeBuildEventHandler BeforeBuild;
        
        /// <summary>
        /// Passes the font name and size to the control as given; neither is validated here.
        /// </summary>
        public virtual void ChangeFontAndSize(string bstrFont, int nSize) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ChangeFontAndSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ChangeFontAndSize(bstrFont, nSize);
        }
        
        /// <summary>
        /// oleColor is in 0x00BBGGRR form. Convert a Color with ColorTranslator.ToOle before passing
        /// it.
        /// </summary>
        public virtual void ChangeFont(string bstrFont, uint oleColor) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ChangeFont", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ChangeFont(bstrFont, oleColor);
        }
        
        /// <summary>
        /// Takes a raw uint and, unlike the BackColor setter, leaves base.BackColor untouched and
        /// does no Color conversion.
        /// </summary>
        public virtual void DoSetBackGroundColor(uint theColor) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DoSetBackGroundColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DoSetBackGroundColor(theColor);
        }
        
        /// <summary>
        /// The control's indexed CollectFilePath value is exposed as this setter and the get_
        /// method below, both keyed by nAt. This wrapper does not check nAt against
        /// CollectFileCount or any other bound.
        /// </summary>
        public virtual void set_CollectFilePath(int nAt, string param0) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_CollectFilePath", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_CollectFilePath(nAt, param0);
        }
        
        public virtual string get_CollectFilePath(int nAt) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_CollectFilePath", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.get_CollectFilePath(nAt);
        }
        
        /// <summary>
        /// Forwards with no arguments; any effect on IsCollectFile or CollectFileCount is up to the
        /// control and is not mirrored here.
        /// </summary>
        public virtual void ClearCollectFile() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearCollectFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearCollectFile();
        }
        
        public virtual void DoBuildBack() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DoBuildBack", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DoBuildBack();
        }
        
        public virtual void DoBuild() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DoBuild", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DoBuild();
        }
        
        /// <summary>
        /// Each Select method passes its string argument to the control unchanged; null and empty
        /// strings are not filtered here.
        /// </summary>
        public virtual void SelectSound(string bstrSound) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectSound", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SelectSound(bstrSound);
        }
        
        public virtual void SelectPopup(string bstrPopup) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectPopup", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SelectPopup(bstrPopup);
        }
        
        public virtual void SelectPicture(string bstrPicture) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectPicture", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SelectPicture(bstrPicture);
        }
        
        public virtual void SelectJump(string bstrJump) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectJump", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SelectJump(bstrJump);
        }
        
        /// <summary>
        /// The Toggle methods take no arguments and return nothing, so this wrapper offers no way
        /// to read back the resulting state.
        /// </summary>
        public virtual void ToggleStrikeOut() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToggleStrikeOut", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ToggleStrikeOut();
        }
        
        public virtual void ToggleUnderline() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToggleUnderline", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ToggleUnderline();
        }
        
        public virtual void ToggleItalic() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToggleItalic", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ToggleItalic();
        }
        
        public virtual void ToggleEmphasize() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToggleEmphasize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ToggleEmphasize();
        }
        
        public virtual void ToggleBold() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToggleBold", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ToggleBold();
        }
        
        /// <summary>
        /// Takes a raw uint colour with no conversion, unlike the BackColor setter, which converts
        /// a Color for the caller.
        /// </summary>
        public virtual void SelectColor(uint color) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SelectColor(color);
        }
        
        public virtual void SelectBlack() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectBlack", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SelectBlack();
        }
        
        /// <summary>
        /// Forwards with no arguments and no return value, behind the same null guard as the other
        /// methods.
        /// </summary>
        public virtual void Sample() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Sample", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Sample();
        }
        
        /// <summary>
        /// Also the delegate registered in the constructor, so any about box request from AxHost
        /// ends up here.
        /// </summary>
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// Registers the multicaster as the connection point sink for the _DThsEBookEvents
        /// interface, with ocx as the event source, so it depends on AttachInterfaces having
        /// already set ocx. Any exception is caught and dropped; in that case the sink is not
        /// registered and cookie may remain unset.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxThsEBookEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(SeldaVia._DThsEBookEvents));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Ends the connection made in CreateSink. Any exception from Disconnect is caught, so
        /// teardown of the host carries on.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Fetches the control's COM object and casts it to the dispatch interface. If GetOcx or
        /// the cast fails, the exception is dropped and ocx stays null, so later property and
        /// method calls throw InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((SeldaVia._DThsEBook)(this.GetOcx()));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Invokes every subscribed handler in subscription order, with the sender and arguments
        /// exactly as given; with no subscribers, the call does nothing. These Raise methods are
        /// internal, so only code in this assembly can fire the public events.
        /// </summary>
        internal void RaiseOnEventExit(object sender, System.EventArgs e) {
            if ((this.EventExit != null)) {
                this.EventExit(sender, e);
            }
        }
        
        /// <summary>
        /// The same argument object is handed to every ClickText handler in turn.
        /// </summary>
        internal void RaiseOnClickText(object sender, _DThsEBookEvents_ClickTextEvent e) {
            if ((this.ClickText != null)) {
                this.ClickText(sender, e);
            }
        }
        
        internal void RaiseOnSound(object sender, _DThsEBookEvents_SoundEvent e) {
            if ((this.Sound != null)) {
                this.Sound(sender, e);
            }
        }
        
        internal void RaiseOnPopup(object sender, _DThsEBookEvents_PopupEvent e) {
            if ((this.Popup != null)) {
                this.Popup(sender, e);
            }
        }
        
        internal void RaiseOnJump(object sender, _DThsEBookEvents_JumpEvent e) {
            if ((this.Jump != null)) {
                this.Jump(sender, e);
            }
        }
        
        /// <summary>
        /// No values travel with this event beyond the sender and the EventArgs passed in.
        /// </summary>
        internal void RaiseOnAfterBuildBack(object sender, System.EventArgs e) {
            if ((this.AfterBuildBack != null)) {
                this.AfterBuildBack(sender, e);
            }
        }
        
        /// <summary>
        /// All handlers share one argument object, so a change one handler makes to bWillBack is
        /// seen by later handlers and by the caller once this method returns.
        /// </summary>
        internal void RaiseOnBeforeBuildBack(object sender, _DThsEBookEvents_BeforeBuildBackEvent e) {
            if ((this.BeforeBuildBack != null)) {
                this.BeforeBuildBack(sender, e);
            }
        }
        
        internal void RaiseOnAfterBuild(object sender, System.EventArgs e) {
            if ((this.AfterBuild != null)) {
                this.AfterBuild(sender, e);
            }
        }
        
        /// <summary>
        /// As with BeforeBuildBack, a handler may change bWillBuild, and the caller holding e sees
        /// the final value after all handlers have run.
        /// </summary>
        internal void RaiseOnBeforeBuild(object sender, _DThsEBookEvents_BeforeBuildEvent e) {
            if ((this.BeforeBuild != null)) {
                this.BeforeBuild(sender, e);
            }
        }
    }
    
    /// <summary>
    /// The argument classes hold the event's values in public, writable fields filled once by the
    /// constructor; nothing is validated.
    /// </summary>
    public class _DThsEBookEvents_ClickTextEvent {
        
        public string bstrText;
        
        public _DThsEBookEvents_ClickTextEvent(string bstrText) {
            this.bstrText = bstrText;
        }
    }
    
    public class _DThsEBookEvents_SoundEvent {
        
        public string bstrSound;
        
        public _DThsEBookEvents_SoundEvent(string bstrSound) {
            this.bstrSound = bstrSound;
        }
    }
    
    public class _DThsEBookEvents_PopupEvent {
        
        public string bstrPopup;
        
        public _DThsEBookEvents_PopupEvent(string bstrPopup) {
            this.bstrPopup = bstrPopup;
        }
    }
    
    public class _DThsEBookEvents_JumpEvent {
        
        public string bstrJump;
        
        public _DThsEBookEvents_JumpEvent(string bstrJump) {
            this.bstrJump = bstrJump;
        }
    }
    
    public class _DThsEBookEvents_BeforeBuildBackEvent {
        
        /// <summary>
        /// Writable flag; a handler may change it, and the change is seen as described for
        /// RaiseOnBeforeBuildBack.
        /// </summary>
        public bool bWillBack;
        
        public _DThsEBookEvents_BeforeBuildBackEvent(bool bWillBack) {
            this.bWillBack = bWillBack;
        }
    }
    
    public class _DThsEBookEvents_BeforeBuildEvent {
        
        /// <summary>
        /// Writable flag, shared with later handlers and the caller in the same way as bWillBack.
        /// </summary>
        public bool bWillBuild;
        
        public _DThsEBookEvents_BeforeBuildEvent(bool bWillBuild) {
            this.bWillBuild = bWillBuild;
        }
    }
    
    /// <summary>
    /// Each delegate pairs the sender with one argument class above and matches one typed event
    /// declared on AxThsEBook.
    /// </summary>
    public delegate void _DThsEBookEvents_ClickTextEventHandler(object sender, _DThsEBookEvents_ClickTextEvent e);
    
    public delegate void _DThsEBookEvents_SoundEventHandler(object sender, _DThsEBookEvents_SoundEvent e);
    
    public delegate void _DThsEBookEvents_PopupEventHandler(object sender, _DThsEBookEvents_PopupEvent e);
    
    public delegate void _DThsEBookEvents_JumpEventHandler(object sender, _DThsEBookEvents_JumpEvent e);
    
    public delegate void _DThsEBookEvents_BeforeBuildBackEventHandler(object sender, _DThsEBookEvents_BeforeBuildBackEvent e);
    
    public delegate void _DThsEBookEvents_BeforeBuildEventHandler(object sender, _DThsEBookEvents_BeforeBuildEvent e);
}
