using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Zenretro.Common.FileSystemLogic;
using Zenretro.Common.FileSystemControls.Properties;

/// <summary>
/// This is the static resolver for Icons associated with files displayed in the 
/// Virtual ListView.  It resolves a FileInformation instance (from the File system package) to 
/// an Icon instance, caching the icons it has found.
/// </summary>
static class FileIconProvider
{
    /// <summary>
    /// Icons are cached by extension or marker key and never evicted or disposed, so the cache
    /// lives for the process.
    /// </summary>
    private readonly static Dictionary<String, Icon> samples;

    static FileIconProvider()
    {
        samples = new Dictionary<String, Icon>();
    }

    static internal Icon GetFileIcon(FileInformation file)
    {
        try
        {
            // Files with a particular ending are keyed by their full name, all others by their extension.
            String key = file.FullName.ToLower().EndsWith(SecureStrings.Setting61) ? file.FullName
                : file.FullName.LastIndexOf('.') > -1 ? file.FullName.Substring(file.FullName.LastIndexOf('.'))
                : null;
            
            // Folders always share one key, overriding any extension in the folder name.
            if (file.IsDirectory)
                key = SecureStrings.Setting62;
            else if (key == null)   // file with no type
                key = SecureStrings.Setting63;

            if (samples.ContainsKey(key))
            {
                return samples[key];
            }

            ShellFileInfo shinfo = new ShellFileInfo();
            if (file.IsDirectory)
                ShellNativeMethods.SHGetFileInfo(file.FullName, 0, ref shinfo,
                    (uint)Marshal.SizeOf(shinfo),
                    ShellNativeMethods.SHGFI_ICON |
                    ShellNativeMethods.SHGFI_SMALLICON);
            else    // it is not a Directory.
                ShellNativeMethods.SHGetFileInfo(key, ShellNativeMethods.FILE_ATTRIBUTE_NORMAL, ref shinfo,
                    (uint)Marshal.SizeOf(shinfo),
                    ShellNativeMethods.SHGFI_ICON |
                    ShellNativeMethods.SHGFI_USEFILEATTRIBUTES |
                    ShellNativeMethods.SHGFI_SMALLICON |
                    ShellNativeMethods.SHGFI_TYPENAME);

            // A zero handle from a failed call throws here, falling back to the default icon
            // without caching.
            Icon icon = Icon.FromHandle(shinfo.hIcon);

            // Not thread-safe: two threads missing the same key together make Add throw, returning
            // the default icon.
            samples.Add(key, icon);
            return icon;
        }
        catch (Exception)
        {
            // Any failure, including a null file or name, yields the built-in file icon.
            return Resources.FileIcon;
        }
    }
}
