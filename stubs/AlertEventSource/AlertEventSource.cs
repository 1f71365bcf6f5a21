// Stand-in for the event side of the clsAlert COM component, which is Windows COM and can't run
// here. It gives out the __clsAlert connection point, keeps the sinks advised on it, and calls
// Progross on each of them as the component does while it works.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using K3ServiceFunc;

namespace Stubs
{
    public class AlertEventSource : IConnectionPointContainer
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly AlertConnectionPoint connectionPoint;

        public AlertEventSource()
        {
            connectionPoint = new AlertConnectionPoint();
        }

        /// <summary>
        /// Calls Progross on every advised sink in the order they were advised, passing one cancel
        /// flag through all of them, and returns that flag as the component gets it back.
        /// </summary>
        public bool Progross(double percent)
        {
            bool cancel = false;
            foreach (__clsAlert sink in connectionPoint.Sinks)
            {
                sink.Progross(percent, ref cancel);
            }
            return cancel;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(__clsAlert).GUID)
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            ppCP = connectionPoint;
        }

        private class AlertConnectionPoint : IConnectionPoint
        {
            private readonly SortedDictionary<int, __clsAlert> sinks = new SortedDictionary<int, __clsAlert>();
            private int lastCookie = 0;

            public List<__clsAlert> Sinks
            {
                get { return new List<__clsAlert>(sinks.Values); }
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                lastCookie++;
                sinks.Add(lastCookie, (__clsAlert)pUnkSink);
                pdwCookie = lastCookie;
            }

            public void Unadvise(int dwCookie)
            {
                if (!sinks.Remove(dwCookie))
                {
                    throw new COMException("No sink with cookie " + dwCookie, CONNECT_E_NOCONNECTION);
                }
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                throw new NotImplementedException();
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                throw new NotImplementedException();
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                throw new NotImplementedException();
            }
        }
    }
}
