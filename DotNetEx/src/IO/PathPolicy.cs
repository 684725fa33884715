using System.Collections.ObjectModel;
using System.Linq;

namespace DotNetEx.IO
{
	/// <summary>
	/// 実行中のシステムの規則に従ったパスのポリシーです。
	/// </summary>
	public class PathPolicy : IPathPolicy
	{
		/// <summary>
		/// Every flag is set, so callers can read Default's flags with .Value as the fallback of a
		/// policy that leaves one unspecified.
		/// </summary>
		public static readonly PathPolicy Default = new PathPolicy();

		private static IPathPolicy s_current;

		/// <summary>Setting null restores Default.</summary>
		public static IPathPolicy Current
		{
			get { return s_current ?? Default; }
			set { s_current = value; }
		}

		public ReadOnlyCollection<char> ExtentionSeparators { get; private set; }
		public ReadOnlyCollection<char> DirectorySeparators { get; private set; }
		public ReadOnlyCollection<char> InvalidChars { get; private set; }
		public bool? IsIgnoreCase { get; private set; }
		public bool? IsRemoveTrailExtentionSeparator { get; private set; }
		public bool? IsRemoveWhitespaceFromRoot { get; private set; }
		public bool? IsMultiExtention { get; private set; }
		public string MultiPathSeparator { get; private set; }
		public string RelativeCurrentDirectoryName { get; private set; }
		public string RelativeParentDirectoryName { get; private set; }
		public string RootParsePattern { get; private set; }
		public string RootParsePatternPathGroupName { get; private set; }
		public string RootParsePatternRootGroupName { get; private set; }

		public PathPolicy()
		{
			// Windows paths ignore case, drop trailing dots and have drive and UNC roots; other
			// systems have only "/" as root.
			bool isWindows = System.IO.Path.DirectorySeparatorChar == '\\';

			ExtentionSeparators = new ReadOnlyCollection<char>(new[] { '.' });
			DirectorySeparators = new ReadOnlyCollection<char>(new[] { System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar }.Distinct().ToArray());
			InvalidChars = new ReadOnlyCollection<char>(System.IO.Path.GetInvalidPathChars());
			IsIgnoreCase = isWindows;
			IsRemoveTrailExtentionSeparator = isWindows;
			IsRemoveWhitespaceFromRoot = true;
			IsMultiExtention = false;
			MultiPathSeparator = new string(System.IO.Path.PathSeparator, 1);
			RelativeCurrentDirectoryName = ".";
			RelativeParentDirectoryName = "..";
			RootParsePatternRootGroupName = "root";
			RootParsePatternPathGroupName = "path";
			RootParsePattern = isWindows
				? @"^(?<root>\s*([a-z]\s*:\s*[\\/]?|[\\/]{2}[^\\/]+[\\/][^\\/]+[\\/]?|[\\/])?)(?<path>.*)$"
				: @"^(?<root>\s*/?)(?<path>.*)$";
		}
	}
}
