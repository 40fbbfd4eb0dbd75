/*
 * Turns a list view's scroll callbacks into paging and direction events for a subclass. OnScroll
 * first reports the top row and the scroll direction by comparing the first visible row with the
 * one from the last call. It then uses m_loading and m_previousTotalItemCount to tell when a
 * requested page has arrived. Only after that does it decide whether to ask for another page.
 */
using Android.Widget;

namespace dradato
{
    /// <summary>
    /// Asks for the next page when fewer than the threshold of rows are left below the visible
    /// ones, and reports the first row and the scroll direction. Reset after replacing the list.
    /// </summary>
    public abstract class EndlessScrollListener : Java.Lang.Object, AbsListView.IOnScrollListener
    {
        /// <summary>
        /// Default threshold of 5 rows, used when the parameterless constructor is chosen.
        /// </summary>
        private int m_visibleThreshold = 5;
        private int m_currentPage;
        private int m_previousTotalItemCount;
        /// <summary>
        /// Starting as true makes the first rows to arrive count as page 1 before any onLoadMore
        /// call.
        /// </summary>
        private bool m_loading = true;
        private int m_lastFirstVisibleItem;

        protected EndlessScrollListener()
        {
        }

        protected EndlessScrollListener(int visibleThreshold)
        {
            m_visibleThreshold = visibleThreshold;
        }

        /// <summary>
        /// Whatever this returns becomes m_loading. Return true when a load has started; false lets
        /// the next scroll call ask again.
        /// </summary>
        public abstract bool onLoadMore(int page, int totalItemsCount);

        public abstract void DisplayingFirstItem();

        public abstract void ScrolledDown();

        public abstract void ScrolledUp();

        /// <summary>
        /// Puts the listener back in its newly constructed state; the threshold is kept.
        /// </summary>
        public void Reset()
        {
            m_currentPage = 0;
            m_previousTotalItemCount = 0;
            m_loading = true;
            m_lastFirstVisibleItem = 0;
        }

        public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
            if (firstVisibleItem == 0)
            {
                DisplayingFirstItem();
            }
            // An unchanged first row raises neither direction event.
            if (firstVisibleItem > m_lastFirstVisibleItem)
            {
                ScrolledDown();
            }
            else if (firstVisibleItem < m_lastFirstVisibleItem)
            {
                ScrolledUp();
            }
            m_lastFirstVisibleItem = firstVisibleItem;

            // A shorter list than before means it was replaced, so counting starts again.
            if (totalItemCount < m_previousTotalItemCount)
            {
                m_currentPage = 0;
                m_previousTotalItemCount = totalItemCount;
                // An emptied list waits for rows again, as at start. A shorter list that is not
                // empty becomes the new baseline, and page counting restarts from 0.
                m_loading = totalItemCount == 0;
            }
            // A page is counted only when the row count grows while a load is pending.
            if (m_loading && totalItemCount > m_previousTotalItemCount)
            {
                m_loading = false;
                m_previousTotalItemCount = totalItemCount;
                m_currentPage++;
            }
            // Example: with 20 rows, first row 12, 5 visible and threshold 5, 12+5+5=22 ≥ 20, so
            // onLoadMore(2, 20) is called after the first page.
            if (!m_loading && totalItemCount > 0 && firstVisibleItem + visibleItemCount + m_visibleThreshold >= totalItemCount)
            {
                m_loading = onLoadMore(m_currentPage + 1, totalItemCount);
            }
        }

        /// <summary>
        /// Scroll state is ignored; all the work happens in OnScroll.
        /// </summary>
        public void OnScrollStateChanged(AbsListView view, ScrollState scrollState)
        {
        }
    }
}
