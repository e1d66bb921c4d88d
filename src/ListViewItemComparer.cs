using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

/// <summary>
/// This class provides the Virtual Listview column sorting capability.
/// </summary>
class ListViewItemComparer : IComparer
{
    internal enum SortMode
    {
        None,
        Ascending,
        Descending,
        AscendingFolder,
        DescendingFolder
    }

    private int _mColumn; // Column on which to sort
    private SortMode _mSorting; // Direction of sort

    internal ListViewItemComparer(int column, SortMode sorting)
    {
        _mColumn = column;
        _mSorting = sorting;
    }

    /// <summary>
    /// Both items must be ListViewItems with at least eight subitems, since the folder modes read
    /// index 7.
    /// </summary>
    public int Compare(Object x, Object y)
    {
        ListViewItem left = (ListViewItem)x;
        ListViewItem right = (ListViewItem)y;

        switch (_mSorting)
        {
            case SortMode.Descending:
                return CompareX(right, left);
            case SortMode.AscendingFolder:
                // Rows with the larger text in subitem 7 sort first, ahead of the column
                // comparison.
                if (String.Compare(left.SubItems[7].Text, right.SubItems[7].Text) > 0)
                    return -1;
                if (String.Compare(left.SubItems[7].Text, right.SubItems[7].Text) < 0)
                    return 1;
                return CompareX(left, right);
            case SortMode.DescendingFolder:
                // In descending folder mode the larger text in subitem 7 still sorts first; only the
                // column comparison is reversed.
                if (String.Compare(right.SubItems[7].Text, left.SubItems[7].Text) > 0)
                    return 1;
                if (String.Compare(right.SubItems[7].Text, left.SubItems[7].Text) < 0)
                    return -1;
                return CompareX(right, left);
            default: // None or Ascending
                return CompareX(left, right);
        }
    }

    /// <summary>
    /// Compares two cells within the Virtual ListView for the purpose of column sorting.  Column 1 compares as
    /// numbers, columns 2 to 4 as dates, and all others as strings; values that cannot be parsed compare as strings.
    /// </summary>
    private int CompareX(ListViewItem x, ListViewItem y)
    {
        switch (_mColumn)
        {
            case 1:
                // An empty cell compares as text, so empty sizes sort before any number.
                if (x.SubItems[_mColumn].Text.Length == 0 || y.SubItems[_mColumn].Text.Length == 0)
                    return String.Compare(x.SubItems[_mColumn].Text, y.SubItems[_mColumn].Text);
                try
                {
                    // NumberStyles.Number accepts group separators, so "1,024" parses as 1024
                    // under the current culture.
                    long xx = long.Parse(x.SubItems[_mColumn].Text, System.Globalization.NumberStyles.Number);
                    long yy = long.Parse(y.SubItems[_mColumn].Text, System.Globalization.NumberStyles.Number);

                    if (xx < yy)
                        return -1;
                    else
                        return xx > yy ? 1 : 0;
                }
                catch (Exception)
                {
                    // If either value fails to parse, both compare as text, so "9" sorts after
                    // "10".
                    return String.Compare(x.SubItems[_mColumn].Text, y.SubItems[_mColumn].Text);
                }
            case 2:
            case 3:
            case 4:
                try
                {
                    // Dates are parsed with the current culture; one bad value makes the pair
                    // compare as text.
                    return DateTime.Compare(Convert.ToDateTime(x.SubItems[_mColumn].Text),
                        Convert.ToDateTime(y.SubItems[_mColumn].Text));
                }
                catch (Exception)
                {
                    return String.Compare(x.SubItems[_mColumn].Text, y.SubItems[_mColumn].Text);
                }
            case 5:
            case 6:
                return String.Compare(x.SubItems[_mColumn].Text, y.SubItems[_mColumn].Text);
        }
        // Columns 0 and any above 6 compare as plain culture-aware text, as 5 and 6 do.
        return String.Compare(x.SubItems[_mColumn].Text, y.SubItems[_mColumn].Text);
    }
}
