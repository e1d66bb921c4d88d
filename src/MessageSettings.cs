/*
 * Holds the renaming tool's saved settings: window position, size, maximised and on-top flags,
 * splitter distances, the separator, two folder locations, a usage count, the folder-question
 * answer and an ignore list. Each setting is an internal property over one private field. Title
 * and OneTimeMessages override ZenretroConfig members, so code in that base class that uses them
 * works on this class's fields. When the base calls ConfigurationConstructor, it fills in defaults
 * for values that are still unset and registers ten one-time messages.
 */
using System.Collections.Generic;
using Zenretro.Common.Controls;
using Zenretro.Common.FileSystemLogic;
using Zenretro.Common.FileSystemControls;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;



/// <summary>
/// Settings object for the renaming tool, marked Serializable. Every field, including defaultLabels
/// once it has been built, takes part in serialization, so the fields keep the names that saved
/// settings files use.
/// </summary>
[Serializable()]
public class MessageSettings : Zenretro.Common.Controls.ZenretroConfig
{
    /// <summary>
    /// Backing list for Ignores. It stays null until Ignores is first read, so a list that is
    /// already present is kept and the ten defaults are not built over it.
    /// </summary>
    private List<string> defaultLabels;
    public override string Title
    {
        get
        {
            return title;
        }
        set
        {
            title = value;
        }
    }
    /// <summary>
    /// ConfigurationConstructor gives Title no default, so it stays null until something assigns
    /// it.
    /// </summary>
    private string title;
    /// <summary>
    /// Overrides the base member and keeps the list in oneTimeMessages below, which is the field
    /// that gets serialized.
    /// </summary>
    protected override List<ZenretroConfig.OneTimeMessage> OneTimeMessages
    {
        get
        {
            return oneTimeMessages;
        }
        set
        {
            oneTimeMessages = value;
        }
    }
    private List<Zenretro.Common.Controls.ZenretroConfig.OneTimeMessage> oneTimeMessages;
    /// <summary>
    /// The saved "always" answer to the folder question; 0 asks every time.
    /// </summary>
    internal short FolderContentAddition
    {
        get
        {
            return displayOrder;
        }
        set
        {
            displayOrder = value;
        }
    }
    /// <summary>
    /// Each internal property below reads and writes exactly one private field, declared right
    /// after it. The field names do not match the property names, so find a property's storage by
    /// where the field sits, not by its name.
    /// </summary>
    private short displayOrder;
    internal bool KeepOnTop
    {
        get
        {
            return showHeader;
        }
        set
        {
            showHeader = value;
        }
    }
    private bool showHeader;
    internal string Separator
    {
        get
        {
            return separator;
        }
        set
        {
            separator = value;
        }
    }
    private string separator;
    internal int UsageCount
    {
        get
        {
            return pageSize;
        }
        set
        {
            pageSize = value;
        }
    }
    /// <summary>
    /// UsageCount starts at the int default of 0, and ConfigurationConstructor never sets it.
    /// </summary>
    private int pageSize;
    /// <summary>
    /// Has no setter, so callers edit the list they get back. On a fresh object the first read
    /// builds ten StringTable labels in order 1 to 10. Later reads return that same instance, so an
    /// Add or Remove made by a caller stays in the saved settings.
    /// </summary>
    internal List<string> Ignores
    {
        get
        {
            if (defaultLabels == null)
            {
                defaultLabels = new List<string>(new[]
                {
                    StringTable.DefaultLabel1,
                    StringTable.DefaultLabel2,
                    StringTable.DefaultLabel3,
                    StringTable.DefaultLabel4,
                    StringTable.DefaultLabel5,
                    StringTable.DefaultLabel6,
                    StringTable.DefaultLabel7,
                    StringTable.DefaultLabel8,
                    StringTable.DefaultLabel9,
                    StringTable.DefaultLabel10
                });
            }
            return defaultLabels;
        }
    }
    internal bool Maximised
    {
        get
        {
            return isEnabled;
        }
        set
        {
            isEnabled = value;
        }
    }
    private bool isEnabled;
    internal string ExportLocation
    {
        get
        {
            return prefix;
        }
        set
        {
            prefix = value;
        }
    }
    private string prefix;
    internal string FilesLocation
    {
        get
        {
            return suffix;
        }
        set
        {
            suffix = value;
        }
    }
    private string suffix;
    internal int Split1Distance
    {
        get
        {
            return maxRetries;
        }
        set
        {
            maxRetries = value;
        }
    }
    private int maxRetries;
    internal int Split2Distance
    {
        get
        {
            return width;
        }
        set
        {
            width = value;
        }
    }
    private int width;
    internal int PosLeft
    {
        get
        {
            return height;
        }
        set
        {
            height = value;
        }
    }
    private int height;
    internal int PosTop
    {
        get
        {
            return margin;
        }
        set
        {
            margin = value;
        }
    }
    private int margin;
    internal int Width
    {
        get
        {
            return padding;
        }
        set
        {
            padding = value;
        }
    }
    private int padding;
    internal int Height
    {
        get
        {
            return spacing;
        }
        set
        {
            spacing = value;
        }
    }
    private int spacing;

    /// <summary>
    /// Called on setup by the ZenretroConfig base. The separator is set only when it is null, so a
    /// value already present, including an empty string, is kept; otherwise it defaults to an
    /// underscore.
    /// </summary>
    public override void ConfigurationConstructor()
    {
        if (ReferenceEquals(Separator, null))
            Separator = "_";
        // The first start has no saved window yet: it opens at the designer's splitter places,
        // and the file dialogs start in the user's documents.
        if (Width == 0)
        {
            // Width alone marks a first start. A restored object whose Width is 0 gets all four
            // values reset, even if Height or the splitter distances held nonzero values.
            Width = 900;
            Height = 620;
            Split1Distance = 335;
            Split2Distance = 200;
        }
        // The two folders are checked separately against null, so either one can default while the
        // other keeps its saved path. An empty string counts as set.
        if (FilesLocation == null)
            FilesLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        if (ExportLocation == null)
            ExportLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        // These calls run on every ConfigurationConstructor call, after the defaults, in order 1
        // to 10, all with the Asterisk icon. Whether repeated titles are merged is up to
        // AddOneTimeMessage.
        AddOneTimeMessage(StringTable.MessageTitle1, StringTable.MessageText1, MessageBoxIcon.Asterisk);
        AddOneTimeMessage(StringTable.MessageTitle2, StringTable.MessageText2, MessageBoxIcon.Asterisk);
        AddOneTimeMessage(StringTable.MessageTitle3, StringTable.MessageText3, MessageBoxIcon.Asterisk);
        AddOneTimeMessage(StringTable.MessageTitle4, StringTable.MessageText4, MessageBoxIcon.Asterisk);
        AddOneTimeMessage(StringTable.MessageTitle5, StringTable.MessageText5, MessageBoxIcon.Asterisk);
        AddOneTimeMessage(StringTable.MessageTitle6, StringTable.MessageText6, MessageBoxIcon.Asterisk);
        AddOneTimeMessage(StringTable.MessageTitle7, StringTable.MessageText7, MessageBoxIcon.Asterisk);
        AddOneTimeMessage(StringTable.MessageTitle8, StringTable.MessageText8, MessageBoxIcon.Asterisk);
        AddOneTimeMessage(StringTable.MessageTitle9, StringTable.MessageText9, MessageBoxIcon.Asterisk);
        AddOneTimeMessage(StringTable.MessageTitle10, StringTable.MessageText10, MessageBoxIcon.Asterisk);
    }
}
