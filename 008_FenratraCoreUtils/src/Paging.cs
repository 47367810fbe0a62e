using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenratra.Core.Utils;

/// <summary>
/// The page's items are the list itself; the counters have private setters and are filled only by
/// GetPage.
/// </summary>
public class Paging<T> : List<T>
{
    /// <summary>
    /// Current Page
    /// </summary>
    /// <value>The index of the page.</value>
    public int PageNo
    {
        get;
        private set;
    }

    /// <summary>
    /// Total Pages
    /// </summary>
    public int TotalPageCount
    {
        get;
        private set;
    }

    /// <summary>
    /// Total Records
    /// </summary>
    public long TotalRecordCount
    {
        get;
        private set;
    }

    /// <summary>
    /// Start Record No
    /// </summary>
    public int StartRecordNo
    {
        get;
        private set;
    }

    /// <summary>
    /// Previous Page
    /// </summary>
    public int PrevPageNo
    {
        get
        {
            // Stays at 1 on the first page instead of going to 0.
            if (PageNo == 1)
            {
                return PageNo;
            }

            return PageNo - 1;
        }
    }

    /// <summary>
    /// Next Page
    /// </summary>
    public int NextPageNo
    {
        get
        {
            // Holds still only when PageNo equals TotalPageCount exactly; any other page returns
            // PageNo + 1.
            if (PageNo == TotalPageCount)
            {
                return PageNo;
            }

            return PageNo + 1;
        }
    }

    /// <summary>
    /// Returns true if the current page is the first one.
    /// </summary>
    public bool IsFirstPage
    {
        get
        {
            return PageNo <= 1;
        }
    }

    /// <summary>
    /// Returns true if the current page is the last one.
    /// </summary>
    public bool IsLastPage
    {
        get
        {
            // With no records there are zero pages, and that still counts as the last page.
            return PageNo == TotalPageCount || TotalPageCount == 0;
        }
    }

    /// <summary>
    /// True if a next page exists.
    /// </summary>
    public bool HasNextPage
    {
        get
        {
            return PageNo < TotalPageCount;
        }
    }

    /// <summary>
    /// True if a previous page exists.
    /// </summary>
    public bool HasPrevPage
    {
        get
        {
            return PageNo > 1;
        }
    }

    #region 静态方法

    public static Paging<T> GetPage(IEnumerable<T> dataList, int pageSize, int pageNo)
    {
        Paging<T> page = new Paging<T>();
        // Past the end Skip/Take yield no items rather than failing; pageNo is not clamped.
        IEnumerable<T> pageItems = dataList.Skip((pageNo - 1) * pageSize).Take(pageSize);
        page.AddRange(pageItems);
        page.PageNo = pageNo;
        // dataList is enumerated twice, for the page and for the count, so it must be repeatable.
        page.TotalRecordCount = dataList.LongCount();
        // Rounded up: 10 records at size 3 give 4 pages, 0 records give 0 pages. A page size of 0
        // makes Convert.ToInt32 throw OverflowException.
        page.TotalPageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(page.TotalRecordCount) / Convert.ToDouble(pageSize)));
        // 1-based: page 3 at size 10 starts at record 21.
        page.StartRecordNo = ((pageNo - 1) * pageSize) + 1;
        return page;
    }

    #endregion
}

/// <summary>
/// Page state without items; size defaults to 3, current page to 1, and the page count stays 0
/// until a record total is set.
/// </summary>
public class PaginationInfo
{
    public int PageSize { get; private set; } = 3;

    public int CurrentPageNo { get; set; } = 1;

    public int TotalPageCount { get; private set; }

    public long? TotalRecordCount { get; private set; }

    public int StartRecordNo { get; private set; }

    public int PrevPageNo
    {
        get
        {
            if (CurrentPageNo == 1)
            {
                return CurrentPageNo;
            }

            return CurrentPageNo - 1;
        }
    }

    public int NextPageNo
    {
        get
        {
            if (CurrentPageNo == TotalPageCount)
            {
                return CurrentPageNo;
            }

            return CurrentPageNo + 1;
        }
    }

    /// <summary>
    /// Returns true if the current page is the first one.
    /// </summary>
    public bool IsFirstPage
    {
        get { return CurrentPageNo <= 1; }
    }

    /// <summary>
    /// Returns true if the current page is the last one.
    /// </summary>
    public bool IsLastPage
    {
        get { return CurrentPageNo == TotalPageCount || TotalPageCount == 0; }
    }

    /// <summary>
    /// True if a next page exists.
    /// </summary>
    public bool HasNextPage
    {
        get { return CurrentPageNo < TotalPageCount; }
    }

    /// <summary>
    /// True if a previous page exists.
    /// </summary>
    public bool HasPrevPage
    {
        get { return CurrentPageNo > 1; }
    }

    public PaginationInfo()
    {
    }

    public PaginationInfo(int pageSize) : this(pageSize, null)
    {
    }

    public PaginationInfo(int pageSize, long? totalRecordCount)
    {
        PageSize = pageSize;
        // A null total leaves the record and page counts unset.
        if (totalRecordCount != null)
        {
            SetTotalRecordCount(totalRecordCount.Value);
        }
    }

    public void SetTotalRecordCount(long totalRecordCount)
    {
        TotalRecordCount = totalRecordCount;
        // Only place the page count is computed, e.g. 7 records at size 3 give 3 pages; changing
        // CurrentPageNo never updates it.
        TotalPageCount = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(TotalRecordCount) / Convert.ToDouble(PageSize)));
    }
}
