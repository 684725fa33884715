/*
 * Declares the read-only settings a path policy supplies: separator and invalid character sets,
 * nullable flags that an implementation may leave unset, and strings for multi-path separation,
 * relative directory names and root parsing with its group names.
 */
using System.Collections.ObjectModel;

namespace DotNetEx.IO
{
    public interface IPathPolicy
    {
        ReadOnlyCollection<char> ExtentionSeparators { get; }
        ReadOnlyCollection<char> DirectorySeparators { get; }
        ReadOnlyCollection<char> InvalidChars { get; }
        bool? IsIgnoreCase { get; }
        bool? IsRemoveTrailExtentionSeparator { get; }
        bool? IsRemoveWhitespaceFromRoot { get; }
        bool? IsMultiExtention { get; }
        string MultiPathSeparator { get; }
        string RelativeCurrentDirectoryName { get; }
        string RelativeParentDirectoryName { get; }
        string RootParsePattern { get; }
        string RootParsePatternPathGroupName { get; }
        string RootParsePatternRootGroupName { get; }
    }
}
