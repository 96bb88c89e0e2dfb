/*
 * Implements the five events of _DFXCTLEvents_Event by handing each add and remove to the matching
 * add_ or remove_ method of this class. Finalize ends all connections at once: under the
 * provider's own lock it unadvises the cookie of each sink helper in m_aEventSinkHelpers, then
 * releases m_ConnectionPoint.
 */
namespace FXCTLLib
{
    internal sealed partial class _DFXCTLEvents_EventProvider
    {
        /// <summary>
        /// These are explicit implementations, so the events can be reached only through a
        /// _DFXCTLEvents_Event reference, which is how the tests use them.
        /// </summary>
        event _DFXCTLEvents_FX6ev_WriteTextEventHandler _DFXCTLEvents_Event.FX6ev_WriteText
        {
            add { add_FX6ev_WriteText(value); }
            remove { remove_FX6ev_WriteText(value); }
        }

        event _DFXCTLEvents_FX6ev_SetXKoordinateEventHandler _DFXCTLEvents_Event.FX6ev_SetXKoordinate
        {
            add { add_FX6ev_SetXKoordinate(value); }
            remove { remove_FX6ev_SetXKoordinate(value); }
        }

        event _DFXCTLEvents_FX6ev_SetYKoordinateEventHandler _DFXCTLEvents_Event.FX6ev_SetYKoordinate
        {
            add { add_FX6ev_SetYKoordinate(value); }
            remove { remove_FX6ev_SetYKoordinate(value); }
        }

        event _DFXCTLEvents_FX6ev_SetZKoordinateEventHandler _DFXCTLEvents_Event.FX6ev_SetZKoordinate
        {
            add { add_FX6ev_SetZKoordinate(value); }
            remove { remove_FX6ev_SetZKoordinate(value); }
        }

        event _DFXCTLEvents_FX6ev_WriteOptionsEventHandler _DFXCTLEvents_Event.FX6ev_WriteOptions
        {
            add { add_FX6ev_WriteOptions(value); }
            remove { remove_FX6ev_WriteOptions(value); }
        }

        /// <summary>
        /// Unadvises every sink still in the list and releases the connection point. Like
        /// AxFXCTL.DetachSink, it never throws.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (m_ConnectionPoint != null)
                    {
                        // Count is read once, and the loop only reads the list, leaving every
                        // helper in it.
                        int count = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            FXCTLLib._DFXCTLEvents_SinkHelper sinkHelper = (FXCTLLib._DFXCTLEvents_SinkHelper)m_aEventSinkHelpers[i];
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        }
                        // The release comes after the loop, so an Unadvise that throws also skips
                        // the release, since the catch below covers both steps.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }
    }
}
