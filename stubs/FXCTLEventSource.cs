// Stand-in, not the control: a plain managed stand-in of the FXCTL ActiveX control's event source,
// its connection point for _DFXCTLEvents, for machines that have neither the control nor COM.
#pragma warning disable 618

namespace FXCTLStubs
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using FXCTLLib;

    public class FXCTLEventSource : UCOMIConnectionPointContainer, UCOMIConnectionPoint
    {
        // CONNECT_E_NOCONNECTION: no connection point for that interface, or no sink with that cookie.
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly Dictionary<int, _DFXCTLEvents> sinks = new Dictionary<int, _DFXCTLEvents>();

        private int lastCookie;

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            if (riid != typeof(_DFXCTLEvents).GUID)
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            ppCP = this;
        }

        /// <summary>
        /// A sink without _DFXCTLEvents fails in this stub with InvalidCastException, where a COM
        /// connection point returns CONNECT_E_CANNOTCONNECT.
        /// </summary>
        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (_DFXCTLEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!sinks.Remove(dwCookie))
            {
                throw new COMException("No sink advised with cookie " + dwCookie, CONNECT_E_NOCONNECTION);
            }
        }

        // The control fires its events to every sink advised at that moment.
        public void FireWriteText(string pvText)
        {
            foreach (_DFXCTLEvents sink in new List<_DFXCTLEvents>(sinks.Values)) sink.FX6ev_WriteText(pvText);
        }

        public void FireSetXKoordinate(string pvXKoordinate)
        {
            foreach (_DFXCTLEvents sink in new List<_DFXCTLEvents>(sinks.Values)) sink.FX6ev_SetXKoordinate(pvXKoordinate);
        }

        public void FireSetYKoordinate(string pvYKoordinate)
        {
            foreach (_DFXCTLEvents sink in new List<_DFXCTLEvents>(sinks.Values)) sink.FX6ev_SetYKoordinate(pvYKoordinate);
        }

        public void FireSetZKoordinate(string pvZKoordinate)
        {
            foreach (_DFXCTLEvents sink in new List<_DFXCTLEvents>(sinks.Values)) sink.FX6ev_SetZKoordinate(pvZKoordinate);
        }

        public void FireWriteOptions(string pvOptions)
        {
            foreach (_DFXCTLEvents sink in new List<_DFXCTLEvents>(sinks.Values)) sink.FX6ev_WriteOptions(pvOptions);
        }

        /// <summary>
        /// These four members throw NotImplementedException in this stub, where a COM connection
        /// point or container returns an enumerator, its interface ID or its container.
        /// </summary>
        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void EnumConnections(out UCOMIEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}
