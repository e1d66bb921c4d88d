using System.Collections.Generic;

/// <summary>
/// The action-code tables WizardStepBinder builds on first use.
/// </summary>
internal static class LookupTables
{
    internal static Dictionary<string, int> FolderCodes;
    internal static Dictionary<string, int> ActionSummaryCodes;
}
