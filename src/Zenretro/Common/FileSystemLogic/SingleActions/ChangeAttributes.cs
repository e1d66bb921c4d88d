/*
 * Sets the attributes of every given entry to Archive alone, changing those entries in place and
 * returning the same list without reading the action text.
 */
using System.Collections.Generic;
using System.IO;

namespace Zenretro.Common.FileSystemLogic.SingleActions
{
  internal class ChangeAttributes : ActionBase
  {
    private readonly List<FileInformation> fileInf;

    internal ChangeAttributes(List<FileInformation> fileInfo)
    {
      fileInf = fileInfo;
    }

    internal List<FileInformation> DoAction(string action)
    {
      for (int i = 0; i < fileInf.Count; i++)
        fileInf[i].Attributes = FileAttributes.Archive;
      return fileInf;
    }
  }
}
