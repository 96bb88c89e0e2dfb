#pragma warning disable 1591

namespace AxFXCTLLib {
    /// <summary>
    /// Receives each _DFXCTLEvents callback and forwards it to the AxFXCTL given to the
    /// constructor.
    /// </summary>
    public class AxFXCTLEventMulticaster : FXCTLLib._DFXCTLEvents {
        
        /// <summary>
        /// Set once in the constructor; a null parent makes every callback throw a
        /// NullReferenceException.
        /// </summary>
        private AxFXCTL parent;
        
        public AxFXCTLEventMulticaster(AxFXCTL parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// Wraps the string, unchanged, in a matching event object and raises it on the parent,
        /// with the parent as sender rather than this multicaster.
        /// </summary>
        public virtual void FX6ev_WriteOptions(string pvOptions) {
            parent.RaiseOnFX6ev_WriteOptions(parent, new _DFXCTLEvents_FX6ev_WriteOptionsEvent(pvOptions));
        }
        
        public virtual void FX6ev_SetZKoordinate(string pvZKoordinate) {
            parent.RaiseOnFX6ev_SetZKoordinate(parent, new _DFXCTLEvents_FX6ev_SetZKoordinateEvent(pvZKoordinate));
        }
        
        public virtual void FX6ev_SetYKoordinate(string pvYKoordinate) {
            parent.RaiseOnFX6ev_SetYKoordinate(parent, new _DFXCTLEvents_FX6ev_SetYKoordinateEvent(pvYKoordinate));
        }
        
        public virtual void FX6ev_SetXKoordinate(string pvXKoordinate) {
            parent.RaiseOnFX6ev_SetXKoordinate(parent, new _DFXCTLEvents_FX6ev_SetXKoordinateEvent(pvXKoordinate));
        }
        
        /// <summary>
        /// Follows the same pass-through pattern as the other handlers.
        /// </summary>
        public virtual void FX6ev_WriteText(string pvText) {
            parent.RaiseOnFX6ev_WriteText(parent, new _DFXCTLEvents_FX6ev_WriteTextEvent(pvText));
        }
    }
}
#pragma warning restore 1591
