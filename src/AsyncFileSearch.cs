using System.Threading;
// extended FileSearch for asynchronous Search with Threads
namespace FindInMidi
{
    /// <summary>
    /// Runs the same search on a background thread. All events are raised on that thread, so
    /// handlers that touch controls must marshal to the UI thread.
    /// </summary>
    public class AsyncFileSearch : FileSearch
    {
        #region Members
        /// <summary>
        /// THe background Worker Thread
        /// </summary>
        private Thread m_WorkerThread;
        /// <summary>
        /// Flag to determine if an Search is in process
        /// </summary>
        private bool m_IsSearching;
        #endregion //Members

        #region Constructors
        /// <summary>
        /// initiates an instance of the AsyncFileSearch
        /// </summary>
        /// <param name="SearchDirectory"></param>
        /// <param name="SearchSubdirectories"></param>
        public AsyncFileSearch(string SearchDirectory, bool SearchSubdirectories)
            : base(SearchDirectory, SearchSubdirectories)
        { }
        #region public methods
        /// <summary>
        /// begin the search on a different thread
        /// </summary>
        public void BeginSearch()
        {
            // m_IsSearching is cleared only by EndSearch. After a search finishes on its own,
            // EndSearch must be called before BeginSearch starts another one.
            if (m_IsSearching)
                return;

            m_WorkerThread = new Thread(AsyncSearch);
            // A background thread does not keep the process alive when the application exits.
            m_WorkerThread.IsBackground = true;
            m_WorkerThread.Start();
            m_IsSearching = true;
        }
        /// <summary>
        /// cancel the thread
        /// </summary>
        /// <param name="RaiseSearchCompleteEvent"></param>
        public void EndSearch(bool RaiseSearchCompleteEvent)
        {
            if (m_WorkerThread == null)
                return;

            try
            {
                m_WorkerThread.Abort();
            }
            catch (ThreadAbortException)
            { /* if Search aborted the AbortException has to be ignored */ }
            finally
            {
                // Runs whether or not Abort threw, so the object can always start a new search
                // afterwards. SearchComplete is then raised on the caller's thread.
                m_WorkerThread = null;
                m_IsSearching = false;
                if (RaiseSearchCompleteEvent)
                    OnSearchComplete();
            }
        }
        #endregion //public methods
        #endregion //Constructors

        #region Search
        /// <summary>
        /// Search the file without adding filenames to internal Stringcollection
        /// </summary>
        private void AsyncSearch()
        {
            // No file name collection is kept; results arrive only through FileFound.
            Search(false);
        }
        #endregion //Search
    }
}
