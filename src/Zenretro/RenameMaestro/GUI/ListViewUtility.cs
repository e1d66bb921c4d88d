using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Zenretro.Common.FileSystemLogic;
using Zenretro.Security;

namespace Zenretro.RenameMaestro.GUI
{
    /// <summary>
    /// Class containing various methods for list view manipulation
    /// </summary>
    internal class ListViewUtility
    {
        /// <summary>
        /// This method clones a given ListView (cloneTo) file items as a set of FileInformation items.
        /// </summary>
        /// <param name="cloneTo">The list view (normally preview or original) that is to be cloned.</param>
        /// <param name="files">The set of FileInformation items to clone the listview from.</param>
        /// <remarks>The reason why cloning the list view is done in two parts (original from files etc) is because
        /// of the orinal coding of this program. It would be redundant to alter the original method by forcing the
        /// user to either pick list view or list. However, a method may be added later to conditionally clone the original.
        /// It is important to clone the original because we save list view as ListViewItem instance instead of the
        /// more complete FileInformation instance.</remarks>
        internal static void CopyToListViewItems(ListView cloneTo, List<FileInformation> files)
        {
            // Image indexes are captured before the items are cleared, so each rebuilt row keeps
            // the icon it had at the same position.
            List<int> oldImageIndex = new List<int>(cloneTo.Items.Count);

            foreach (ListViewItem item in cloneTo.Items)
            {
                oldImageIndex.Add(item.ImageIndex);
            }

            cloneTo.Items.Clear();
            // The collection wraps cloneTo, so adding to it adds rows to cloneTo itself.
            ListView.ListViewItemCollection items=new ListView.ListViewItemCollection(cloneTo);
            int index = 0;

            // Old icons are reused only when the row count is unchanged; otherwise every row gets
            // -1, meaning no image.
            if (files.Count != oldImageIndex.Count)
            {
                oldImageIndex.Clear();
                for (int n=0;n<files.Count;n++)
                {
                    oldImageIndex.Add(-1);
                }
            }

            foreach (FileInformation info in files)
            {
                // Rows are matched to old icons by position alone, so reordering files between
                // calls will pair a file with another row's icon.
                items.Add(GetListViewItem(info, oldImageIndex[index]));
                index++;
            }

            // Columns are refitted after the rows are added, so the widths fit the new contents.
            ListViewColumnAutoFit(cloneTo);
        }

        /// <summary>
        /// Returns a ListViewItem instance from a FileInformation instance
        /// </summary>
        /// <param name="fileInformation">The source file</param>
        /// <returns>A ListView instance otherwise a null reference</returns>
        internal static ListViewItem GetListViewItem(FileInformation fileInformation, int imageIndex)
        {
            ListViewItem item = new ListViewItem();

            item.Text = fileInformation.Name;
            // Folders get an empty size cell. The comparer and the folder flag below both rely on
            // this empty text.
            if ((fileInformation.Attributes & System.IO.FileAttributes.Directory) != System.IO.FileAttributes.Directory)
            {
                // The format adds group separators, for example 1234567 becomes "1,234,567" in a
                // culture that uses commas. The comparer parses this back with
                // NumberStyles.Number.
                item.SubItems.Add(fileInformation.Length.ToString("#,###,##0"));
            }
            else
            {
                item.SubItems.Add("");
            }
            // The comparer parses the three date columns with this exact pattern, so the pattern
            // must be changed in both places together.
            item.SubItems.Add(fileInformation.LastWriteTime.ToString("dd/MM/yyyy HH:mm"));
            item.SubItems.Add(fileInformation.LastAccessTime.ToString("dd/MM/yyyy HH:mm"));
            item.SubItems.Add(fileInformation.CreationTime.ToString("dd/MM/yyyy HH:mm"));
            item.SubItems.Add(GetAttributes(fileInformation));
            item.SubItems.Add(fileInformation.DirectoryName);

            // This adds a hidden eighth cell (index 7) holding "1" for folders and "0" for files.
            // The comparer reads it to sort folders first.
            item.SubItems.Add(item.SubItems[1].Text == "" ? "1" : "0" );

            item.ImageIndex = imageIndex;

            return item;
        }

