using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Drawing;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCode()]
internal class ImageResources {
    private static global::System.Resources.ResourceManager resourceManager;

    private static global::System.Globalization.CultureInfo culture;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
        get {
            if ((object.ReferenceEquals(resourceManager, null))) {
                global::System.Resources.ResourceManager m = new global::System.Resources.ResourceManager("\u0006", typeof(ImageResources).Assembly);
                resourceManager = m;
            }

            return resourceManager;
        }
    }

    #region Properties

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture {
        get {
            return culture;
        }
        set {
            culture = value;
        }
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap PrimaryBitmap {
        get {
            object m = ResourceManager.GetObject(TextResources.PrimaryKey, culture);
            return ((System.Drawing.Bitmap)(m));
        }
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SecondaryBitmap {
        get {
            object m = ResourceManager.GetObject(TextResources.SecondaryKey, culture);
            return ((System.Drawing.Bitmap)(m));
        }
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap TertiaryBitmap {
        get {
            object m = ResourceManager.GetObject(TextResources.TertiaryKey, culture);
            return ((System.Drawing.Bitmap)(m));
        }
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap QuaternaryBitmap {
        get {
            object m = ResourceManager.GetObject(TextResources.QuaternaryKey, culture);
            return ((System.Drawing.Bitmap)(m));
        }
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap QuinaryBitmap {
        get {
            object m = ResourceManager.GetObject(TextResources.QuinaryKey, culture);
            return ((System.Drawing.Bitmap)(m));
        }
    }
    #endregion
}
