using System.Collections.Generic;
using System;
using System.IO;

namespace Zenretro.Common.FileSystemLogic
{
  /// <summary>
  /// Holds the original and changed file lists side by side, kept at the same index.
  /// </summary>
  public class Files
  {
    #region constructors
    internal Files(){}
    #endregion

    #region public variables
    public int Count
    { get { return originalFiles.Count; } }

    /// <summary>
    /// A folder's entry in a list of names to ignore is its name followed by this suffix.
    /// </summary>
    public const string FolderSuffix = "\\";

    /// <summary>
    /// Raised once for each file really added to the lists.
    /// </summary>
    public event EventHandler<FileAddedEventArgs> FileAdded;

    /// <summary>
    /// Raised with a file list as sender when the metadata of its files has been read.
    /// </summary>
#pragma warning disable CS0067
    public event EventHandler MetaDataRetrieved;
#pragma warning restore CS0067

    /// <summary>
    /// Set when the program closes; adding a folder's contents stops at the next file.
    /// </summary>
    public bool Closing { get; set; }

    public FileInformationCollection OriginalFiles
    {
      get { return originalFiles; }
      set { originalFiles = value; }
    }

    public FileInformationCollection CurrentFiles
    {
      get { return currentFiles; }
      set { currentFiles = value; }
    }
    #endregion

    #region public methods
    /// <summary>
    /// Returns false for a path already in the list; the same object goes into both lists until an
    /// action replaces it.
    /// </summary>
    public bool Add(string filePath)
    {
      if (Exists(filePath))
        return false;
      FileInformation fileInfo = new FileInformation(filePath);
      originalFiles.Add(fileInfo);
      currentFiles.Add(fileInfo);
      return true;
    }

    public bool Add(FileInformation fileInfo)
    {
      if (Exists(fileInfo))
        return false;
      originalFiles.Add(fileInfo);
      currentFiles.Add(fileInfo);
      return true;
    }

    /// <summary>
    /// Inserts the file at position in both lists, or appends it when position is outside them;
    /// a path already listed is not added again.
    /// </summary>
    public void Add(FileInformation fileInfo, int position, bool show1TimeMessage)
    {
      if (Exists(fileInfo))
        return;
      if (position < 0 || position > originalFiles.Count)
        position = originalFiles.Count;
      originalFiles.Insert(position, fileInfo);
      currentFiles.Insert(position, fileInfo);
      FileAdded?.Invoke(this, new FileAddedEventArgs(fileInfo, position));
    }

    /// <summary>
    /// Appends what the folder holds: its files when includeFiles, its folders when includeFolders,
    /// and the same for every folder below it when allLevels. Names in ignoreNames are skipped
    /// (folders as their name plus FolderSuffix), and so are reparse points, which the walk does
    /// not enter.
    /// </summary>
    public void AddRecursively(FileInformation folder, bool includeFiles, bool includeFolders, bool allLevels, List<string> ignoreNames, bool show1TimeMessage)
    {
      if (Closing || (folder.Attributes & FileAttributes.ReparsePoint) == FileAttributes.ReparsePoint)
        return;
      foreach (string item in Directory.GetFiles(folder.FullName))
      {
        if (Closing)
          return;
        FileInformation newFile = new FileInformation(item);
        if (includeFiles && newFile.FullName != null && !ignoreNames.Contains(newFile.Name))
          Add(newFile, -1, show1TimeMessage);
      }
      foreach (string item in Directory.GetDirectories(folder.FullName))
      {
        if (Closing)
          return;
        FileInformation newFolder = new FileInformation(item);
        if (newFolder.FullName == null || ignoreNames.Contains(newFolder.Name + FolderSuffix))
          continue;
        if (includeFolders)
          Add(newFolder, -1, show1TimeMessage);
        if (allLevels)
          AddRecursively(newFolder, includeFiles, includeFolders, true, ignoreNames, show1TimeMessage);
      }
    }

    /// <summary>
    /// Removes the entry with this Guid from both lists.
    /// </summary>
    public void Remove(string guid)
    {
      int index = originalFiles.FindIndex(file => file.Guid == guid);
      if (index >= 0)
        RemoveAt(index);
    }

    /// <summary>
    /// Moves the entries at fileIndexes, in their list order, to stand before the entry at
    /// toPosition (or at the end), the same way in both lists so they stay paired.
    /// </summary>
    public void MoveRange(List<int> fileIndexes, int toPosition)
    {
      MoveRange(originalFiles, fileIndexes, toPosition);
      MoveRange(currentFiles, fileIndexes, toPosition);
    }

    /// <summary>
    /// Reorders the list in place, since the list views show these same lists.
    /// </summary>
    private static void MoveRange(FileInformationCollection files, List<int> fileIndexes, int toPosition)
    {
      List<FileInformation> moved = new List<FileInformation>();
      List<FileInformation> rest = new List<FileInformation>();
      int insertAt = 0;
      for (int i = 0; i < files.Count; i++)
      {
        if (fileIndexes.Contains(i))
          moved.Add(files[i]);
        else
        {
          rest.Add(files[i]);
          if (i < toPosition)
            insertAt++;
        }
      }
      rest.InsertRange(insertAt, moved);
      files.Clear();
      files.AddRange(rest);
    }

    /// <summary>
    /// Metadata is held per file Guid by MetaDataManager, so every list that holds these files
    /// sees it as soon as it is read, and nothing needs copying here.
    /// </summary>
    public void MetaDataRetrievedUpdateStatus(FileInformationCollection files)
    {
    }

    /// <summary>
    /// Removes from both lists so indexes stay aligned; an out-of-range index is ignored.
    /// </summary>
    public void RemoveAt(int index)
    {
      try
      {
        currentFiles.RemoveAt(index);
        originalFiles.RemoveAt(index);
      }
      catch (Exception)
      {}
    }

    public void ClearAll()
    {
      currentFiles.Clear();
      originalFiles.Clear();
    }

    public override string ToString()
    {
      return "Original Files: " + originalFiles.Count + ", Current Files: " + currentFiles.Count;
    }
    #endregion

    #region private _methods_
    /// <summary>
    /// Duplicates are checked against original full names only, by exact case-sensitive match.
    /// </summary>
    private bool Exists(string filePath)
    {
      foreach (FileInformation fileInfo in originalFiles)
        if (fileInfo.FullName == filePath)
          return true;
      return false;
    }

    private bool Exists(FileInformation fileInfo)
    {
      foreach (FileInformation fileIn in originalFiles)
        if (fileIn.FullName == fileInfo.FullName)
          return true;
      return false;
    }
    #endregion

    #region private variables
    internal FileInformationCollection originalFiles = new FileInformationCollection(); //contains original data
    internal FileInformationCollection currentFiles = new FileInformationCollection();  //contains changed data
    #endregion
  }
}
