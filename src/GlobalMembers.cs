/// <summary>
/// The insert-numbers panel's strings. The pieces of its rule hold the rule's codes and keys, and
/// the digit-count items carry their number; every other member holds its own name.
/// </summary>
internal static class GlobalMembers
{
    /// <summary>
    /// Several members of the rule share one identical value, so code that tells them apart by
    /// value alone cannot distinguish them.
    /// </summary>
    internal const string caption_InsertNumbers_Action = "IN&%:$";
    internal const string caption_InsertNumbers_Action_from = "Fr*";
    internal const string caption_InsertNumbers_Action_to = "&%:$";
    internal const string caption_InsertNumbers_Action_incrementBy = "Inc*";
    internal const string caption_InsertNumbers_Action_lastDigit = "&%:$";
    internal const string caption_InsertNumbers_Action_until = "To*";
    internal const string caption_InsertNumbers_Action_finallDigit = "&%:$";
    internal const string caption_InsertNumbers_Action_numOfDigits = "Pad*";
    internal const string caption_InsertNumbers_Action_2 = "&%:$";
    internal const string caption_InsertNumbers_Action_current = "Curr*";
    internal const string caption_InsertNumbers_Action_6 = "&%:$";
    /// <summary>
    /// Digit-count items carry their number at the front. This one evaluates to "1
    /// caption_InsertNumbers_Digits_first".
    /// </summary>
    internal const string caption_InsertNumbers_Digits_first = "1 " + nameof(caption_InsertNumbers_Digits_first);
    internal const string caption_InsertNumbers_Digits_prefix = nameof(caption_InsertNumbers_Digits_prefix);
    /// <summary>
    /// The leading space lets this text follow a number directly. The value is "
    /// caption_InsertNumbers_Digits_suffix".
    /// </summary>
    internal const string caption_InsertNumbers_Digits_suffix = " " + nameof(caption_InsertNumbers_Digits_suffix);
    internal const string caption_UserControlInsertNumbers_lblInsertNumbersFrom = nameof(caption_UserControlInsertNumbers_lblInsertNumbersFrom);
    internal const string caption_UserControlInsertNumbers_lblInsertNumbersFrom_current = nameof(caption_UserControlInsertNumbers_lblInsertNumbersFrom_current);
    internal const string caption_UserControlInsertNumbers_lblInsertNumbersTo = nameof(caption_UserControlInsertNumbers_lblInsertNumbersTo);
    internal const string caption_UserControlInsertNumbers_lblInsertNumbersTo_current = nameof(caption_UserControlInsertNumbers_lblInsertNumbersTo_current);
}
