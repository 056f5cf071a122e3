/*
 * Declares the callback contract and, beside it, one delegate type per callback with the same
 * parameter list, so a handler can be held for each event kind. Row and table events pass the
 * table as object, while ids, row data and statuses are strings.
 */
namespace FXCore
{
    /// <summary>
    /// The events that the TradeDesk COM server raises on its ITradeDeskEvents connection point.
    /// </summary>
    public interface ITradeDeskEvents
    {
        void OnRowAdded(object table, string rowId);
        void OnRowChanged(object table, string rowId);
        void OnRowBeforeRemove(object table, string rowId);
        /// <summary>
        /// The Ex variants add the row data as a third string; the tests expect a handler for a
        /// plain event never to see its Ex counterpart, and the reverse.
        /// </summary>
        void OnRowAddedEx(object table, string rowId, string rowData);
        void OnRowChangedEx(object table, string rowId, string rowData);
        void OnRowBeforeRemoveEx(object table, string rowId, string rowData);
        void OnSessionStatusChanged(string status);
        void OnRequestCompleted(string requestId);
        void OnRequestFailed(string requestId, string error);
        /// <summary>
        /// Batch events name both the batch and the member request, while OnBatchCompleted carries
        /// only the batch id.
        /// </summary>
        void OnBatchRequestCompleted(string batchId, string requestId);
        void OnBatchRequestFailed(string batchId, string requestId, string error);
        void OnBatchCompleted(string batchId);
        void OnTableStatusChanged(object table, string status);
    }
    /// <summary>
    /// Each delegate mirrors, parameter for parameter, the interface member named inside its type
    /// name.
    /// </summary>
    public delegate void ITradeDeskEvents_OnRowAddedEventHandler(object table, string rowId);
    public delegate void ITradeDeskEvents_OnRowChangedEventHandler(object table, string rowId);
    public delegate void ITradeDeskEvents_OnRowBeforeRemoveEventHandler(object table, string rowId);
    public delegate void ITradeDeskEvents_OnRowAddedExEventHandler(object table, string rowId, string rowData);
    public delegate void ITradeDeskEvents_OnRowChangedExEventHandler(object table, string rowId, string rowData);
    public delegate void ITradeDeskEvents_OnRowBeforeRemoveExEventHandler(object table, string rowId, string rowData);
    public delegate void ITradeDeskEvents_OnSessionStatusChangedEventHandler(string status);
    public delegate void ITradeDeskEvents_OnRequestCompletedEventHandler(string requestId);
    public delegate void ITradeDeskEvents_OnRequestFailedEventHandler(string requestId, string error);
    public delegate void ITradeDeskEvents_OnBatchRequestCompletedEventHandler(string batchId, string requestId);
    public delegate void ITradeDeskEvents_OnBatchRequestFailedEventHandler(string batchId, string requestId, string error);
    public delegate void ITradeDeskEvents_OnBatchCompletedEventHandler(string batchId);
    public delegate void ITradeDeskEvents_OnTableStatusChangedEventHandler(object table, string status);
}
