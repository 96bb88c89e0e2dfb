/*
 * Hosts a COM ActiveX control in Windows Forms and exposes it as .NET methods and events. AxFXCTL
 * derives from AxHost: AttachInterfaces casts the created control to its _DFXCTL interface and
 * stores it in ocx, and each public method forwards its call there unchanged, throwing
 * InvalidActiveXStateException while ocx is null. CreateSink connects an AxFXCTLEventMulticaster
 * built over this instance to the control's _DFXCTLEvents connection point, and DetachSink
 * disconnects it. The event argument classes each carry one public string, and the delegates give
 * the handler signatures for the five events.
 */
namespace AxFXCTLLib
{
    /// <summary>
    /// AxHost reads this CLSID to create the COM class; it matches the string passed to the base
    /// constructor.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{56d9d6b0-d89a-48ff-b051-4ea30f779779}")]
    [System.ComponentModel.DefaultEventAttribute("FX6ev_WriteText")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxFXCTL : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Stays null until AttachInterfaces casts successfully; every wrapper method checks it
        /// before forwarding.
        /// </summary>
        private FXCTLLib._DFXCTL ocx;

        /// <summary>
        /// Kept in a field so the sink object stays referenced for as long as the connection point
        /// holds it.
        /// </summary>
        private AxFXCTLEventMulticaster eventMulticaster;

        /// <summary>
        /// Set by CreateSink and used by DetachSink to end the event connection; it stays null if
        /// CreateSink fails.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// The base constructor takes the CLSID without braces, the same GUID as the attribute
        /// above.
        /// </summary>
        public AxFXCTL() : base("56d9d6b0-d89a-48ff-b051-4ea30f779779")
        {
            // Registers AboutBox so the designer's About command reaches the control's own dialog.
            base.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(AboutBox));
        }

        /// <summary>
        /// These events have no COM connection until CreateSink succeeds; handlers added before
        /// that only fire once the sink is connected.
        /// </summary>
        public event _DFXCTLEvents_FX6ev_WriteOptionsEventHandler FX6ev_WriteOptions;

        public event _DFXCTLEvents_FX6ev_SetZKoordinateEventHandler FX6ev_SetZKoordinate;

        public event _DFXCTLEvents_FX6ev_SetYKoordinateEventHandler FX6ev_SetYKoordinate;

        public event _DFXCTLEvents_FX6ev_SetXKoordinateEventHandler FX6ev_SetXKoordinate;

        public event _DFXCTLEvents_FX6ev_WriteTextEventHandler FX6ev_WriteText;

