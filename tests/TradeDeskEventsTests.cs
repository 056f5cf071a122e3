/*
 * Checks with xUnit how events raised through the desk reach the handler fields of sinks obtained
 * from the provider. Each test advises one or two sinks, assigns handlers that append a line to a
 * shared log, raises events, then compares the log with the expected sequence. Further tests cover
 * sink cookies, unset handlers, exception flow and Unadvise.
 */
using System;
using System.Collections.Generic;
using FXCore;
using Xunit;

public class TradeDeskEventsTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so the desk, provider and log start fresh each
    /// time and no sink from one test carries into another.
    /// </summary>
    private readonly TradeDesk desk = new TradeDesk();
    private readonly ITradeDeskEvents_EventProvider provider;
    private readonly List<string> log = new List<string>();

    /// <summary>
    /// The provider is bound to this instance's desk, so events raised through that desk reach the
    /// sinks advised here.
    /// </summary>
    public TradeDeskEventsTests() => provider = new ITradeDeskEvents_EventProvider(desk);

    [Fact]
    public void Connect_GivesEachSinkItsOwnCookie()
    {
        // Cookies are expected to count up from 1 in Advise order: the first sink gets 1 and the
        // second gets 2.
        ITradeDeskEvents_SinkHelper first = provider.Advise(), second = provider.Advise();
        second.m_OnBatchCompletedDelegate = batchId => log.Add("batch " + batchId);
        // Only the second sink has a handler, so the single log line also shows that the first
        // sink drops the event without error.
        desk.Raise(events => events.OnBatchCompleted("B1"));
        Assert.Equal(new[] { 1, 2 }, new[] { first.m_dwCookie, second.m_dwCookie });
        Assert.Equal(new[] { "batch B1" }, log);
    }

    [Fact]
    public void RowEvents_ReachTheirHandlers()
    {
        ITradeDeskEvents_SinkHelper sink = provider.Advise();
        sink.m_OnRowAddedDelegate = (table, rowId) => log.Add($"added {table} {rowId}");
        sink.m_OnRowChangedDelegate = (table, rowId) => log.Add($"changed {table} {rowId}");
        sink.m_OnRowBeforeRemoveDelegate = (table, rowId) => log.Add($"removing {table} {rowId}");
        sink.m_OnRowAddedExDelegate = (table, rowId, rowData) => log.Add($"addedEx {table} {rowId} {rowData}");
        sink.m_OnRowChangedExDelegate = (table, rowId, rowData) => log.Add($"changedEx {table} {rowId} {rowData}");
        sink.m_OnRowBeforeRemoveExDelegate = (table, rowId, rowData) => log.Add($"removingEx {table} {rowId} {rowData}");
        desk.Raise(events =>
        {
            events.OnRowAdded("T", "1");
            events.OnRowChanged("T", "2");
            events.OnRowBeforeRemove("T", "3");
            events.OnRowAddedEx("T", "4", "a");
            events.OnRowChangedEx("T", "5", "b");
            events.OnRowBeforeRemoveEx("T", "6", "c");
        });
        // The log order must equal the raise order, which holds only if each event is dispatched
        // before Raise's callback moves on to the next one.
        Assert.Equal(new[] { "added T 1", "changed T 2", "removing T 3", "addedEx T 4 a", "changedEx T 5 b", "removingEx T 6 c" }, log);
    }

    [Fact]
    public void SessionAndTableStatus_ReachTheirHandlers()
    {
        ITradeDeskEvents_SinkHelper sink = provider.Advise();
        sink.m_OnSessionStatusChangedDelegate = status => log.Add("session " + status);
        sink.m_OnTableStatusChangedDelegate = (table, status) => log.Add($"table {table} {status}");
        desk.Raise(events => { events.OnSessionStatusChanged("Connected"); events.OnTableStatusChanged("T", "Refreshed"); });
        Assert.Equal(new[] { "session Connected", "table T Refreshed" }, log);
    }

    [Fact]
    public void RequestAndBatchOutcomes_ReachTheirHandlers()
    {
        ITradeDeskEvents_SinkHelper sink = provider.Advise();
        sink.m_OnRequestCompletedDelegate = requestId => log.Add("done " + requestId);
        sink.m_OnRequestFailedDelegate = (requestId, error) => log.Add($"failed {requestId} {error}");
        sink.m_OnBatchRequestCompletedDelegate = (batchId, requestId) => log.Add($"batch done {batchId} {requestId}");
        sink.m_OnBatchRequestFailedDelegate = (batchId, requestId, error) => log.Add($"batch failed {batchId} {requestId} {error}");
        sink.m_OnBatchCompletedDelegate = batchId => log.Add("batch " + batchId);
        desk.Raise(events =>
        {
            events.OnRequestCompleted("R1");
            events.OnRequestFailed("R2", "e1");
            events.OnBatchRequestCompleted("B", "R3");
            events.OnBatchRequestFailed("B", "R4", "e2");
            events.OnBatchCompleted("B");
        });
        Assert.Equal(new[] { "done R1", "failed R2 e1", "batch done B R3", "batch failed B R4 e2", "batch B" }, log);
    }

    [Fact]
    public void NoHandler_DropsTheEvent()
    {
        provider.Advise();
        // No assertion here: the test passes as long as raising events whose handlers were never
        // set completes without throwing.
        desk.Raise(events => { events.OnRowAdded("T", "1"); events.OnRequestFailed("R", "e"); });
    }

    [Fact]
    public void PlainAndExRowEvents_AreDispatchedIndependently()
    {
        ITradeDeskEvents_SinkHelper sink = provider.Advise();
        sink.m_OnRowChangedDelegate = (table, rowId) => log.Add("plain " + rowId);
        sink.m_OnRowAddedExDelegate = (table, rowId, rowData) => log.Add("ex " + rowId);
        // Each raised event is the counterpart of the one that has a handler: RowChangedEx meets
        // only the plain RowChanged handler, and plain RowAdded meets only the RowAddedEx handler,
        // so nothing may be logged.
        desk.Raise(events => { events.OnRowChangedEx("T", "1", "a"); events.OnRowAdded("T", "2"); });
        Assert.Empty(log);
    }

    [Fact]
    public void HandlerException_ReachesTheRaiser()
    {
        ITradeDeskEvents_SinkHelper sink = provider.Advise();
        sink.m_OnSessionStatusChangedDelegate = status => throw new InvalidOperationException(status);
        // The handler's exception must come out of Raise with its type and message intact, here
        // the status string Lost.
        Exception thrown = Assert.Throws<InvalidOperationException>(() => desk.Raise(events => events.OnSessionStatusChanged("Lost")));
        Assert.Equal("Lost", thrown.Message);
    }

    [Fact]
    public void Disconnect_StopsOnlyThatSink()
    {
        ITradeDeskEvents_SinkHelper first = provider.Advise(), second = provider.Advise();
        first.m_OnBatchCompletedDelegate = batchId => log.Add("first " + batchId);
        second.m_OnBatchCompletedDelegate = batchId => log.Add("second " + batchId);
        // Unadvise runs before the raise, so only the second sink, still advised, logs B1.
        provider.Unadvise(first);
        desk.Raise(events => events.OnBatchCompleted("B1"));
        Assert.Equal(new[] { "second B1" }, log);
    }
}
