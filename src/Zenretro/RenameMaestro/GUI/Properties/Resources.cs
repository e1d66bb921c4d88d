using System.Drawing;

namespace Zenretro.RenameMaestro.GUI.Properties
{
    /// <summary>
    /// The program's images. The art is missing, so each is a blank placeholder of 16 by 16 pixels.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Each read creates a new bitmap, so no two properties or reads share an instance.
        /// </summary>
        private static Bitmap Blank => new Bitmap(16, 16);

        /// <summary>
        /// Each read makes a new icon handle through GetHicon. Icon.FromHandle does not take
        /// ownership of that handle.
        /// </summary>
        private static Icon BlankIcon => Icon.FromHandle(Blank.GetHicon());

        internal static Bitmap Cancel => Blank;
        internal static Bitmap Close => Blank;
        internal static Bitmap ConfigurationTools => Blank;
        internal static Bitmap Delete => Blank;
        internal static Bitmap DocumentAdd => Blank;
        internal static Bitmap Export => Blank;
        internal static Bitmap Favorites => Blank;
        internal static Bitmap File => Blank;
        internal static Bitmap FileAdd => Blank;
        internal static Bitmap FileDelete => Blank;
        /// <summary>
        /// GetFileIcon returns this when the shell lookup throws.
        /// </summary>
        internal static Icon FileIcon => BlankIcon;
        internal static Bitmap Folder => Blank;
        internal static Bitmap FolderAdd => Blank;
        internal static Bitmap GlobeFind => Blank;
        internal static Bitmap Help => Blank;
        internal static Bitmap Home => Blank;
        internal static Bitmap HomeCheck => Blank;
        internal static Bitmap Import => Blank;
        internal static Bitmap Previous => Blank;
        internal static Bitmap Register => Blank;
        internal static Bitmap RegisterCancel => Blank;
        internal static Bitmap RemoveFile => Blank;
        internal static Bitmap Rename => Blank;
        internal static Bitmap Reset => Blank;
        internal static Bitmap Save => Blank;
        internal static Bitmap SaveMultiple => Blank;
        internal static Bitmap Symbol_Chat => Blank;
        internal static Bitmap Thanks => Blank;
        internal static Bitmap ThumbsUp16 => Blank;
        internal static Bitmap Undo => Blank;
        internal static Bitmap WindowAdd => Blank;
    }
}
