/*
 * Builds an HTML page selector. The constructor works out the page count and chooses which
 * numbered pages to show, along with the flags for previous, next and the jump to the last page.
 * GetHtml only reads that state, so an instance describes one fixed position. Each link's onclick
 * is linkString with {0} replaced by the target page number. Pages are numbered from 1.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace ChannelAuthorityBuilder
{
    public class Pagination
    {
        int _totalItems = 0;
        int _pageLimit = 0;
        int _currentPage = 0;
        bool showpreDot = false;
        bool shownexDot = false;
        decimal _totalpages = 0;
        string _linkString = null;
        bool showPrev = true, showNext = true;
        List<int> pages = new List<int>();
        public Pagination(int TotalItems, int PageLimit, int CurrentPage, string linkString)
        {
            _totalItems = TotalItems;
            _pageLimit = PageLimit;
            _currentPage = CurrentPage;
            _linkString = linkString;
            // Rounds up: 51 items at 25 per page gives 2.04, which becomes 3. A PageLimit of zero
            // throws DivideByZeroException in the decimal division.
            _totalpages = (decimal)_totalItems / _pageLimit;
            if (_totalpages > (int)_totalpages)
            {
                _totalpages = (int)_totalpages + 1;
            }

            // With five or fewer pages every page is listed, and showPrev and showNext keep their
            // initial value of true.
            if (_totalpages > 5)
            {
                if (_currentPage < _totalpages)
                    showNext = true;
                else
                    showNext = false;

                if (_currentPage > 1)
                    showPrev = true;
                else
                    showPrev = false;

                // Set when more than two pages follow the current one. With exactly six pages
                // neither flag is set, so the final branch lists all six.
                if (_totalpages - _currentPage > 2 && _totalpages != 6)
                    shownexDot = true;
                else
                    shownexDot = false;

                if (_currentPage > 2 && _totalpages != 6)
                    showpreDot = true;
                else
                    showpreDot = false;

                if (showpreDot && shownexDot)
                {
                    // Middle window around the current page: with 10 pages and page 5, this lists
                    // 4, 5 and 6.
                    for (int i = _currentPage - 1; i <= _currentPage + 1; i++)
                    {
                        pages.Add(i);
                    }
                }
                else if (showpreDot && !shownexDot)
                {
                    // Near the end the last four pages are listed: with 10 pages and page 9, this
                    // lists 7 to 10.
                    for (int i = (int)_totalpages - 3; i <= _totalpages; i++)
                    {
                        pages.Add(i);
                    }
                }
                else if (!showpreDot && shownexDot)
                {
                    // Near the start the loop runs to 6 minus the current page. Page 1 lists 1 to
                    // 5; page 2 lists 1 to 4.
                    for (int i = 1; i <= 5 - _currentPage + 1; i++)
                    {
                        pages.Add(i);
                    }
                }
                else
                {
                    for (int i = 1; i <= _totalpages; i++)
                    {
                        pages.Add(i);
                    }
                }



            }
            else
            {
                for (int i = 1; i <= _totalpages; i++)
                {
                    pages.Add(i);
                }
            }
        }

        public string GetHtml()
        {
            // A single page, or no items, renders nothing.
            if (_totalpages <= 1)
                return string.Empty;
            StringBuilder sbHtml = new StringBuilder();
            sbHtml.Append("<div class=\"pagination\">");
            sbHtml.Append("<ul>");
            if (showPrev && _currentPage > 1)
                sbHtml.Append("<li><a onclick='" + string.Format(_linkString,(_currentPage - 1))  + "' class=\"apager\">« previous</a></li>");

            foreach (var page in pages)
            {
                if (page != _currentPage)
                    sbHtml.Append("<li><a onclick='" + string.Format(_linkString, page) + "' class=\"apager\" >" + page + "</a></li>");
                else
                    sbHtml.Append("<li class=\" disabled\"><a href=\"#\">" + page + "</a></li>");
            }


            // Adds a direct link to the last page after the numbered window, but only when the
            // forward flag was set in the constructor.
            if (shownexDot && _currentPage < _totalpages)
                sbHtml.Append("<li><a onclick='" + string.Format(_linkString, _totalpages) + "' class=\"apager\" >" + _totalpages + "</a></li>");

            if (showNext && _currentPage < _totalpages)
                sbHtml.Append("<li><a onclick='" + string.Format(_linkString, (_currentPage + 1)) + "' class=\"apager\" >next »</a></li>");

            sbHtml.Append("</ul>");
            sbHtml.Append("</div>");

            return sbHtml.ToString();
        }


    }
}
