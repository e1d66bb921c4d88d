/// <summary>
/// Rule values shared by the panels.
/// </summary>
internal static class Constant
{
    /// <summary>
    /// "Count from the numbers in the current names" is on: any value but "0".
    /// </summary>
    internal const string _cstNthAgain = "-1";
}

/// <summary>
/// The help topics of the panels, by action code.
/// </summary>
internal static class HelpIndex
{
    internal const string INSERT_DATES = "ID";
}

/// <summary>
/// The keys of the insert-file-information rule's sections.
/// </summary>
internal static class ActionXMLText
{
    internal const string DIRECTORY_SECTION = "Di*";
    internal const string DATE_FORMAT_SECTION = "Fo*";
    internal const string TAG_SECTION = "Tg*";
}
