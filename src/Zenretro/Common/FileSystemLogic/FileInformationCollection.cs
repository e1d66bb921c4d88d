using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zenretro.Common.FileSystemLogic.MetaData;

namespace Zenretro.Common.FileSystemLogic
{
  /// <summary>
  /// A list of files, as shown in one list view or produced by one step.
  /// </summary>
  public class FileInformationCollection : List<FileInformation>
  {
    private MetaDataManager metaDataManager;
    private string lastSortColumn;
    private SortOrder lastSortOrder = SortOrder.None;

    public FileInformationCollection() { }

    public FileInformationCollection(IEnumerable<FileInformation> files) : base(files) { }

    /// <summary>
    /// Reads the metadata of these files; made on first use.
    /// </summary>
    public MetaDataManager MetaDataManager
    {
      get { return metaDataManager ?? (metaDataManager = new MetaDataManager(this)); }
    }

    /// <summary>
    /// A new list; with deepCopy its entries are copies, which keep their Guids unless newGuids.
    /// </summary>
    public FileInformationCollection Clone(bool deepCopy, bool newGuids)
    {
      FileInformationCollection clone = new FileInformationCollection();
      foreach (FileInformation file in this)
        clone.Add(!deepCopy ? file : newGuids ? new FileInformation(file.FullName) : new FileInformation(file));
      return clone;
    }

    /// <summary>
    /// Copies of the entries from index on, at most count of them: fewer when the list is shorter.
    /// </summary>
    public new FileInformationCollection GetRange(int index, int count)
    {
      FileInformationCollection range = new FileInformationCollection();
      for (int i = Math.Max(index, 0); i < Count && i < index + count; i++)
        range.Add(new FileInformation(this[i]));
      return range;
    }

    /// <summary>
    /// Copies of the entries from index to the end; empty when the list is shorter.
    /// </summary>
    public FileInformationCollection GetRange(int index)
    {
      return GetRange(index, Math.Max(Count - index, 0));
    }

    /// <summary>
    /// Removes the entry with this Guid; false when there is none.
    /// </summary>
    public bool Remove(string guid)
    {
      return RemoveAll(file => file.Guid == guid) > 0;
    }

    /// <summary>
    /// Sorts by the column with this header text. An order of None toggles: ascending on a new
    /// column, the other way on the same one; order returns the order applied. Equal values keep
    /// a fixed order, so two lists of the same files sort alike.
    /// </summary>
    public void Sort(string columnName, ref SortOrder order)
    {
      if (order == SortOrder.None)
        order = columnName == lastSortColumn && lastSortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
      lastSortColumn = columnName;
      lastSortOrder = order;

      Comparison<FileInformation> byColumn;
      if (columnName == SecureStrings.Setting48)
        byColumn = (a, b) => Nullable.Compare(a.SizeInBytes, b.SizeInBytes);
      else if (columnName == SecureStrings.Setting49)
        byColumn = (a, b) => a.LastWriteTime.CompareTo(b.LastWriteTime);
      else if (columnName == SecureStrings.Setting50)
        byColumn = (a, b) => a.LastAccessTime.CompareTo(b.LastAccessTime);
      else if (columnName == SecureStrings.Setting51)
        byColumn = (a, b) => a.CreationTime.CompareTo(b.CreationTime);
      else if (columnName == SecureStrings.Setting52)
        byColumn = (a, b) => string.CompareOrdinal(a.AttributesAsText, b.AttributesAsText);
      else if (columnName == SecureStrings.Setting53)
        byColumn = (a, b) => string.Compare(a.DirectoryName, b.DirectoryName, StringComparison.OrdinalIgnoreCase);
      else
        byColumn = (a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase);

      int sign = order == SortOrder.Descending ? -1 : 1;
      List<FileInformation> sorted = new List<FileInformation>(this);
      sorted.Sort((a, b) =>
      {
        int result = byColumn(a, b);
        return result != 0 ? sign * result : string.CompareOrdinal(a.Guid, b.Guid);
      });
      Clear();
      AddRange(sorted);
    }
  }
}
