/// <summary>
/// The shared controls' strings: resource keys and captions, each holding its own name.
/// </summary>
internal static class TextResources
{
    internal const string PrimaryKey = nameof(PrimaryKey);
    internal const string SecondaryKey = nameof(SecondaryKey);
    internal const string TertiaryKey = nameof(TertiaryKey);
    internal const string QuaternaryKey = nameof(QuaternaryKey);
    internal const string QuinaryKey = nameof(QuinaryKey);
    internal const string SpareText = nameof(SpareText);
    internal const string SpareAltText = nameof(SpareAltText);
}
