// Stand-in for the connection points of the Windows COM component that raises the WelraVan
// events; that component can't be had off Windows. It is the base of xnDialogs and xnTimer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace WelraVan.Stubs
{
    /// <summary>
    /// A connection point container with one connection point, for the source interface T alone.
    /// </summary>
    public abstract class EventSource<T> : IConnectionPointContainer where T : class
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly ConnectionPoint point;

        protected EventSource()
        {
            point = new ConnectionPoint(this);
        }

        /// <summary>The number of sinks still advised.</summary>
        public int SinkCount => point.Sinks.Count;

        /// <summary>The sinks still advised, taken before a raise so a handler may add or remove.</summary>
        protected T[] Sinks => point.Sinks.Values.ToArray();

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(T).GUID)
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            ppCP = point;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            ppEnum = null;
        }

        private sealed class ConnectionPoint : IConnectionPoint
        {
            private readonly IConnectionPointContainer container;
            private int lastCookie;

            public readonly Dictionary<int, T> Sinks = new Dictionary<int, T>();

            public ConnectionPoint(IConnectionPointContainer container)
            {
                this.container = container;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = ++lastCookie;
                Sinks.Add(pdwCookie, (T)pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                Sinks.Remove(dwCookie);
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                pIID = typeof(T).GUID;
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                ppCPC = container;
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                ppEnum = null;
            }
        }
    }
}
