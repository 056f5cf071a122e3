/*
 * Advises one sink on a fresh desk, assigns handlers for three of its events, and raises four
 * events, the fourth with no handler. It then unadvises the sink and raises once more.
 */
using System;
using FXCore;

TradeDesk desk = new TradeDesk();
ITradeDeskEvents_EventProvider provider = new ITradeDeskEvents_EventProvider(desk);
ITradeDeskEvents_SinkHelper sink = provider.Advise();
Console.WriteLine($"advised, cookie {sink.m_dwCookie}");
// Handlers are sink fields assigned after Advise, so an event raised before these lines would find
// them unset.
sink.m_OnRowAddedExDelegate = (table, rowId, rowData) => Console.WriteLine($"row added to {table}: {rowId} {rowData}");
sink.m_OnSessionStatusChangedDelegate = status => Console.WriteLine($"session status: {status}");
sink.m_OnRequestFailedDelegate = (requestId, error) => Console.WriteLine($"request {requestId} failed: {error}");

desk.Raise(events => events.OnSessionStatusChanged("Connected"));
desk.Raise(events => events.OnRowAddedEx("Offers", "EUR/USD", "1.0842/1.0844"));
desk.Raise(events => events.OnRequestFailed("R7", "Rejected"));
desk.Raise(events => events.OnBatchCompleted("B1")); // no handler: dropped
provider.Unadvise(sink);
desk.Raise(events => events.OnSessionStatusChanged("Disconnected")); // not advised: nothing
Console.WriteLine("unadvised");