        /// <summary>
        /// Gets the attributes of a FileInformation instance
        /// </summary>
        /// <param name="fileInfo">The source file</param>
        /// <returns>A string containing a short description of the instance</returns>
        internal static string GetAttributes(FileInformation fileInfo)
        {
            // Letters are added in a fixed order, R H A S C E O T, so a read-only archived file
            // shows "RA". No matching flags gives an empty string.
            string attr = "";

            if ((fileInfo.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
            {
                attr += "R";
            }

            if ((fileInfo.Attributes & System.IO.FileAttributes.Hidden) == System.IO.FileAttributes.Hidden)
            {
                attr += "H";
            }

            if ((fileInfo.Attributes & System.IO.FileAttributes.Archive) == System.IO.FileAttributes.Archive)
            {
                attr += "A";
            }

            if ((fileInfo.Attributes & System.IO.FileAttributes.System) == System.IO.FileAttributes.System)
            {
                attr += "S";
            }

            if ((fileInfo.Attributes & System.IO.FileAttributes.Compressed) == System.IO.FileAttributes.Compressed)
            {
                attr += "C";
            }

            if ((fileInfo.Attributes & System.IO.FileAttributes.Encrypted) == System.IO.FileAttributes.Encrypted)
            {
                attr += "E";
            }

            if ((fileInfo.Attributes & System.IO.FileAttributes.Offline) == System.IO.FileAttributes.Offline)
            {
                attr += "O";
            }

            if ((fileInfo.Attributes & System.IO.FileAttributes.Temporary) == System.IO.FileAttributes.Temporary)
            {
                attr += "T";
            }

            return attr;
        }

        /// <summary>
        /// Adjusts the ListView columns so the leftmost is at left as is the case next etc.
        /// </summary>
        /// <param name="vw">The list view to adjust</param>
        internal static void ListViewColumnAutoFit(ListView vw)
        {
            for (int n=0;n<vw.Columns.Count;n++)
            {
                // A width of -2 sizes each column to fit both its header and its contents.
                vw.Columns[n].Width=-2;
            }
        }



        /// <summary>
        /// Marks the original ListView items that are missing/has errors
        /// </summary>
        internal static void HighlightMissing(ListView original, List<RenameError> errors)
        {
            // This walk expects errors sorted by FileIndex. The offset only moves forward, so each
            // error is looked at once across all rows.
            int offset = 0;
            for (int index = 0; index < original.Items.Count; index++)
            {
                // Every row is reset first, so marks from an earlier run do not stay on files that
                // are now found.
                original.Items[index].ForeColor = SystemColors.WindowText;
                original.Items[index].ToolTipText = "";

                // If a missing-file error has a FileIndex below the current index, neither branch
                // moves the offset forward and this loop does not end.
                while (offset < errors.Count && errors[offset].FileIndex <= index)
                {
                    // Only the missing-file message is painted here. Other errors are skipped and
                    // left for HighlightErrors.
                    if (errors[offset].Error != Main.FileNotFoundError)
                    {
                        offset++;
                    }
                    else if (errors[offset].FileIndex == index)
                    {
                        original.Items[index].ForeColor = Color.Orange;
                        original.Items[index].ToolTipText = errors[offset].Error;
                        offset++;
                    }
                }
            }
        }


        /// <summary>
        /// Marks the preview ListView items that are missing/has errors
        /// </summary>
        internal static void HighlightErrors(ListView vwOriginal, ListView vwPreview, List<RenameError> errors)
        {
            // Like HighlightMissing, this expects errors sorted by FileIndex, and a row may have
            // several errors. When it has more than one, the last one's text is shown.
            int offset = 0;
            for (int index = 0; index < vwPreview.Items.Count; index++)
            {
                vwPreview.Items[index].ForeColor = SystemColors.WindowText;
                vwPreview.Items[index].ToolTipText = "";

                for (; offset < errors.Count && errors[offset].FileIndex <= index; offset++)
                {
                    if (errors[offset].FileIndex == index)
                    {
                        //Paint message red
                        if (vwOriginal == null || vwOriginal.Items[index].ForeColor ==
                            SystemColors.WindowText)
                        {
                            vwPreview.Items[index].ForeColor = Color.Red;
                            vwPreview.Items[index].ToolTipText = errors[offset].Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Highlights the preview listview with green where a change has occurred
        /// </summary>
        /// <param name="original">The original list view</param>
        /// <param name="preview">The preview list view</param>
        /// <param name="avoidErrors">Whether to avoid drawing on top of error messages</param>
        internal static void HighlightChanges(ListView original, ListView preview, bool avoidErrors)
        {
            // Rows are compared by position, so lists of different length are left as they are.
            if (original.Items.Count != preview.Items.Count)
            {
                return;
            }

            for (int n = 0; n < original.Items.Count; n++)
            {
                //Clear
                if (!avoidErrors)
                {
                    preview.Items[n].ForeColor = SystemColors.WindowText;
                    preview.Items[n].ToolTipText = "";
                }

                //Green!
                if (original.Items[n].Text != preview.Items[n].Text)
                {
                    if (!avoidErrors || preview.Items[n].ForeColor == SystemColors.WindowText)
                    {
                        preview.Items[n].ForeColor = Color.Green;
                        // A changed name is enough to mark the row, so the per-cell check is
                        // skipped.
                        continue;
                    }
                }

                // All cells, including the hidden folder flag, are compared. A change in any of
                // them turns the row green.
                for (int m=0; m < original.Items[n].SubItems.Count; m++)
                {
                    if (original.Items[n].SubItems[m].Text != preview.Items[n].SubItems[m].Text)
                    {
                        if (!avoidErrors || preview.Items[n].ForeColor == SystemColors.WindowText)
                        {
                            preview.Items[n].ForeColor = Color.Green;
                        }
                    }
                }
            }

            preview.Refresh();
        }

        /// <summary>
        /// Method that reaffirms the selection in preview to selection in the original list view
        /// </summary>
        internal static void ReaffirmSelectedInPreview(RenameWizardForm mainForm, ListView original, ListView preview)
        {
            //List file sizes are different - forget it
            if (original.Items.Count != preview.Items.Count)
            {
                return;
            }

            //Prevent stack overflow
            mainForm.ignoreListViewSelection = true;

            for (int n = 0; n < original.Items.Count; n++)
            {
                preview.Items[n].Selected = original.Items[n].Selected;
            }

            mainForm.ignoreListViewSelection = false;
            preview.Refresh();
        }

    }
}
