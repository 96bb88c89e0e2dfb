#pragma warning disable 1591

namespace AxFXCTLLib {
    using System.Drawing.Design;
    using System.Windows.Forms;

    /// <summary>
    /// Event sink for the embedded component; each handler wraps its string argument and forwards
    /// it to the hosting control.
    /// </summary>
    public class AxFXCTLEventMulticaster : FXCTLLib._DFXCTLEvents {
        
        private AxFXCTL parent;
        
        /// <summary>
        /// parent is never null-checked, so a null parent fails only at the first event.
        /// </summary>
        public AxFXCTLEventMulticaster(AxFXCTL parent) {
            this.parent = parent;
        }
        
        public virtual void FX6ev_WriteOptions(string pvOptions) {
            _DFXCTLEvents_FX6ev_WriteOptionsEvent e;
            e =  new _DFXCTLEvents_FX6ev_WriteOptionsEvent(pvOptions);
            // The hosting control, not this sink, is the sender application handlers see.
            parent.RaiseOnFX6ev_WriteOptions(parent, e);
        }
        
        public virtual void FX6ev_SetZKoordinate(string pvZKoordinate) {
            _DFXCTLEvents_FX6ev_SetZKoordinateEvent e;
            e =  new _DFXCTLEvents_FX6ev_SetZKoordinateEvent(pvZKoordinate);
            parent.RaiseOnFX6ev_SetZKoordinate(parent, e);
        }
        
        public virtual void FX6ev_SetYKoordinate(string pvYKoordinate) {
            _DFXCTLEvents_FX6ev_SetYKoordinateEvent e;
            e =  new _DFXCTLEvents_FX6ev_SetYKoordinateEvent(pvYKoordinate);
            parent.RaiseOnFX6ev_SetYKoordinate(parent, e);
        }
        
        public virtual void FX6ev_SetXKoordinate(string pvXKoordinate) {
            _DFXCTLEvents_FX6ev_SetXKoordinateEvent e;
            e =  new _DFXCTLEvents_FX6ev_SetXKoordinateEvent(pvXKoordinate);
            parent.RaiseOnFX6ev_SetXKoordinate(parent, e);
        }
        
        public virtual void FX6ev_WriteText(string pvText) {
            _DFXCTLEvents_FX6ev_WriteTextEvent e;
            e =  new _DFXCTLEvents_FX6ev_WriteTextEvent(pvText);
            parent.RaiseOnFX6ev_WriteText(parent, e);
        }
    }
}
#pragma warning restore 1591
