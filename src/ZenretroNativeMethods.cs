using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// The Windows API structure that captures file icon information.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct ShellFileInfo
{
    internal IntPtr hIcon;
    internal int iIcon;
    internal uint dwAttributes;

    /// <summary>
    /// Fixed buffer sizes must match the shell structure, or the size passed to the call is wrong.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
    public string DisplayName;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
    public string TypeName;
}

/// <summary>
/// The Windows shell interop declarations and constants.
/// </summary>
static class ShellNativeMethods
{
    /// <summary>
    /// Used with SHGFI_USEFILEATTRIBUTES so the shell treats the path as an ordinary file.
    /// </summary>
    internal const int FILE_ATTRIBUTE_NORMAL = 0x80;
    internal const uint SHGFI_ICON = 0x100;
    internal const uint SHGFI_SMALLICON = 0x1;
    /// <summary>
    /// Asks for the type name too; the cached icon is used either way.
    /// </summary>
    public const int SHGFI_TYPENAME = 0x400;

    internal const int SHGFI_USEFILEATTRIBUTES = 0x000000010;

    [DllImport("shell32.dll", EntryPoint = "SHGetFileInfo")]
    static internal extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref ShellFileInfo psfi, uint cbSizeFileInfo, uint uFlags);
}
