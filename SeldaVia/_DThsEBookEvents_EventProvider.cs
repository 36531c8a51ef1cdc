/*
 * Lets .NET code subscribe to and unsubscribe from events raised by a COM object, through the COM
 * connection-point protocol. The constructor stores the object's connection-point container. The
 * first add_ call looks up one connection point from that container. Each add_ call registers a
 * new sink helper with that connection point and keeps the returned cookie, and the matching
 * remove_ call uses the cookie to unregister the helper. When the last helper is removed, the
 * connection point is released and both fields are cleared, so the next add_ call looks it up
 * again. Every add/remove pair locks on the provider instance, so subscriptions on one provider
 * are serialized.
 */
namespace SeldaVia {
    
    
    internal sealed partial class _DThsEBookEvents_EventProvider : _DThsEBookEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set only by the constructor and never cleared; Init queries it again whenever the
        /// connection point has been released.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One entry per live subscription, each holding that subscription's cookie and delegate.
        /// It is null both before the first add_ call and after the last subscription is removed,
        /// and every remove_ method checks for null first.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Non-null exactly while at least one subscription has been advised; add_ methods use a
        /// null value here as the cue to call Init.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Must run under the provider lock with m_ConnectionPointContainer already set; it
        /// replaces both the connection point and the helper list, so calling it while
        /// subscriptions exist would orphan their cookies.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint pCP = null;
            // The interface identifier of the event source, built from its 16-byte form;
            // FindConnectionPoint matches on it.
            System.Guid tmp = new System.Guid(new byte[] {
                        169,
                        94,
                        176,
                        196,
                        202,
                        54,
                        243,
                        78,
                        137,
                        31,
                        15,
                        223,
                        166,
                        178,
                        70,
                        57});
            // If the container has no connection point for this identifier, the COM call fails and
            // the wrapper throws; m_ConnectionPoint then stays null and the list is not created.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            this.m_ConnectionPoint = pCP;
            // Created only after the connection point is found, so the list and the connection
            // point become non-null together.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes one handler: each call creates and advises its own helper, so adding the same
        /// delegate twice yields two helpers and two callbacks per event.
        /// </summary>
        public void add_EventExit(_DThsEBookEvents_EventExitEventHandler eventSink) {
            // Locking on the instance makes the null check, Init and list update a single step
            // with respect to other add_/remove_ calls on this provider.
            System.Threading.Monitor.Enter(this);
            try {
                // A null connection point means either no subscription yet or all of them removed;
                // both cases need a fresh lookup.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // The helper carries one delegate field per event; only the one for this event is
                // set, which is how remove_ methods later tell helpers apart.
                SeldaVia._DThsEBookEvents_SinkHelper helper = new SeldaVia._DThsEBookEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the helper to the COM source as its event sink and returns a cookie
                // that identifies this registration. If Advise throws, the helper is never added
                // to the list.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is the only handle Unadvise accepts, so it must be kept alongside the
                // helper.
                helper.m_dwCookie = cookie;
                helper.m_EventExitDelegate = eventSink;
                // Added only after Advise succeeded, so every list entry has a valid cookie.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes at most one registration of the handler: the first helper whose EventExit
        /// delegate equals eventSink is unadvised and removed. A handler that was never added, or
        /// null, matches nothing and the call does nothing.
        /// </summary>
        public void remove_EventExit(_DThsEBookEvents_EventExitEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                // Null here means nothing is subscribed, so there is no connection point to
                // unadvise from either.
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                // The count is read before any removal. The loop breaks right after its only
                // RemoveAt, so the shifted indexes are never visited.
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    SeldaVia._DThsEBookEvents_SinkHelper helper = ((SeldaVia._DThsEBookEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    // Helpers for other events have a null EventExit field and are skipped.
                    // Delegate equality compares target and method, so a separately created
                    // delegate for the same method and instance also matches.
                    if (((helper.m_EventExitDelegate != null) 
                                && (helper.m_EventExitDelegate.Equals(eventSink) == true))) {
                        // Removing from the list before calling Unadvise means that if Unadvise
                        // throws, the helper is already gone from the list and will not be matched
                        // again.
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count is the size before removal, so 1 means the list is now empty. For
                        // example, with two subscriptions, the first removal sees count 2 and
                        // keeps the connection point; the second sees count 1 and releases it.
                        if ((count == 1)) {
                            // Drops this runtime wrapper's reference to the connection point.
                            // Nulling the fields afterward makes the next add_ call run Init
                            // again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        // Stops after one match so that a delegate added twice needs two remove
                        // calls, mirroring the two add calls.
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_EventExit; only the ClickText delegate field of the new helper is
        /// set.
        /// </summary>
        public void add_ClickText(_DThsEBookEvents_ClickTextEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SeldaVia._DThsEBookEvents_SinkHelper helper = new SeldaVia._DThsEBookEvents_SinkHelper();
                int cookie = 0;
                // Registers a separate sink with its own cookie even if helpers for other events
                // already exist on this connection point.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ClickTextDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same matching and release rules as remove_EventExit, applied to the ClickText delegate
        /// field.
        /// </summary>
        public void remove_ClickText(_DThsEBookEvents_ClickTextEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    SeldaVia._DThsEBookEvents_SinkHelper helper = ((SeldaVia._DThsEBookEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_ClickTextDelegate != null) 
                                && (helper.m_ClickTextDelegate.Equals(eventSink) == true))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Releasing depends on total helpers across all events, so removing the
                        // last ClickText handler keeps the connection point while other events
                        // still have subscribers.
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a Sound handler through its own advised helper, initializing the connection
        /// point on first use.
        /// </summary>
        public void add_Sound(_DThsEBookEvents_SoundEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SeldaVia._DThsEBookEvents_SinkHelper helper = new SeldaVia._DThsEBookEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SoundDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose Sound delegate equals eventSink; handlers for other
        /// events are unaffected.
        /// </summary>
        public void remove_Sound(_DThsEBookEvents_SoundEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    SeldaVia._DThsEBookEvents_SinkHelper helper = ((SeldaVia._DThsEBookEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_SoundDelegate != null) 
                                && (helper.m_SoundDelegate.Equals(eventSink) == true))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a Popup handler; the cookie from Advise is kept on the helper for later
        /// removal.
        /// </summary>
        public void add_Popup(_DThsEBookEvents_PopupEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SeldaVia._DThsEBookEvents_SinkHelper helper = new SeldaVia._DThsEBookEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PopupDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one Popup subscription and releases the connection point if it was the last
        /// helper of any kind.
        /// </summary>
        public void remove_Popup(_DThsEBookEvents_PopupEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    SeldaVia._DThsEBookEvents_SinkHelper helper = ((SeldaVia._DThsEBookEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_PopupDelegate != null) 
                                && (helper.m_PopupDelegate.Equals(eventSink) == true))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a Jump handler via a newly advised helper.
        /// </summary>
        public void add_Jump(_DThsEBookEvents_JumpEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SeldaVia._DThsEBookEvents_SinkHelper helper = new SeldaVia._DThsEBookEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_JumpDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one Jump subscription; a null or never-added handler leaves everything
        /// unchanged.
        /// </summary>
        public void remove_Jump(_DThsEBookEvents_JumpEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    SeldaVia._DThsEBookEvents_SinkHelper helper = ((SeldaVia._DThsEBookEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_JumpDelegate != null) 
                                && (helper.m_JumpDelegate.Equals(eventSink) == true))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an AfterBuildBack handler via a newly advised helper.
        /// </summary>
        public void add_AfterBuildBack(_DThsEBookEvents_AfterBuildBackEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SeldaVia._DThsEBookEvents_SinkHelper helper = new SeldaVia._DThsEBookEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_AfterBuildBackDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one AfterBuildBack subscription using the cookie stored when it was added.
        /// </summary>
        public void remove_AfterBuildBack(_DThsEBookEvents_AfterBuildBackEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    SeldaVia._DThsEBookEvents_SinkHelper helper = ((SeldaVia._DThsEBookEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_AfterBuildBackDelegate != null) 
                                && (helper.m_AfterBuildBackDelegate.Equals(eventSink) == true))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a BeforeBuildBack handler via a newly advised helper.
        /// </summary>
        public void add_BeforeBuildBack(_DThsEBookEvents_BeforeBuildBackEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SeldaVia._DThsEBookEvents_SinkHelper helper = new SeldaVia._DThsEBookEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforeBuildBackDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one BeforeBuildBack subscription; the list is scanned in insertion order, so the
        /// earliest matching registration goes first.
        /// </summary>
        public void remove_BeforeBuildBack(_DThsEBookEvents_BeforeBuildBackEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    SeldaVia._DThsEBookEvents_SinkHelper helper = ((SeldaVia._DThsEBookEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_BeforeBuildBackDelegate != null) 
                                && (helper.m_BeforeBuildBackDelegate.Equals(eventSink) == true))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an AfterBuild handler via a newly advised helper.
        /// </summary>
        public void add_AfterBuild(_DThsEBookEvents_AfterBuildEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SeldaVia._DThsEBookEvents_SinkHelper helper = new SeldaVia._DThsEBookEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_AfterBuildDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one AfterBuild subscription, releasing the connection point when the list had
        /// only that helper.
        /// </summary>
        public void remove_AfterBuild(_DThsEBookEvents_AfterBuildEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    SeldaVia._DThsEBookEvents_SinkHelper helper = ((SeldaVia._DThsEBookEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_AfterBuildDelegate != null) 
                                && (helper.m_AfterBuildDelegate.Equals(eventSink) == true))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a BeforeBuild handler via a newly advised helper.
        /// </summary>
        public void add_BeforeBuild(_DThsEBookEvents_BeforeBuildEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                SeldaVia._DThsEBookEvents_SinkHelper helper = new SeldaVia._DThsEBookEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_BeforeBuildDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one BeforeBuild subscription under the same lock as every other add_ and remove_
        /// method.
        /// </summary>
        public void remove_BeforeBuild(_DThsEBookEvents_BeforeBuildEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    SeldaVia._DThsEBookEvents_SinkHelper helper = ((SeldaVia._DThsEBookEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_BeforeBuildDelegate != null) 
                                && (helper.m_BeforeBuildDelegate.Equals(eventSink) == true))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Takes the COM event source as a plain object. The cast throws InvalidCastException if it
        /// does not implement the connection-point container interface, and no connection point is
        /// looked up until the first add_ call.
        /// </summary>
        public _DThsEBookEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs Finalize directly rather than waiting for the garbage collector.
        /// </summary>
        public void Dispose() {
            Finalize();
            // Keeps the garbage collector from calling Finalize a second time after Dispose has
            // already run it.
            System.GC.SuppressFinalize(this);
        }
    }
}
