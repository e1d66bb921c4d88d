using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using MetadataExtractor;

namespace Zenretro.Common.FileSystemLogic.MetaData
{
  /// <summary>
  /// Reads the metadata of a list's files in the background with MetadataExtractor. What a file
  /// holds is kept by its Guid, so every copy of the file in every list shares it: directory name,
  /// then tag name, then the value (a DateTime for date tags, else the text).
  /// </summary>
  public class MetaDataManager
  {
    private static readonly ConcurrentDictionary<string, Dictionary<string, Dictionary<string, object>>> read =
      new ConcurrentDictionary<string, Dictionary<string, Dictionary<string, object>>>();

    private readonly FileInformationCollection files;
    private volatile bool stillRetrieving;

    internal MetaDataManager(FileInformationCollection files)
    {
      this.files = files;
    }

    /// <summary>
    /// Raised, possibly on a worker thread, after each file has been read.
    /// </summary>
    public event EventHandler RetrievalSucceeded;

    /// <summary>
    /// How many of the list's files have been read, those without metadata or unreadable included.
    /// </summary>
    public int RetrievalSuccess
    {
      get { return Snapshot().FindAll(file => read.ContainsKey(file.Guid)).Count; }
    }

    public bool StillRetrieving
    {
      get { return stillRetrieving; }
    }

    /// <summary>
    /// Starts reading, on a background thread, the files not read yet; does nothing while a read is
    /// running.
    /// </summary>
    public void RetrieveAllMetaDataAsync(bool restart)
    {
      if (stillRetrieving)
        return;
      stillRetrieving = true;
      Thread thread = new Thread(RetrieveAll);
      thread.IsBackground = true;
      thread.Start();
    }

    /// <summary>
    /// Reads, on this thread, the list's files not read yet, so that a step can use their values.
    /// </summary>
    public void RetrieveMissingMetaData()
    {
      foreach (FileInformation file in Snapshot())
        if (!read.ContainsKey(file.Guid))
          read[file.Guid] = Read(file);
    }

    /// <summary>
    /// The names of the directories that any of the list's files has, in order of first sight.
    /// </summary>
    public List<string> UniqueDirectoryNames()
    {
      List<string> names = new List<string>();
      foreach (FileInformation file in Snapshot())
        foreach (string directory in Of(file).Keys)
          if (!names.Contains(directory))
            names.Add(directory);
      return names;
    }

    /// <summary>
    /// The tags found in that directory across the list's files, each once.
    /// </summary>
    public List<TagAbstract> UniqueTagNames(string directoryName)
    {
      List<TagAbstract> tags = new List<TagAbstract>();
      List<string> names = new List<string>();
      foreach (FileInformation file in Snapshot())
      {
        Dictionary<string, object> directory;
        if (!Of(file).TryGetValue(directoryName, out directory))
          continue;
        foreach (KeyValuePair<string, object> tag in directory)
          if (!names.Contains(tag.Key))
          {
            names.Add(tag.Key);
            tags.Add(new MetaDataTag(tag.Key, tag.Value is DateTime ? typeof(DateTime) : typeof(string)));
          }
      }
      return tags;
    }

    /// <summary>
    /// The value of the tag in that directory for the file, or null when the file has none.
    /// </summary>
    internal static object GetValue(FileInformation file, string directoryName, string tagName)
    {
      Dictionary<string, object> directory;
      object value;
      if (Of(file).TryGetValue(directoryName ?? "", out directory) && directory.TryGetValue(tagName ?? "", out value))
        return value;
      return null;
    }

    private static Dictionary<string, Dictionary<string, object>> Of(FileInformation file)
    {
      Dictionary<string, Dictionary<string, object>> directories;
      return read.TryGetValue(file.Guid, out directories) ? directories : new Dictionary<string, Dictionary<string, object>>();
    }

    private List<FileInformation> Snapshot()
    {
      lock (files)
        return new List<FileInformation>(files);
    }

    private void RetrieveAll()
    {
      try
      {
        foreach (FileInformation file in Snapshot())
        {
          if (read.ContainsKey(file.Guid))
            continue;
          read[file.Guid] = Read(file);
          RetrievalSucceeded?.Invoke(this, EventArgs.Empty);
        }
      }
      finally
      {
        stillRetrieving = false;
      }
    }

    private static Dictionary<string, Dictionary<string, object>> Read(FileInformation file)
    {
      Dictionary<string, Dictionary<string, object>> result = new Dictionary<string, Dictionary<string, object>>();
      if (file.IsDirectory || file.FullName == null)
        return result;
      try
      {
        foreach (Directory directory in ImageMetadataReader.ReadMetadata(file.FullName))
        {
          Dictionary<string, object> tags;
          if (!result.TryGetValue(directory.Name, out tags))
            result[directory.Name] = tags = new Dictionary<string, object>();
          foreach (Tag tag in directory.Tags)
          {
            object raw = directory.GetObject(tag.Type);
            DateTime date;
            if ((raw is DateTime || raw is string) && directory.TryGetDateTime(tag.Type, out date))
              tags[tag.Name] = date;
            else if (tag.Description != null)
              tags[tag.Name] = tag.Description;
          }
        }
      }
      catch (Exception)
      {
        // A file of a kind the reader does not know counts as read, with no metadata.
      }
      return result;
    }
  }
}
