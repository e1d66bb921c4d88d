/*
 * Starts the renaming wizard so that only one copy runs at a time, and adds or removes the
 * Explorer right-click entries that launch it. A single install or uninstall flag edits the
 * registry and exits without opening any window. Otherwise a named mutex decides the role: the
 * first launch creates it and runs the wizard with its own arguments. Later launches pass their
 * paths to that running copy through a shared file in the user's application data folder.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace Zenretro.RenameMaestro.GUI
{
    static class Program
    {
        /// <summary>
        /// Every process looks up this name to find the running copy, so launches whose names
        /// differ will not see each other.
        /// </summary>
        private const string mutexName = "Zenretro.RenameMaestro_v2.0";
        /// <summary>
        /// Kept in a static field so the owned mutex stays referenced until the process exits.
        /// </summary>
        private static Mutex mutex;

        [STAThread]
        static void Main(string[] args)
        {
            // Flags are matched without regard to case and only when they are the sole argument. A
            // single path literally named "u" or "i" is therefore taken as a command.
            if (args.Length == 1)
            {
                if (args[0].ToLower() == "-u" || args[0].ToLower() == "/u" || args[0].ToLower() == "u")
                {
                    RemoveContextMenu();
                    Environment.Exit(0);
                }
            }
            if (args.Length == 1)
            {
                if (args[0].ToLower() == "-i" || args[0].ToLower() == "/i" || args[0].ToLower() == "i")
                {
                    AddContextMenu();
                    Environment.Exit(0);
                }
            }

            try
            {
                mutex = Mutex.OpenExisting(mutexName);
                if (args.Length > 0)
                {
                    // Paths are appended one per line to watcher.config in the user's application
                    // data folder, which the running copy watches. There are up to three attempts, 100 ms apart, because the file may be
                    // locked by the other process.
                    int tries = 0;
                    Thread.Sleep(1000);
                    while (tries < 3)
                    {
                        try
                        {
                            // Joining with "\n" and adding a trailing "\n" keeps each path on its
                            // own line, even when several launches append one after another.
                            File.AppendAllText(Path.Combine(Zenretro.Common.FileSystemLogic.Main.UserAppDataFolderPath, RenameWizardForm.argumentFileCache), String.Join("\n", args) + "\n");
                            break;
                        }
                        catch (Exception)
                        {
                            Thread.Sleep(100);
                            // After the third failure the loop ends and these paths are dropped
                            // without any message.
                            tries++;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // No mutex was found, so this process becomes the running instance. It creates the
                // mutex already owned and keeps it alive for the whole of Application.Run. A launch
                // that loses the race to create it starts over, and so hands its paths over.
                try
                {
                    bool createdNew;
                    mutex = new Mutex(true, mutexName, out createdNew);
                    if (!createdNew)
                    {
                        Main(args);
                        return;
                    }
                    GC.KeepAlive(mutex);
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // The first launch's own arguments go straight to the form rather than through
                    // the shared file.
                    Application.Run(new RenameWizardForm(args));
                }
                catch (Exception e)
                {
                    // A failure to start or run is shown, and the process ends with an error code.
                    MessageBox.Show(e.Message);
                    Environment.ExitCode = 1;
                }
            }
        }

        /// <summary>
        /// Registers an entry for all files and one for folders. Any registry failure is ignored,
        /// so the install can stop partway.
        /// </summary>
        private static void AddContextMenu()
        {
            Microsoft.Win32.RegistryKey key = null;
            try
            {
                key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(@"*\shell\RenameMaestro\command");
                // Explorer replaces "%1" with the clicked item's path, so each use starts this
                // program with exactly one argument.
                key.SetValue("", "\"" + System.Reflection.Assembly.GetExecutingAssembly().Location + "\" " + "\"%1\"");
                key.Close();
                key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(@"Folder\shell\RenameMaestro\command");
                key.SetValue("", "\"" + System.Reflection.Assembly.GetExecutingAssembly().Location + "\" " + "\"%1\"");
            }
            catch (Exception)
            {
            }
            finally
            {
                if (key != null) key.Close();
            }
        }

        /// <summary>
        /// Removes the entries that AddContextMenu creates. Any failure is swallowed.
        /// </summary>
        private static void RemoveContextMenu()
        {
            try
            {
                Microsoft.Win32.RegistryKey key;

                // The key is opened only to check that it exists. It is closed before the delete.
                key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"*\shell\RenameMaestro\command");
                if (key != null)
                {
                    key.Close();
                    // The command subkey must go first, because DeleteSubKey throws on a key that
                    // still has subkeys.
                    Microsoft.Win32.Registry.ClassesRoot.DeleteSubKey(@"*\shell\RenameMaestro\command");
                    key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"*\shell\RenameMaestro");
                    if (key != null)
                    {
                        key.Close();
                        Microsoft.Win32.Registry.ClassesRoot.DeleteSubKey(@"*\shell\RenameMaestro");
                    }
                }
                // The folder entry is checked on its own, so it is removed even when the file
                // entry was already missing.
                key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"Folder\shell\RenameMaestro\command");
                if (key != null)
                {
                    key.Close();
                    Microsoft.Win32.Registry.ClassesRoot.DeleteSubKey(@"Folder\shell\RenameMaestro\command");
                    key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"Folder\shell\RenameMaestro");
                    if (key != null)
                    {
                        key.Close();
                        Microsoft.Win32.Registry.ClassesRoot.DeleteSubKey(@"Folder\shell\RenameMaestro");
                    }
                }
            }
            catch
            { }
        }
    }
}