        /// <summary>
        /// Each wrapper from here on follows one pattern: fail fast if ocx is null, otherwise pass
        /// arguments and the short result through unchanged, with no interpretation of the returned
        /// code.
        /// </summary>
        public virtual short FX6_GetViewGlobalIndex(short pvViewLocalIndex)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FX6_GetViewGlobalIndex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.FX6_GetViewGlobalIndex(pvViewLocalIndex);
        }

        public virtual short FX6_GetActiveView()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FX6_GetActiveView", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.FX6_GetActiveView();
        }

        public virtual short FX6_SetActiveView(short pvViewIndex)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FX6_SetActiveView", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.FX6_SetActiveView(pvViewIndex);
        }

        public virtual short FX6_SendChar(string pvCharCode)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FX6_SendChar", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.FX6_SendChar(pvCharCode);
        }

        public virtual short FX6_SendKey(string pvKeyCode)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FX6_SendKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.FX6_SendKey(pvKeyCode);
        }

        public virtual short FX6_SetESC()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FX6_SetESC", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.FX6_SetESC();
        }

        public virtual short FX6_SendCommand(string pvCommand)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FX6_SendCommand", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.FX6_SendCommand(pvCommand);
        }

        public virtual short FX6_Save()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FX6_Save", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.FX6_Save();
        }

        /// <summary>
        /// Both arguments go to the control as given; this wrapper does not check the file name or
        /// limit pvShowMsg to a range.
        /// </summary>
        public virtual short FX6_SaveAs(string pvFilename, short pvShowMsg)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FX6_SaveAs", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.FX6_SaveAs(pvFilename, pvShowMsg);
        }

        public virtual short FX6_Recover()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FX6_Recover", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.FX6_Recover();
        }

        public virtual short FX6_LoadFile(string pvFilename)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FX6_LoadFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.FX6_LoadFile(pvFilename);
        }

        public virtual short FX6_OpenFile()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FX6_OpenFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.FX6_OpenFile();
        }

        public virtual short FX6_NewFile()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FX6_NewFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.FX6_NewFile();
        }

        /// <summary>
        /// Unlike the wrappers above it returns nothing, but it uses the same null check, so the
        /// About command fails with InvalidActiveXStateException before the control exists.
        /// </summary>
        public virtual void AboutBox()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }

        /// <summary>
        /// Relies on ocx having been set by AttachInterfaces; with a null ocx the cookie
        /// constructor throws, the catch absorbs it, and no events arrive.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxFXCTLEventMulticaster(this);
                // Connects the sink to the connection point for the _DFXCTLEvents interface, so
                // that interface's calls from the control reach eventMulticaster.
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(FXCTLLib._DFXCTLEvents));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// If CreateSink failed, cookie is null and the resulting exception is absorbed here, so
        /// detaching never throws.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// GetOcx returns the control's COM object; if the cast to _DFXCTL fails, the exception is
        /// absorbed, ocx stays null and every wrapper method throws.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = (FXCTLLib._DFXCTL)base.GetOcx();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The Raise methods are internal, so only code in this assembly can raise these events;
        /// each checks for subscribers first, so with no handlers nothing happens.
        /// </summary>
        internal void RaiseOnFX6ev_WriteOptions(object sender, _DFXCTLEvents_FX6ev_WriteOptionsEvent e)
        {
            if (FX6ev_WriteOptions != null)
            {
                FX6ev_WriteOptions(sender, e);
            }
        }

        internal void RaiseOnFX6ev_SetZKoordinate(object sender, _DFXCTLEvents_FX6ev_SetZKoordinateEvent e)
        {
            if (FX6ev_SetZKoordinate != null)
            {
                FX6ev_SetZKoordinate(sender, e);
            }
        }

        internal void RaiseOnFX6ev_SetYKoordinate(object sender, _DFXCTLEvents_FX6ev_SetYKoordinateEvent e)
        {
            if (FX6ev_SetYKoordinate != null)
            {
                FX6ev_SetYKoordinate(sender, e);
            }
        }

        internal void RaiseOnFX6ev_SetXKoordinate(object sender, _DFXCTLEvents_FX6ev_SetXKoordinateEvent e)
        {
            if (FX6ev_SetXKoordinate != null)
            {
                FX6ev_SetXKoordinate(sender, e);
            }
        }

        internal void RaiseOnFX6ev_WriteText(object sender, _DFXCTLEvents_FX6ev_WriteTextEvent e)
        {
            if (FX6ev_WriteText != null)
            {
                FX6ev_WriteText(sender, e);
            }
        }
    }

    /// <summary>
    /// Carries the string argument of one control event; the public field is filled by the
    /// constructor and passed to handlers as is.
    /// </summary>
    public class _DFXCTLEvents_FX6ev_WriteOptionsEvent
    {
        public string pvOptions;

        public _DFXCTLEvents_FX6ev_WriteOptionsEvent(string pvOptions)
        {
            this.pvOptions = pvOptions;
        }
    }

    /// <summary>
    /// Same shape as the class above, holding the Z value as a string rather than a number, so
    /// handlers must parse it themselves.
    /// </summary>
    public class _DFXCTLEvents_FX6ev_SetZKoordinateEvent
    {
        public string pvZKoordinate;

        public _DFXCTLEvents_FX6ev_SetZKoordinateEvent(string pvZKoordinate)
        {
            this.pvZKoordinate = pvZKoordinate;
        }
    }

    /// <summary>
    /// Holds the Y value as received, again as a string.
    /// </summary>
    public class _DFXCTLEvents_FX6ev_SetYKoordinateEvent
    {
        public string pvYKoordinate;

        public _DFXCTLEvents_FX6ev_SetYKoordinateEvent(string pvYKoordinate)
        {
            this.pvYKoordinate = pvYKoordinate;
        }
    }

    /// <summary>
    /// Holds the X value as received, again as a string.
    /// </summary>
    public class _DFXCTLEvents_FX6ev_SetXKoordinateEvent
    {
        public string pvXKoordinate;

        public _DFXCTLEvents_FX6ev_SetXKoordinateEvent(string pvXKoordinate)
        {
            this.pvXKoordinate = pvXKoordinate;
        }
    }

    /// <summary>
    /// Holds the text argument of the default event.
    /// </summary>
    public class _DFXCTLEvents_FX6ev_WriteTextEvent
    {
        public string pvText;

        public _DFXCTLEvents_FX6ev_WriteTextEvent(string pvText)
        {
            this.pvText = pvText;
        }
    }

    /// <summary>
    /// Each delegate pairs the sender with one of the argument classes above; the AxFXCTL events
    /// are declared with these types.
    /// </summary>
    public delegate void _DFXCTLEvents_FX6ev_SetXKoordinateEventHandler(object sender, _DFXCTLEvents_FX6ev_SetXKoordinateEvent e);

    public delegate void _DFXCTLEvents_FX6ev_SetYKoordinateEventHandler(object sender, _DFXCTLEvents_FX6ev_SetYKoordinateEvent e);

    public delegate void _DFXCTLEvents_FX6ev_SetZKoordinateEventHandler(object sender, _DFXCTLEvents_FX6ev_SetZKoordinateEvent e);

    public delegate void _DFXCTLEvents_FX6ev_WriteOptionsEventHandler(object sender, _DFXCTLEvents_FX6ev_WriteOptionsEvent e);

    public delegate void _DFXCTLEvents_FX6ev_WriteTextEventHandler(object sender, _DFXCTLEvents_FX6ev_WriteTextEvent e);
}
