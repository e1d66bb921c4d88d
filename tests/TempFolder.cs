using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zenretro.Common.FileSystemLogic;

namespace Tests
{
    /// <summary>
    /// A folder of test files under the temp folder, removed when the test ends.
    /// </summary>
    public sealed class TempFolder : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "renamer-test-" + Guid.NewGuid().ToString("N"));

        public TempFolder(params string[] names)
        {
            Directory.CreateDirectory(Path);
            foreach (string name in names)
                File.WriteAllText(Of(name), name);
        }

        public string Of(string name) => System.IO.Path.Combine(Path, name);

        /// <summary>The names in the folder, sorted.</summary>
        public string[] Names() => Directory.GetFileSystemEntries(Path).Select(System.IO.Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();

        public void Dispose()
        {
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Drives the logic as the main window does: files added, one rule a step, previewed, committed.
    /// </summary>
    public static class Steps
    {
        public static Main Logic() => new Main("a", "b", 0, 1000000, null, "f", "kx", true);

        public static Main With(TempFolder folder, params string[] rules)
        {
            Main main = Logic();
            foreach (string path in Directory.GetFileSystemEntries(folder.Path).OrderBy(p => p, StringComparer.Ordinal))
                main.Files.Add(new FileInformation(path), -1, false);
            foreach (string rule in rules)
                main.Actions.Add(rule);
            return main;
        }

        /// <summary>The names the steps give, each step applied to the one before, as the preview shows them.</summary>
        public static List<string> Preview(Main main)
        {
            main.Files.CurrentFiles = main.Files.OriginalFiles.Clone(true, false);
            FileInformationCollection entries = main.Files.CurrentFiles;
            for (int step = 1; step <= main.Actions.Count; step++)
            {
                entries = main.PreviewOneActionsChanges(step);
                main.Files.CurrentFiles = entries;
            }
            return entries.Select(f => f.Name).ToList();
        }

        /// <summary>Commits as Finish does: without a licence, only the first files.</summary>
        public static int Commit(Main main)
        {
            main.Files.CurrentFiles = string.IsNullOrEmpty(main.Licencee)
                ? main.Files.OriginalFiles.GetRange(0, Main.MaxTrialFileCount)
                : main.Files.OriginalFiles.Clone(true, false);
            return main.CommitChanges();
        }
    }
}
