/*
 * Splits file names into base names and extensions so an action can edit one part, then joins them
 * again. Each list keeps the input order and length, so index i always refers to the same file.
 */
using System;
using System.Collections.Generic;

namespace Zenretro.Common.FileSystemLogic
{
  class FileUtility
  {
    internal static List<string> JustFilesNames(List<FileInformation> files)
    {
      List<string> result = new List<string>();
      for (int i = 0; i < files.Count; i++)
      {
        // Folders keep their whole name, dots included, as the base name.
        if (files[i].IsDirectory)
          result.Add(files[i].Name);
        else
        {
          int p = files[i].Name.LastIndexOf('.');
          if (p == -1)
            result.Add(files[i].Name);
          else
            result.Add(files[i].Name.Substring(0, files[i].Name.LastIndexOf('.')));
        }
      }
      return result;
    }

    internal static List<string> JustFilesExtensions(List<FileInformation> files)
    {
      List<string> result = new List<string>();
      for (int i = 0; i < files.Count; i++)
      {
        try
        {
          // Extension is null for folders and names without a dot, so Substring throws and null is
          // recorded; "a.txt" gives "txt" and "a." gives "".
          result.Add(files[i].Extension.Substring(1));
        }
        catch (Exception)
        {
          result.Add(null);
        }
      }
      return result;
    }

    internal static List<string> JustRecombine(List<string> names, List<string> extensions)
    {
      for (int i = 0; i < names.Count; i++)
        names[i] += extensions[i] == null ? "" : "." + extensions[i];
      return names;
    }
  }
}
