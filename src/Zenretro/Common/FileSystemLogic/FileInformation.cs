/*
 * Snapshot of a file or folder's times, attributes, size and names, with a Guid that copies keep
 * so a renamed copy can be matched to the entry it came from. Name and FullName keep each other in
 * step when either is set, while DirectoryName is left as read.
 */
using System;
using System.IO;

namespace Zenretro.Common.FileSystemLogic
{
  public class FileInformation
  {
    /// <summary>
    /// Any failure reading the file is swallowed, leaving defaults and a null name; so does a path
    /// that is neither a file nor a folder.
    /// </summary>
    public FileInformation(string fileFullName)
    {
      // A new Guid is made for every path-based instance, even when the path does not exist and
      // the other fields stay at their defaults.
      this.guid = System.Guid.NewGuid().ToString();
      try
      {
        if (!File.Exists(fileFullName) && !Directory.Exists(fileFullName))
          return;
        // FileInfo is used for folders as well; their Attributes then carry the Directory flag
        // tested below.
        FileInfo target = new FileInfo(fileFullName);
        this.creationTime = target.CreationTime;
        this.lastAccessTime = target.LastAccessTime;
        this.lastWriteTime = target.LastWriteTime;
        this.attributes = target.Attributes;
        this.directoryName = target.DirectoryName;
        // Length is read only for files, since FileInfo.Length fails for a folder; a folder keeps
        // length 0.
        if ((target.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
          this.isDirectory = true;
        else
          this.length = target.Length;

        this.name = target.Name;
        this.fullName = target.FullName;
      }
      catch (Exception)
      {}
    }

    /// <summary>
    /// Copies every field including the Guid, so the copy counts as the same file; the fields are
    /// values or strings, so later changes to either object do not reach the other.
    /// </summary>
    public FileInformation(FileInformation fileInfoToClone)
    {
      this.guid = fileInfoToClone.Guid;
      this.creationTime = fileInfoToClone.CreationTime;
      this.lastAccessTime = fileInfoToClone.LastAccessTime;
      this.lastWriteTime = fileInfoToClone.LastWriteTime;
      this.attributes = fileInfoToClone.Attributes;
      this.isDirectory = fileInfoToClone.isDirectory;
      this.directoryName = fileInfoToClone.DirectoryName;
      this.length = fileInfoToClone.Length;

      this.name = fileInfoToClone.Name;
      this.fullName = fileInfoToClone.FullName;
    }

    /// <summary>
    /// Identifies the file across copies of this entry, in every list and step.
    /// </summary>
    public string Guid
    {
      get { return guid; }
    }

    /// <summary>
    /// The size in bytes; null for a folder.
    /// </summary>
    public long? SizeInBytes
    {
      get { return isDirectory ? (long?)null : length; }
    }

    /// <summary>
    /// The attribute flags as letters in the order R, H, A, S, C, E, O, T.
    /// </summary>
    public string AttributesAsText
    {
      get { return Helper.GetAttributes(attributes); }
    }

    public bool IsDirectory
    {
      get { return isDirectory; }
      set { isDirectory = value; }
    }

    public DateTime CreationTime
    {
      get { return creationTime; }
      set { creationTime = value; }
    }

    public long Length
    {
      get { return length; }
      set { length = value; }
    }

    public DateTime LastAccessTime
    {
      get { return lastAccessTime; }
      set { lastAccessTime = value; }
    }

    public DateTime LastWriteTime
    {
      get { return lastWriteTime; }
      set { lastWriteTime = value; }
    }

    public string DirectoryName
    {
      get { return directoryName; }
      set { directoryName = value; }
    }

    public FileAttributes Attributes
    {
      get { return attributes; }
      set { attributes = value; }
    }

    public string Name
    {
      get { return name; }
      set
      {
        name = value;
        // Keeps fullName up to and including the last separator and appends the new name; e.g.
        // "C:\a\b.txt" set to "c.txt" gives "C:\a\c.txt". fullName must not be null here.
        fullName = fullName.Substring(0, fullName.LastIndexOf(Path.DirectorySeparatorChar) + 1) + value;
      }
    }

    public string Extension
    {
      get
      {
        // A folder has no extension even when its name contains a dot.
        if (isDirectory)
          return null;
        // The extension includes its dot: "a.tar.gz" gives ".gz", and a name without a dot gives
        // null.
        return name.LastIndexOf('.') == -1 ? null : name.Substring(name.LastIndexOf('.'));
      }
    }

    public string FullName
    {
      get { return fullName; }
      set
      {
        fullName = value;
        // Name becomes the text after the last separator; a path with no separator becomes its own
        // name.
        name = fullName.Substring(fullName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
      }
    }

    public override string ToString()
    {
      return Name;
    }


    private readonly string guid;
    private FileAttributes attributes;
    private DateTime creationTime;
    private string directoryName;
    private string fullName;
    private bool isDirectory;
    private DateTime lastAccessTime;
    private DateTime lastWriteTime;
    private long length;
    private string name;
  }
}
