namespace MemoryLoader
{
    /// <summary>
    /// The licence provider's hidden strings live in a section that is not shipped: none is
    /// decoded, so every string is empty.
    /// </summary>
    internal static class ResourceLoader
    {
        internal static string ReadSectionString(int index)
        {
            return string.Empty;
        }

        internal static object ProtectValue(object value)
        {
            return value;
        }
    }
}
