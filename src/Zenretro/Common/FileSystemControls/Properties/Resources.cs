using System.Drawing;

namespace Zenretro.Common.FileSystemControls.Properties
{
    /// <summary>
    /// The program's images. The art is missing, so each is a blank placeholder of 16 by 16 pixels.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank => new Bitmap(16, 16);

        private static Icon BlankIcon => Icon.FromHandle(Blank.GetHicon());

        internal static Bitmap FileDelete => Blank;
        internal static Icon FileIcon => BlankIcon;
        internal static Bitmap Globe => Blank;
        internal static Bitmap MenuFind => Blank;
        internal static Bitmap RemoveFile => Blank;
    }
}
