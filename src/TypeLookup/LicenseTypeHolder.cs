namespace TypeLookup
{
    /// <summary>
    /// A type of the licensed assembly: the licence provider finds its licence file beside it.
    /// </summary>
    internal class LicenseTypeHolder
    {
    }
}
