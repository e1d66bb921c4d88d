using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zenretro.Common.FileSystemControls
{
    /// <summary>
    /// The class representing the FilesAdded event.
    /// </summary>
    public class FilesAddedEventArgs : EventArgs
    {
        public FilesAddedEventArgs(int addedFilesCount) { addedFilesCount_ = addedFilesCount; }

        int addedFilesCount_;

        /// <summary>
        /// The number of files added.
        /// </summary>
        public int AddedFilesCount
        {
            // Not checked, so the count may be zero or negative as set by the sender.
            get { return addedFilesCount_; }
            set { addedFilesCount_ = value; }
        }
    }

    /// <summary>
    /// The class representing the FilesSorted event.
    /// </summary>
    public class FilesSortedEventArgs : EventArgs
    {
        public FilesSortedEventArgs(string columnName, SortOrder sortOrder) { columnName_ = columnName; sortOrder_ = sortOrder; }

        string columnName_;
        SortOrder sortOrder_;

        /// <summary>
        /// On what column this display is sorted.
        /// </summary>
        public String ColumnName
        {
            get { return columnName_; }
            set { columnName_ = value; }
        }

        /// <summary>
        /// The sort direction (ascending or descending).
        /// </summary>
        public SortOrder SortOrder
        {
            get { return sortOrder_; }
            set { sortOrder_ = value; }
        }
    }

    /// <summary>
    /// Class representing the FilesToAdd event, carrying the files (or folders) to add.
    /// </summary>
    public class FilesToAddEventArgs : EventArgs
    {
        public FilesToAddEventArgs(String[] files, int? position) { files_ = files; position_ = position; }

        String[] files_;
        /// <summary>
        /// Null means no position was given and placement is left to the handler.
        /// </summary>
        int? position_;

        /// <summary>
        /// An array of file names (or folders) to add.
        /// </summary>
        public String[] Files
        {
            // The array is stored as given, so null or empty values reach handlers unchanged.
            get { return files_; }
            set { files_ = value; }
        }

        /// <summary>
        /// An optional position for the new file(s) in this ListView.
        /// </summary>
        public int? Position
        {
            get { return position_; }
            set { position_ = value; }
        }
    }

    /// <summary>
    /// The class representing an event that concerns moving one or more Files in the Virtual ListView.
    /// </summary>
    public class FilesMovedEventArgs : EventArgs
    {
        public FilesMovedEventArgs(List<int> fileIndexes, int toPosition) { fileIndexes_ = fileIndexes; this.toPosition = toPosition; }

        /// <summary>
        /// Positions in the list, not file identifiers, so they only hold while the list order is
        /// unchanged.
        /// </summary>
        List<int> fileIndexes_;
        int toPosition;

        /// <summary>
        /// The indexes of the files that are moved.
        /// </summary>
        public List<int> FileIndexes
        {
            get { return fileIndexes_; }
            set { fileIndexes_ = value; }
        }

        /// <summary>
        /// The position number to move them into.
        /// </summary>
        public int ToPosition
        {
            get { return toPosition; }
            set { toPosition = value; }
        }
    }

    /// <summary>
    /// The class representing an event that concerns one or more Files in the Virtual ListView.
    /// </summary>
    public class FilesEventArgs : EventArgs
    {
        public FilesEventArgs(List<String> fileGuids) { fileGuids_ = fileGuids; }

        /// <summary>
        /// Identifiers as strings; the list may hold duplicates, since nothing here removes them.
        /// </summary>
        List<String> fileGuids_;

        /// <summary>
        /// A list of identifiers of the files concerned.
        /// </summary>
        public List<String> FileGuids
        {
            get { return fileGuids_; }
            set { fileGuids_ = value; }
        }
    }

    /// <summary>
    /// The class that represents the FileMoved event, fired when a File is moved within the 
    /// Virtual ListView to a new position in the control, re-ordering it.
    /// </summary>
    public class FileMovedEventArgs : EventArgs
    {
        public FileMovedEventArgs(int fromPosition, int toPosition) { fromPosition_ = fromPosition; toPosition_ = toPosition; }

        int fromPosition_;
        int toPosition_;

        /// <summary>
        /// Both positions are list indexes; nothing here checks them against the item count.
        /// </summary>
        public int FromPosition
        {
            get { return fromPosition_; }
            set { fromPosition_ = value; }
        }

        public int ToPosition
        {
            get { return toPosition_; }
            set { toPosition_ = value; }
        }
    }
}
