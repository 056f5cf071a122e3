/*
 * Receives trade desk callbacks through the ITradeDeskEvents interface and passes each one to its
 * own public delegate field. Each callback method checks its field for null and, if the field is
 * set, invokes it with the same arguments unchanged, so a callback with no handler assigned is
 * dropped. Whoever holds an instance attaches handlers by assigning these fields directly. The
 * internal constructor, which only code in the same assembly can call, starts every delegate as
 * null and the cookie at 0.
 */
namespace FXCore
{
    /// <summary>
    /// ClassInterfaceType.None keeps COM from getting an automatic class interface, so COM callers
    /// see only the interfaces the class implements; FHidden marks the type as hidden in the type
    /// library.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class ITradeDeskEvents_SinkHelper : ITradeDeskEvents
    {
        /// <summary>
        /// Each field can hold several combined handlers; invoking it runs them in order, and an
        /// exception from one skips the rest and propagates out of the callback method.
        /// </summary>
        public ITradeDeskEvents_OnRowAddedEventHandler m_OnRowAddedDelegate;
        public ITradeDeskEvents_OnRowChangedEventHandler m_OnRowChangedDelegate;
        public ITradeDeskEvents_OnRowBeforeRemoveEventHandler m_OnRowBeforeRemoveDelegate;
        public ITradeDeskEvents_OnRowAddedExEventHandler m_OnRowAddedExDelegate;
        public ITradeDeskEvents_OnRowChangedExEventHandler m_OnRowChangedExDelegate;
        public ITradeDeskEvents_OnRowBeforeRemoveExEventHandler m_OnRowBeforeRemoveExDelegate;
        public ITradeDeskEvents_OnSessionStatusChangedEventHandler m_OnSessionStatusChangedDelegate;
        public ITradeDeskEvents_OnRequestCompletedEventHandler m_OnRequestCompletedDelegate;
        public ITradeDeskEvents_OnRequestFailedEventHandler m_OnRequestFailedDelegate;
        public ITradeDeskEvents_OnBatchRequestCompletedEventHandler m_OnBatchRequestCompletedDelegate;
        public ITradeDeskEvents_OnBatchRequestFailedEventHandler m_OnBatchRequestFailedDelegate;
        public ITradeDeskEvents_OnBatchCompletedEventHandler m_OnBatchCompletedDelegate;
        public ITradeDeskEvents_OnTableStatusChangedEventHandler m_OnTableStatusChangedDelegate;
        /// <summary>
        /// Starts at 0 in the constructor; no method in this class reads or changes it.
        /// </summary>
        public int m_dwCookie;
        public void OnRowAdded(object table, string rowId)
        {
            // Null means nothing is attached, and the callback then returns without doing
            // anything. The same null check guards every callback below.
            if (m_OnRowAddedDelegate != null)
            {
                m_OnRowAddedDelegate(table, rowId);
            }
        }
        public void OnRowChanged(object table, string rowId)
        {
            if (m_OnRowChangedDelegate != null)
            {
                m_OnRowChangedDelegate(table, rowId);
            }
        }
        /// <summary>
        /// The handler runs before this method returns, so it runs while the callback is still in
        /// progress.
        /// </summary>
        public void OnRowBeforeRemove(object table, string rowId)
        {
            if (m_OnRowBeforeRemoveDelegate != null)
            {
                m_OnRowBeforeRemoveDelegate(table, rowId);
            }
        }
        /// <summary>
        /// The Ex variants add a rowData string to the table and row id, and forward it exactly as
        /// received.
        /// </summary>
        public void OnRowAddedEx(object table, string rowId, string rowData)
        {
            if (m_OnRowAddedExDelegate != null)
            {
                m_OnRowAddedExDelegate(table, rowId, rowData);
            }
        }
        public void OnRowChangedEx(object table, string rowId, string rowData)
        {
            if (m_OnRowChangedExDelegate != null)
            {
                m_OnRowChangedExDelegate(table, rowId, rowData);
            }
        }
        public void OnRowBeforeRemoveEx(object table, string rowId, string rowData)
        {
            if (m_OnRowBeforeRemoveExDelegate != null)
            {
                m_OnRowBeforeRemoveExDelegate(table, rowId, rowData);
            }
        }
        /// <summary>
        /// Session status arrives only as a string, with no table argument, and is passed through
        /// unchanged.
        /// </summary>
        public void OnSessionStatusChanged(string status)
        {
            if (m_OnSessionStatusChangedDelegate != null)
            {
                m_OnSessionStatusChangedDelegate(status);
            }
        }
        public void OnRequestCompleted(string requestId)
        {
            if (m_OnRequestCompletedDelegate != null)
            {
                m_OnRequestCompletedDelegate(requestId);
            }
        }
        /// <summary>
        /// The error text is forwarded alongside the request id that failed.
        /// </summary>
        public void OnRequestFailed(string requestId, string error)
        {
            if (m_OnRequestFailedDelegate != null)
            {
                m_OnRequestFailedDelegate(requestId, error);
            }
        }
        public void OnBatchRequestCompleted(string batchId, string requestId)
        {
            if (m_OnBatchRequestCompletedDelegate != null)
            {
                m_OnBatchRequestCompletedDelegate(batchId, requestId);
            }
        }
        /// <summary>
        /// The batch id, request id and error are forwarded in the order received, matching the
        /// delegate's parameter order.
        /// </summary>
        public void OnBatchRequestFailed(string batchId, string requestId, string error)
        {
            if (m_OnBatchRequestFailedDelegate != null)
            {
                m_OnBatchRequestFailedDelegate(batchId, requestId, error);
            }
        }
        public void OnBatchCompleted(string batchId)
        {
            if (m_OnBatchCompletedDelegate != null)
            {
                m_OnBatchCompletedDelegate(batchId);
            }
        }
        public void OnTableStatusChanged(object table, string status)
        {
            if (m_OnTableStatusChangedDelegate != null)
            {
                m_OnTableStatusChangedDelegate(table, status);
            }
        }
        /// <summary>
        /// These assignments repeat the default field values; an instance starts with every
        /// callback ignored until a delegate is assigned.
        /// </summary>
        internal ITradeDeskEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnRowAddedDelegate = null;
            this.m_OnRowChangedDelegate = null;
            this.m_OnRowBeforeRemoveDelegate = null;
            this.m_OnRowAddedExDelegate = null;
            this.m_OnRowChangedExDelegate = null;
            this.m_OnRowBeforeRemoveExDelegate = null;
            this.m_OnSessionStatusChangedDelegate = null;
            this.m_OnRequestCompletedDelegate = null;
            this.m_OnRequestFailedDelegate = null;
            this.m_OnBatchRequestCompletedDelegate = null;
            this.m_OnBatchRequestFailedDelegate = null;
            this.m_OnBatchCompletedDelegate = null;
            this.m_OnTableStatusChangedDelegate = null;
        }
    }
}
