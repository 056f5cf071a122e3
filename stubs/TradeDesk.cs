// Stand-in for the TradeDesk COM server, a host that cannot be had here. It serves only the
// ITradeDeskEvents connection point; Raise is how the host raises an event to every advised sink.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using FXCore;

public class TradeDesk : IConnectionPointContainer, IConnectionPoint
{
    private readonly Dictionary<int, ITradeDeskEvents> sinks = new Dictionary<int, ITradeDeskEvents>();
    private int lastCookie;

    public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
    {
        ppCP = riid == typeof(ITradeDeskEvents).GUID ? this : throw new ArgumentException("No such connection point");
    }

    public void Advise(object pUnkSink, out int pdwCookie)
    {
        pdwCookie = ++lastCookie;
        sinks[pdwCookie] = (ITradeDeskEvents)pUnkSink;
    }

    public void Unadvise(int dwCookie) => sinks.Remove(dwCookie);

    public void Raise(Action<ITradeDeskEvents> raise)
    {
        foreach (ITradeDeskEvents sink in sinks.Values.ToList()) raise(sink);
    }

    public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();
    public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();
    public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();
    public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
}
