/// <summary>
/// The list view's strings. The values the list view's own logic compares or parses (formats, the
/// drag-and-drop format, menu keys, column texts, the missing-file error) hold those values; every
/// other member holds its own name.
/// </summary>
internal static class SecureStrings
{
    /// <summary>
    /// Static initialisers run in the order they are written, so every member that another copies
    /// is declared above its copies. Moving one below its copy would leave the copy null. In this
    /// date format, "/" and ":" are replaced by the current culture's separators.
    /// </summary>
    internal static readonly string Setting15 = "dd/MM/yyyy HH:mm";
    internal static readonly string Setting37 = nameof(Setting37);
    internal static readonly string Setting39 = nameof(Setting39);
    internal static readonly string Setting41 = nameof(Setting41);
    internal static readonly string Setting43 = nameof(Setting43);
    internal static readonly string Setting47 = nameof(Setting47);
    internal static readonly string Setting59 = nameof(Setting59);
    /// <summary>
    /// This holds a type's full name, which is fixed at compile time, so the text is the same on
    /// every run.
    /// </summary>
    internal static readonly string Setting12 = typeof(System.Windows.Forms.ListView.SelectedIndexCollection).FullName;
    internal static readonly string Setting13 = nameof(Setting13);
    /// <summary>
    /// With the current culture's group separator, 1234567 becomes "1,234,567". The final 0 makes
    /// zero show as "0" rather than as empty text.
    /// </summary>
    internal static readonly string Setting14 = "#,###,##0";
    /// <summary>
    /// Setting16 and Setting17 share Setting15's value, so changing Setting15 changes all three.
    /// </summary>
    internal static readonly string Setting16 = Setting15;
    internal static readonly string Setting17 = Setting15;
    internal static readonly string Setting18 = "explorer";
    internal static readonly string Setting19 = Setting18;
    /// <summary>
    /// Setting20 to Setting23 copy Setting41, Setting37, Setting43 and Setting39, which is why
    /// those four are declared near the top.
    /// </summary>
    internal static readonly string Setting20 = Setting41;
    internal static readonly string Setting21 = Setting37;
    internal static readonly string Setting22 = Setting43;
    internal static readonly string Setting23 = Setting39;
    internal static readonly string Setting24 = nameof(Setting24);
    internal static readonly string Setting25 = nameof(Setting25);
    internal static readonly string Setting26 = nameof(Setting26);
    internal static readonly string Setting27 = nameof(Setting27);
    internal static readonly string Setting28 = nameof(Setting28);
    internal static readonly string Setting29 = Setting59;
    internal static readonly string Setting30 = nameof(Setting30);
    internal static readonly string Setting31 = nameof(Setting31);
    /// <summary>
    /// This reads Main.FileNotFoundError, so comparisons against that error text match it exactly.
    /// </summary>
    internal static readonly string Setting32 = Zenretro.Common.FileSystemLogic.Main.FileNotFoundError;
    internal static readonly string Setting33 = nameof(Setting33);
    internal static readonly string Setting34 = Setting47;
    internal static readonly string Setting35 = Setting47;
    internal static readonly string Setting36 = nameof(Setting36);
    internal static readonly string Setting38 = nameof(Setting38);
    internal static readonly string Setting40 = nameof(Setting40);
    internal static readonly string Setting42 = nameof(Setting42);
    internal static readonly string Setting44 = nameof(Setting44);
    internal static readonly string Setting45 = nameof(Setting45);
    internal static readonly string Setting46 = nameof(Setting46);
    internal static readonly string Setting48 = nameof(Setting48);
    internal static readonly string Setting49 = nameof(Setting49);
    internal static readonly string Setting50 = nameof(Setting50);
    internal static readonly string Setting51 = nameof(Setting51);
    internal static readonly string Setting52 = nameof(Setting52);
    internal static readonly string Setting53 = nameof(Setting53);
    internal static readonly string Setting54 = nameof(Setting54);
    internal static readonly string Setting55 = nameof(Setting55);
    internal static readonly string Setting56 = nameof(Setting56);
    internal static readonly string Setting57 = nameof(Setting57);
    internal static readonly string Setting58 = nameof(Setting58);
    internal static readonly string Setting60 = nameof(Setting60);
    internal static readonly string Setting61 = nameof(Setting61);
    internal static readonly string Setting62 = nameof(Setting62);
    internal static readonly string Setting63 = nameof(Setting63);
}
