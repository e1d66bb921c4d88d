using System;
using System.Drawing;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace Zenretro.RenameMaestro.GUI
{

    /// <summary>
    /// Class that help sorting by column in ListViews with
    /// advanced sorting by size, name, attributes,  laast write time, creation time and last access time
    /// </summary>
    internal class ListViewItemComparer : IComparer
    {
        /// <summary>
        /// Enumeration to specify the sorting order
        /// </summary>
        internal enum SortOrder
        {
            /// <summary>
            /// No sorting
            /// </summary>
            None = 0,
            /// <summary>
            /// Ascending sorting
            /// </summary>
            Ascending = 1,
            /// <summary>
            /// Descending sorting
            /// </summary>
            Descending = 2,
            /// <summary>
            /// Acending with folders first
            /// </summary>
            AscendingFolder = 3,
            /// <summary>
            /// Descending with folders first
            /// </summary>
            DescendingFolder = 4
        }


        /// <summary>
        /// The default constructor leaves sort at None, which sorts ascending through the
        /// fall-through at the end of Compare.
        /// </summary>
        private readonly int col;
        private readonly SortOrder sort;

        /// <summary>
        /// Default constructor (defaults to the columnt name in ascending order)
        /// </summary>
        internal ListViewItemComparer()
        {
            col = 0;
        }

        /// <summary>
        /// Constructor that specifies column and sort order
        /// </summary>
        /// <param name="column">The column to base the sorting upon</param>
        /// <param name="ascending">Whether to sort ascending or not</param>
        internal ListViewItemComparer(int column, SortOrder ascending)
        {
            col = column;
            sort = ascending;
        }

        /// <summary>
        /// Compares two sub items according to the ListViewItemComparer rules
        /// </summary>
        /// <param name="x">The first item</param>
        /// <param name="y">The second item</param>
        /// <returns>
        /// Less than zero     x is less than y<br/>
        /// Zero               x is equal to y<br/>
        /// Greater than zero  x is greater than y
        /// </returns>
        public int Compare(Object x, Object y)
        {
            ListViewItem xListViewItem = (ListViewItem)x;
            ListViewItem yListViewItem = (ListViewItem)y;

            switch (sort)
            {
                case SortOrder.Descending:
                    return CompareStrongTypes(yListViewItem, xListViewItem);
                // Column 7 holds "1" for folders and "0" for files. A reversed compare result puts
                // "1" first, so folders come before files in both directions, while the chosen
                // column sorts within each group.
                case SortOrder.AscendingFolder:
                    {
                        //Folders first
                        int folderOrder = string.Compare(xListViewItem.SubItems[7].Text, yListViewItem.SubItems[7].Text);
                        if (folderOrder > 0)
                        {
                            return -1;
                        }
                        else if (folderOrder < 0)
                        {
                            return 1;
                        }
                        else
                        {
                            return CompareStrongTypes(xListViewItem, yListViewItem);
                        }
                    }
                case SortOrder.DescendingFolder:
                    {
                        //Folders first
                        int folderOrder = string.Compare(yListViewItem.SubItems[7].Text, xListViewItem.SubItems[7].Text);
                        if (folderOrder > 0)
                        {
                            return 1;
                        }
                        else if (folderOrder < 0)
                        {
                            return -1;
                        }
                        else
                        {
                            return CompareStrongTypes(yListViewItem, xListViewItem);
                        }
                    }
            }
            return CompareStrongTypes(xListViewItem, yListViewItem);
        }

        /// <summary>
        /// Perform the strongly typed comparison
        /// </summary>
        /// <param name="x">The first item</param>
        /// <param name="y">The second item</param>
        /// <returns>
        /// Less than zero     x is less than y<br/>
        /// Zero               x is equal to y<br/>
        /// Greater than zero  x is greater than y
        /// </returns>
        private int CompareStrongTypes(ListViewItem x, ListViewItem y)
        {
            switch (col)
            {
                case 0: //Name
                    return string.Compare(x.SubItems[col].Text, y.SubItems[col].Text);
                case 1: //Size
                    {
                        //Folders first
                        if (x.SubItems[col].Text.Length == 0 || y.SubItems[col].Text.Length == 0)
                        {
                            return string.Compare(x.SubItems[col].Text, y.SubItems[col].Text);
                        }

                        // NumberStyles.Number allows the group separators added by
                        // GetListViewItem. Parsing uses the current culture, the same one that
                        // formatted the text.
                        long xsize = long.Parse(x.SubItems[col].Text, System.Globalization.NumberStyles.Number);
                        long ysize = long.Parse(y.SubItems[col].Text, System.Globalization.NumberStyles.Number);
                        if (xsize < ysize)
                        {
                            return -1;
                        }
                        else if (xsize == ysize)
                        {
                            return 0;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                case 2: //LastWriteTime
                case 3: //LastAccessTime
                case 4: //CreationTime
                    {
                        // ParseExact throws when a cell does not match the pattern, so the date
                        // columns must only hold text from GetListViewItem.
                        return DateTime.Compare(
                            DateTime.ParseExact(x.SubItems[col].Text, "dd/MM/yyyy HH:mm", CultureInfo.CurrentCulture),
                            DateTime.ParseExact(y.SubItems[col].Text, "dd/MM/yyyy HH:mm", CultureInfo.CurrentCulture));
                    }
                default:
                    {
                        // Attributes, folder and any later column compare as plain text.
                        return string.Compare(x.SubItems[col].Text, y.SubItems[col].Text);
                    }
            }
        }
    }
}
