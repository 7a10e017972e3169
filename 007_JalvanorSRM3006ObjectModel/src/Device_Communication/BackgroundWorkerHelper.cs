/*
 * Holds one process-wide BackgroundWorker reference behind a lock, so any thread can store it,
 * read it, or ask it to cancel.
 */
using System.ComponentModel;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication
{
    public static class BackgroundWorkerHelper
    {
        private static BackgroundWorker _backgroundWorker;
        private static readonly object _lockBackgroundWorker = new object();        

        public static BackgroundWorker GetBackgroundWorker()
        {
            lock (_lockBackgroundWorker)
            {
                return _backgroundWorker;
            } 
        }

        public static void SetBackgroundWorker(BackgroundWorker backgroundWorker)
        {
            lock (_lockBackgroundWorker)
            {
                _backgroundWorker= backgroundWorker;
            } 
        }

        public static void SetBackgroundWorkerCancel()
        {
            lock (_lockBackgroundWorker)
            {
                // Cancelling when no worker is set does nothing. CancelAsync only raises a request
                // that the worker's own code has to check, and it throws if the worker does not
                // support cancellation.
                if (_backgroundWorker != null)
                {
                    _backgroundWorker.CancelAsync(); //Abbruch
                }
            }
        }
    }
}
