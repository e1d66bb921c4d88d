using System;

namespace Zenretro.Common.FileSystemLogic
{
  /// <summary>
  /// The file just added and where it stands in the lists.
  /// </summary>
  public class FileAddedEventArgs : EventArgs
  {
    public FileAddedEventArgs(FileInformation file, int position)
    {
      File = file;
      Position = position;
    }

    public FileInformation File { get; }

    public int Position { get; }
  }
}
