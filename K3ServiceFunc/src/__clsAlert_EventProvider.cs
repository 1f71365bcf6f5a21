/*
 * Bridges a COM object's connection-point events to .NET delegates for the Progross event. The
 * constructor keeps the source as a connection-point container, and the first add looks up the
 * connection point. Each add registers a new sink helper that holds the handler and its cookie.
 * Removing the last handler releases the connection point and clears the state, so a later add
 * starts over with Init. Add and remove both lock on the instance.
 */
namespace K3ServiceFunc {
    internal sealed partial class __clsAlert_EventProvider : __clsAlert_Event, System.IDisposable {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            System.Guid eventsGuid = new System.Guid(new byte[] {
                66, 28, 193, 99, 168, 223, 72, 79,
                166, 72, 243, 241, 185, 196, 1, 42
            });
            // Asks the source for the connection point matching the interface GUID built above.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_Progross(__clsAlert_ProgrossEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                __clsAlert_SinkHelper sinkHelper = new __clsAlert_SinkHelper();
                int cookie = 0;
                // Advise hooks the sink to the COM source and returns the cookie that Unadvise
                // needs later.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ProgrossDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        public void remove_Progross(__clsAlert_ProgrossEventHandler handler) {
            lock (this) {
                if (m_aEventSinkHelpers == null) {
                    return;
                }
                int count = m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++) {
                    __clsAlert_SinkHelper sinkHelper = (__clsAlert_SinkHelper)m_aEventSinkHelpers[index];
                    // Matches handlers by delegate equality, and only the first match is removed.
                    if (sinkHelper.m_ProgrossDelegate != null && sinkHelper.m_ProgrossDelegate.Equals(handler)) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // The count was read before RemoveAt, so a value of 1 means the list is
                        // now empty. For example, if two sinks were registered, removing one keeps
                        // the connection point.
                        if (count <= 1) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public __clsAlert_EventProvider(object eventSource) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)eventSource;
        }

        public void Dispose() {
            // Runs the finalizer's cleanup now, then suppresses finalization so that cleanup
            // doesn't run a second time.
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
