// Replacement for Acr.UserDialogs' MaskType (not served here).
namespace Acr.UserDialogs
{
    /// <summary>
    /// How a loading dialog covers the page behind it.
    /// </summary>
    public enum MaskType
    {
        None,
        Clear,
        Black
    }
}
