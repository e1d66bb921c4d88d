/*
 * Base for actions that rewrite file names. DoAction stores the action string, uses its "Ar*"
 * field to choose whether the subclass edits the base name (N), the extension (E) or both, then
 * returns new copies with the rewritten names. Copies keep their Guids and the given entries are
 * not changed.
 */
using System.Collections.Generic;

namespace Zenretro.Common.FileSystemLogic.SingleActions
{
  abstract class ActionOnFileNameBase : ActionBase
  {
    protected readonly List<FileInformation> originalFileInfo;
    protected readonly List<FileInformation> currentFileInfo;

    internal ActionOnFileNameBase(List<FileInformation> originalFileInfo, List<FileInformation> currentFileInfo)
    {
      this.originalFileInfo = originalFileInfo;
      this.currentFileInfo = currentFileInfo;
    }
    internal ActionOnFileNameBase(List<FileInformation> fileInfo)
    {
      // This form leaves originalFileInfo null, so subclasses built with it cannot read it.
      this.originalFileInfo = null;
      this.currentFileInfo = fileInfo;
    }

    internal virtual List<FileInformation> DoAction(string action)
    {
      act = action;
      List<string> sections;
      List<FileInformation> result = new List<FileInformation>(currentFileInfo.Count);
      switch (GetSection("Ar*"))
      {
        case "N":
          sections = FileUtility.JustRecombine(
            DoActionOnFileSection(FileUtility.JustFilesNames(currentFileInfo)),
            FileUtility.JustFilesExtensions(currentFileInfo));
          break;
        case "E":
          // An extension turned null drops its dot as well when the parts are joined.
          sections = FileUtility.JustRecombine(FileUtility.JustFilesNames(currentFileInfo),
            DoActionOnFileSection(FileUtility.JustFilesExtensions(currentFileInfo)));
          break;
        // Any other value, including a missing field, edits base names and extensions as two
        // separate lists.
        default:
          sections = FileUtility.JustRecombine(
            DoActionOnFileSection(FileUtility.JustFilesNames(currentFileInfo)),
            DoActionOnFileSection(FileUtility.JustFilesExtensions(currentFileInfo)));
          break;
      }
      for (int i = 0; i < currentFileInfo.Count; i++)
      {
        result.Add(new FileInformation(currentFileInfo[i]));
        // Setting Name also rewrites the copy's FullName in the same folder.
        result[i].Name = sections[i];
      }
      return result;
    }

    protected abstract List<string> DoActionOnFileSection(List<string> fileSections);
  }
}
