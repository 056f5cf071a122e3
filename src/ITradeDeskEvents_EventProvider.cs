using System.Runtime.InteropServices.ComTypes;

namespace FXCore
{
    /// <summary>
    /// Owns the sinks of one TradeDesk: advises each on the desk's ITradeDeskEvents connection
    /// point, keeping the cookie in the sink, and unadvises it by that cookie.
    /// </summary>
    public sealed class ITradeDeskEvents_EventProvider
    {
        private readonly IConnectionPoint m_ConnectionPoint;
        public ITradeDeskEvents_EventProvider(object tradeDesk)
        {
            System.Guid iid = typeof(ITradeDeskEvents).GUID;
            ((IConnectionPointContainer)tradeDesk).FindConnectionPoint(ref iid, out m_ConnectionPoint);
        }
        public ITradeDeskEvents_SinkHelper Advise()
        {
            ITradeDeskEvents_SinkHelper sink = new ITradeDeskEvents_SinkHelper();
            m_ConnectionPoint.Advise(sink, out sink.m_dwCookie);
            return sink;
        }
        public void Unadvise(ITradeDeskEvents_SinkHelper sink)
        {
            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
        }
    }
}
