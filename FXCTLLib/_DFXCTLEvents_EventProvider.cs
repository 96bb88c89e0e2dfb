/*
 * Connects .NET delegates to a COM component's _DFXCTLEvents outgoing interface through its
 * connection point. The first add of any event looks up the connection point. Each add then
 * creates a sink helper that holds the handler in the field for that one event, advises it, and
 * keeps it in a shared list. Each remove finds the first sink whose field for that event equals
 * the handler and unadvises it. When that sink was the last one of any kind, the remove also
 * releases the connection point. All five events share the connection point and the list, and
 * every change to them happens under a lock on this instance.
 */
namespace FXCTLLib
{
    internal sealed partial class _DFXCTLEvents_EventProvider : _DFXCTLEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set only by the constructor. Init needs it, so it must be set before the first add.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the sinks of all five events together, in the order they were added. It is null
        /// before the first add and after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null doubles as the "not connected" flag: each add calls Init when it is null, and the
        /// last remove sets it back to null.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs again after every full teardown, so a later add reconnects and starts a fresh empty
        /// list.
        /// </summary>
        private void Init()
        {
            System.Guid eventInterfaceId = typeof(_DFXCTLEvents).GUID;
            // Asks the container for the connection point that matches the event interface's GUID.
            // The result is stored straight into the field that the add methods test for null.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventInterfaceId, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_FX6ev_WriteOptions(_DFXCTLEvents_FX6ev_WriteOptionsEventHandler handler)
        {
            // The lock spans the lazy Init as well as the Advise, so two threads adding at once
            // cannot each create a connection point and a list.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // A sink helper carries a delegate field for each event, but an add sets only the
                // field for its own event. Sinks for different events share one list.
                FXCTLLib._DFXCTLEvents_SinkHelper sinkHelper = new FXCTLLib._DFXCTLEvents_SinkHelper();
                // Every handler gets its own sink object and its own Advise cookie, even if the
                // same handler is added twice. Two adds therefore need two removes.
                // The cookie is the only key Unadvise accepts. Losing it leaves that sink
                // connected to the component.
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                // The delegate is stored only after Advise returns. If Advise throws, the sink is
                // never added to the list.
                sinkHelper.m_FX6ev_WriteOptionsDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        public void remove_FX6ev_WriteOptions(_DFXCTLEvents_FX6ev_WriteOptionsEventHandler handler)
        {
            lock (this)
            {
                // The count is read before RemoveAt. A value of 1 therefore means the list is now
                // empty.
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    FXCTLLib._DFXCTLEvents_SinkHelper sinkHelper = (FXCTLLib._DFXCTLEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    // Sinks made for other events have a null field for this event and are
                    // skipped. Delegate Equals matches on the same target and method, so a new
                    // delegate wrapping the same method on the same object still matches.
                    if ((sinkHelper.m_FX6ev_WriteOptionsDelegate != null) && sinkHelper.m_FX6ev_WriteOptionsDelegate.Equals(handler))
                    {
                        // Only the first match is removed, because of the break below. A handler
                        // that was added twice stays connected once.
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // The connection point is torn down only when the last sink of any event
                        // goes. For example, with one WriteOptions sink and one SetXKoordinate
                        // sink, count is 2 and the connection stays. Removing the remaining sink
                        // finds count 1 and releases it.
                        if (count == 1)
                        {
                            // ReleaseComObject drops the runtime callable wrapper's reference to
                            // the connection point. Nulling the field afterwards makes the next
                            // add run Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as the WriteOptions add, but the handler goes into the SetZKoordinate field
        /// of the sink.
        /// </summary>
        public void add_FX6ev_SetZKoordinate(_DFXCTLEvents_FX6ev_SetZKoordinateEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                FXCTLLib._DFXCTLEvents_SinkHelper sinkHelper = new FXCTLLib._DFXCTLEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_FX6ev_SetZKoordinateDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches only sinks whose SetZKoordinate field is set. It shares the list and the
        /// last-sink teardown with the other events.
        /// </summary>
        public void remove_FX6ev_SetZKoordinate(_DFXCTLEvents_FX6ev_SetZKoordinateEventHandler handler)
        {
            lock (this)
            {
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    FXCTLLib._DFXCTLEvents_SinkHelper sinkHelper = (FXCTLLib._DFXCTLEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if ((sinkHelper.m_FX6ev_SetZKoordinateDelegate != null) && sinkHelper.m_FX6ev_SetZKoordinateDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same lazy connect and per-handler Advise as the other add methods, storing the handler
        /// in the SetYKoordinate field.
        /// </summary>
        public void add_FX6ev_SetYKoordinate(_DFXCTLEvents_FX6ev_SetYKoordinateEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                FXCTLLib._DFXCTLEvents_SinkHelper sinkHelper = new FXCTLLib._DFXCTLEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_FX6ev_SetYKoordinateDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes one SetYKoordinate sink. The teardown still depends on the total count of sinks
        /// across all events.
        /// </summary>
        public void remove_FX6ev_SetYKoordinate(_DFXCTLEvents_FX6ev_SetYKoordinateEventHandler handler)
        {
            lock (this)
            {
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    FXCTLLib._DFXCTLEvents_SinkHelper sinkHelper = (FXCTLLib._DFXCTLEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if ((sinkHelper.m_FX6ev_SetYKoordinateDelegate != null) && sinkHelper.m_FX6ev_SetYKoordinateDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps again, for SetXKoordinate. Each call costs one Advise and one cookie.
        /// </summary>
        public void add_FX6ev_SetXKoordinate(_DFXCTLEvents_FX6ev_SetXKoordinateEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                FXCTLLib._DFXCTLEvents_SinkHelper sinkHelper = new FXCTLLib._DFXCTLEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_FX6ev_SetXKoordinateDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Unadvises one matching SetXKoordinate sink. A handler that is not found changes nothing.
        /// </summary>
        public void remove_FX6ev_SetXKoordinate(_DFXCTLEvents_FX6ev_SetXKoordinateEventHandler handler)
        {
            lock (this)
            {
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    FXCTLLib._DFXCTLEvents_SinkHelper sinkHelper = (FXCTLLib._DFXCTLEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if ((sinkHelper.m_FX6ev_SetXKoordinateDelegate != null) && sinkHelper.m_FX6ev_SetXKoordinateDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps, with the handler kept in the WriteText field.
        /// </summary>
        public void add_FX6ev_WriteText(_DFXCTLEvents_FX6ev_WriteTextEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                FXCTLLib._DFXCTLEvents_SinkHelper sinkHelper = new FXCTLLib._DFXCTLEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_FX6ev_WriteTextDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Mirrors the other remove methods for WriteText. Any of the five removes can end up
        /// releasing the shared connection point.
        /// </summary>
        public void remove_FX6ev_WriteText(_DFXCTLEvents_FX6ev_WriteTextEventHandler handler)
        {
            lock (this)
            {
                int count = this.m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    FXCTLLib._DFXCTLEvents_SinkHelper sinkHelper = (FXCTLLib._DFXCTLEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if ((sinkHelper.m_FX6ev_WriteTextDelegate != null) && sinkHelper.m_FX6ev_WriteTextDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the container. No COM call is made until the first add.
        /// </summary>
        public _DFXCTLEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException if the object does not implement the connection
            // point container interface.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)container;
        }

        public void Dispose()
        {
            // Finalize runs the cleanup first. SuppressFinalize then keeps the garbage collector
            // from running the same cleanup a second time.
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
