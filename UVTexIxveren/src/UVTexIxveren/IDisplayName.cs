/*
 * Gives implementers a single read-only DisplayName string.
 */
namespace UVTexIxveren
{
    public interface IDisplayName
    {
        string DisplayName { get; }
    }
}
