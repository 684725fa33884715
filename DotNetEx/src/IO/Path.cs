/*
 * Represents a path as two strings, a root and a relative part, whose parsing, case rule,
 * separators and extension rules come from an IPathPolicy; a null policy means PathPolicy.Current
 * is looked up at each use, and PathPolicy.Default fills in unset options. A string is split into
 * root and relation once, at construction, by the policy's root regex, and the relation is then
 * cleaned element by element. Properties such as Name, Parent, Extention, Root and Relation read
 * pieces out as new Path objects, and their setters splice the matching piece of another Path into
 * this one, while Combine, Intersect, RelationTo and the normalize methods rewrite the relation.
 * When two paths meet, their policies are merged: a path without a policy adopts the other's, and
 * two different policy objects raise PolicyConflictException. Equality, ordering and hashing work
 * on the joined root and relation text, compared ordinally with or without case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;

namespace DotNetEx.IO
{
	/// <summary>
	/// Instances are mutable: the setters and the Combine and normalize methods rewrite m_root and
	/// m_relation in place, and Policy is a public field that MergePolicy may fill in when a path
	/// carrying a policy is mixed in.
	/// </summary>
	public class Path : IComparable, IComparable<Path>, IComparable<string>
	{
		/// <summary>
		/// Thrown by GetRootParsedStrings when building or applying the policy's root regex fails;
		/// the original error is kept as the inner exception.
		/// </summary>
		public class RootParseException : Exception
		{
			/// <summary>
			/// The input being parsed when the failure happened, after the policy's InvalidChars
			/// were already removed, so it can differ from the caller's string.
			/// </summary>
			public readonly string Path;

			/// <summary>
			/// The pattern and both group names are copied from the policy when the exception is
			/// built, so they show the settings in force at that moment.
			/// </summary>
			public readonly string RootParsePattern;
			public readonly string RootParsePatternRootGroupName;
			public readonly string RootParsePatternPathGroupName;

			public RootParseException(IPathPolicy policy, string path, System.Exception innerEx)
				: base("Path.RootParseException", innerEx)
			{
				this.Path = path;

				this.RootParsePattern = policy.RootParsePattern;
				this.RootParsePatternRootGroupName = policy.RootParsePatternRootGroupName;
				this.RootParsePatternPathGroupName = policy.RootParsePatternPathGroupName;
			}
		}

		/// <summary>継承先のポリシーと含有したパスのポリシーが相違していた場合の例外を表現します。</summary>
		public class PolicyConflictException : Exception
		{
			/// <summary>
			/// Set only by the Path-based constructor; both stay null when the exception is built
			/// from two policies.
			/// </summary>
			public readonly Path PathA;
			public readonly Path PathB;

			/// <summary>
			/// The two policy objects that differed by reference; MergePolicy and AnyPolicy treat
			/// any two distinct non-null instances as a conflict, whatever their settings.
			/// </summary>
			public readonly IPathPolicy PolicyA;
			public readonly IPathPolicy PolicyB;

			/// <summary>
			/// Read at access time, so it reports PathPolicy.Current as it is when inspected, not
			/// as it was when the exception was thrown.
			/// </summary>
			public IPathPolicy CurrentPolicy
			{
				get { return PathPolicy.Current; }
			}

			public PolicyConflictException(IPathPolicy policyA, IPathPolicy policyB)
				: base("Path.PolicyConflictException")
			{
				this.PolicyA = policyA;
				this.PolicyB = policyB;
			}

			/// <summary>
			/// A null path leaves both its Path and Policy fields null; otherwise the policy is
			/// read from the path at throw time.
			/// </summary>
			public PolicyConflictException(Path pathA, Path pathB)
				: base("Path.PolicyConflictException")
			{
				this.PathA = pathA;
				if (pathA != null)
					this.PolicyA = pathA.Policy;

				this.PathB = pathB;
				if (pathB != null)
					this.PolicyB = pathB.Policy;
			}
		}

		/// <summary>
		/// 空のパスを表します。
		/// </summary>
		public static readonly Path Empty;

		/// <summary>オプションを適用する対象を表現します。
		/// </summary>
		[Flags]
		public enum TargetOption
		{
			/// <summary>
			/// なし。
			/// </summary>
			None = 0,

			/// <summary>
			/// Relation部にオプションを適用します。
			/// </summary>
			Relation = 0x1,

			/// <summary>
			/// Root部にオプションを適用します。
			/// </summary>
			Root = 0x2,

			/// <summary>
			/// すべてにオプションを適用します。
			/// </summary>
			All = TargetOption.Relation | TargetOption.Root,
		}


		/// <summary>
		/// このオブジェクトのメソッドが使用するPolicyです。nullの場合はPathPolicy.Currentを使用します。
		/// </summary>
		public IPathPolicy Policy;

		/// <summary>
		/// Relative part of the path; ToString places it after m_root. Constructors and most
		/// setters store an empty string rather than null, and whitespace-only results are reduced
		/// to empty.
		/// </summary>
		private string m_relation;

		/// <summary>
		/// Root part as found by the policy's root pattern, trimmed and, if the policy asks,
		/// stripped of all whitespace; empty when no root was found.
		/// </summary>
		private string m_root;

		/// <summary>CompareTo(obj) == 0 の結果を返します。
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			// A Path argument goes through CompareTo(Path) and so can throw
			// PolicyConflictException; any other object is compared through its ToString text, and
			// null is unequal to every path.
			return CompareTo(obj) == 0;
		}

		/// <summary>
		/// Pathクラス型のほかのオブジェクトのパス同士を比較し、同一であるかどうかをboolで返します。
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(Path other)
		{
			return CompareTo(other) == 0;
		}

		/// <summary>Pathクラス型のほかのオブジェクトのパスと文字列パスを比較し、同一であるかどうかをboolで返します。</summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(string other)
		{
			return CompareTo(other) == 0;
		}

		/// <summary>
		/// この静的メソッドはPath.Compare(pathA, pathB) == 0の実行結果を返します。
		/// </summary>
		/// <param name="pathA"></param>
		/// <param name="pathB"></param>
		/// <returns></returns>
		public static bool Equals(Path pathA, Path pathB)
		{
			return Compare(pathA, pathB) == 0;
		}

		/// <summary>Path.Compare(pathA, pathB, PathPolicy.Current) == 0 を返します。</summary>
		/// <param name="pathA"></param>
		/// <param name="pathB"></param>
		/// <returns></returns>
		public static bool Equals(string pathA, string pathB)
		{
			return Compare(pathA, pathB, PathPolicy.Current) == 0;
		}


		/// <summary>Path.Compare(pathA, pathB, policy) == 0を返す。</summary>
		/// <param name="pathA"></param>
		/// <param name="pathB"></param>
		/// <returns></returns>
		public static bool Equals(string pathA, string pathB, IPathPolicy policy)
		{
			return Compare(pathA, pathB, policy) == 0;
		}

		/// <summary>この静的メソッドはPath.Compare(pathA, pathB) == 0の実行結果を返します。</summary>
		/// <param name="pathA"></param>
		/// <param name="pathB"></param>
		/// <returns></returns>
		public static bool Equals(Path pathA, string pathB)
		{
			return Compare(pathA, pathB) == 0;
		}

		/// <summary>
		/// Hashes the joined root and relation text, the same text Compare looks at. The case rule
		/// comes from this path's own policy, or PathPolicy.Current when it is null, so the hash of
		/// a policy-less path follows whatever Current says at the time of the call.
		/// </summary>
		public override int GetHashCode()
		{
			string str = ToString();

			// The ordinal ignore-case hash keeps the hash equal for paths that Compare treats as
			// equal when case is ignored.
			if((Policy ?? PathPolicy.Current).IsIgnoreCase ?? PathPolicy.Default.IsIgnoreCase.Value)
				return StringComparer.OrdinalIgnoreCase.GetHashCode(str);

			return str.GetHashCode();
		}

		/// <summary>Rootとパス相対パスを結合した文字列を返します。</summary>
		/// <returns></returns>
		public override string ToString()
		{
			return (m_root ?? string.Empty) + (m_relation ?? string.Empty);
		}

		/// <summary>
		/// この静的メソッドは二つのPathクラスオブジェクトを比較し、0,1,-1のいずれかを返します。
		/// パスが大文字小文字を区別する割り当てである場合、その区別を前提に比較します。
		/// パスが大文字小文字を区別する割り当てでない場合は、
		/// パスの大文字小文字の区別を無視して比較します。
		/// </summary>
		/// <param name="pathA">比較対象A</param>
		/// <param name="pathB">比較対象B</param>
		/// <returns>pathA &lt; pathB ならば負の値 　pathA == pathBならば0　pathA &gt; pathBならば正の値を返す。</returns>
		public static int Compare(Path pathA, Path pathB)
		{
			// Both null or the same instance count as equal, and a null path sorts before any
			// non-null one. Otherwise the joined strings are compared under the policy AnyPolicy
			// picks, which throws PolicyConflictException when the two paths carry different
			// policy objects.
			if (object.ReferenceEquals(pathA, pathB)) return 0;

			if (object.ReferenceEquals(pathA, null)) return -1;
			if (object.ReferenceEquals(pathB, null)) return 1;

			return Compare(pathA.ToString(), pathB.ToString(), AnyPolicy(pathA, pathB));
		}

		public static int Compare(Path pathA, string pathB)
		{
			// ReferenceEquals between a Path and a string can only be true when both are null. The
			// comparison uses pathA's own policy, which the three-argument Compare replaces with
			// PathPolicy.Current when null; the string is never parsed into root and relation.
			if (object.ReferenceEquals(pathA, pathB)) return 0;

			if (object.ReferenceEquals(pathA, null)) return -1;
			if (object.ReferenceEquals(pathB, null)) return +1;

			return Compare(pathA.ToString(), pathB.ToString(), pathA.Policy);
		}

		public static int Compare(string pathA, string pathB)
		{
			return Compare(pathA, pathB, PathPolicy.Current);
		}

		public static int Compare(string pathA, string pathB, IPathPolicy policy)
		{
			// Ordinal comparison of the whole strings, ignoring case only when the policy, or
			// PathPolicy.Default if the policy leaves it unset, says so; string.Compare orders
			// null before every string. Example: with case ignored, "Dir/File" and "dir/file"
			// compare as 0; otherwise they are ordered by character codes.
			return string.Compare(pathA, pathB, (policy ?? PathPolicy.Current).IsIgnoreCase ?? PathPolicy.Default.IsIgnoreCase.Value ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
		}

		/// <summary>
		/// A Path argument is delegated so that both policies are checked; other objects are
		/// compared by their ToString text under this path's policy.
		/// </summary>
		public int CompareTo(object obj)
		{
			// 引数がPath型ならば、拡張したCompareを呼ぶ
			Path pathB = obj as Path;
			if (!object.ReferenceEquals(pathB, null))
				return CompareTo(pathB);

			//それ以外のオブジェクトはToStringして比較
			string other = null;
			if (obj != null)
				other = obj.ToString();

			return Compare(ToString(), other, Policy);
		}

		/// <summary>
		/// CompareToのオーバーロードです。PathクラスのotherとCompareToし、0,1,-1のいずれかを返します。
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public int CompareTo(Path other)
		{
			//パスは比較はエクストラなメソッドで行なう。
			//ヌルと大文字小文字の問題を解決するにはエクストラの方がいい。
			string pathB = null;
			if (!object.ReferenceEquals(other, null))
				pathB = other.ToString();

			// A null other becomes a null string, which string.Compare places before this path's
			// text, so the result is positive. The policy comes from AnyPolicy, so different
			// policy objects on the two paths throw.
			return Compare(ToString(), pathB, AnyPolicy(other));
		}

		/// <summary>
		/// CompareToのオーバーロードです。文字列とPathをCompareToし、0,1,-1のいずれかを返す
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public int CompareTo(string other)
		{
			return Compare(ToString(), other, Policy);
		}

		/// <summary>stringからPathへの暗黙的変換です。</summary>
		/// <param name="src"></param>
		public static implicit operator Path(string src)
		{
			// The string is parsed with no policy, so root and relation are split under
			// PathPolicy.Current at conversion time and the new path keeps a null Policy.
			return new Path(src);
		}

		/// <summary>二つのPathが等しいかどうかを返します。
		/// </summary>
		/// <param name="pathA"></param>
		/// <param name="pathB"></param>
		/// <returns></returns>
		public static bool operator ==(Path pathA, Path pathB)
		{
			// Goes through Compare, so two nulls are equal, a null and a non-null path are not,
			// and paths with different policy objects throw PolicyConflictException instead of
			// yielding false.
			return Equals(pathA, pathB);
		}

		/// <summary>二つのPathが等しくないかどうかを返します。
		/// </summary>
		/// <param name="pathA"></param>
		/// <param name="pathB"></param>
		/// <returns></returns>
		public static bool operator !=(Path pathA,Path pathB)
		{
			return !Equals(pathA, pathB);
		}

		/// <summary>pathAに相対パスであるpathBを結合したパスを返します。
		/// </summary>
		/// <param name="pathA"></param>
		/// <param name="pathB"></param>
		/// <returns></returns>
		public static Path operator +(Path pathA, Path pathB)
		{
			// Only pathB's relation is appended; its root is ignored. When pathB is null or has a
			// blank relation the very same pathA instance, possibly null, is returned rather than
			// a copy; otherwise pathA is copied (a null pathA copies as an empty path) and Combine
			// adds pathB, so neither operand changes.
			if (object.ReferenceEquals(pathB, null) || !pathB.HasRelation)
				return pathA;

			Path res = new Path(pathA);
			res.Combine(pathB);
			return res;
		}

		/// <summary>pathAに相対パスであるpathBを結合したパスを返します。</summary>
		/// <param name="pathA"></param>
		/// <param name="pathB"></param>
		/// <returns></returns>
		public static Path operator +(Path pathA, string pathB)
		{
			// A null left side becomes the shared empty path. The string is parsed with pathA's
			// policy before being appended, so any root that policy finds in it is split off and
			// then dropped by Combine.
			if (pathA == null)
				pathA = Path.Empty;

			return pathA + new Path(pathB, pathA.Policy);
		}

		/// <summary>pathAに相対パスであるpathBを結合したパスを返します。</summary>
		/// <param name="pathA"></param>
		/// <param name="pathB"></param>
		/// <returns></returns>
		public static Path operator +(string pathA, Path pathB)
		{
			// The string is parsed with pathB's policy and becomes the base path, keeping its
			// root; pathB then contributes only its relation.
			if (pathB == null)
				pathB = Empty;

			return new Path(pathA, pathB.Policy) + pathB;
		}

		/// <summary>
		/// Whether one or several trailing extensions are meant is decided by the policy's
		/// IsMultiExtention, falling back to PathPolicy.Default. The getter returns a relation-only
		/// path holding just the extension text. The setter cuts the current extension off the end
		/// of the relation and appends only the extension part of value's relation; a null value
		/// just removes it. Example with '/' and '.' as separators in single mode: relation
		/// "docs/readme.txt" set to "notes.md" becomes "docs/readme.md".
		/// </summary>
		public Path Extention
		{
			get
			{
				return UnsafeInitialized(string.Empty, GetExtentionName(m_relation, Policy), Policy);
			}

			set
			{
				MergePolicy(value);

				if (string.IsNullOrWhiteSpace(m_relation))
					m_relation = string.Empty;

				string curExt = GetExtentionName(m_relation, Policy);
				m_relation = m_relation.Substring(0, m_relation.Length - curExt.Length);

				if (value != null)
					m_relation += GetExtentionName(value.m_relation, Policy);
			}
		}

		/// <summary>現在のパスのRelative部に拡張子が有るかどうかを示す真偽値を返します。</summary>
		public bool HasExtention
		{
			get
			{
				// Always asks in single-extension mode, whatever the policy's IsMultiExtention
				// says.
				return !string.IsNullOrWhiteSpace(GetExtentionName(m_relation, Policy, false));
			}
		}

		/// <summary>現在のパスに親があるかどうかを示す真偽値を返します。相対パスの場合は相対パスの部分に親があるかどうかを示します。</summary>
		public bool HasParent
		{
			// True only when the relation has a separator with non-blank text before it. Traces:
			// "a/b" gives parent "a" and separator "/", so true; "/b" gives an empty parent, so
			// false; "b" has no separator and comes back as both parent and name with an empty
			// separator, so false. The root is not considered.
			get
			{
				string parent, sep, name;
				GetDirectoryParsedStrings(out parent, out sep, out name, m_relation, Policy);

				return !string.IsNullOrWhiteSpace(parent) && !string.IsNullOrWhiteSpace(sep);
			}
		}

		/// <summary>
		/// 現在のパス変数がRoot情報を含んでいるかどうかを表します。
		/// </summary>
		public bool HasRoot
		{
			get
			{
				// Whitespace-only text counts as no root, just as HasRelation treats a
				// whitespace-only relation as none.
				return !string.IsNullOrWhiteSpace(m_root);
			}
		}

		/// <summary>
		/// 相対パスの情報を含んでいるかどうかを表します。
		/// </summary>
		public bool HasRelation
		{
			get
			{
				return !string.IsNullOrWhiteSpace(m_relation);
			}
		}

		/// <summary>パスの指定がない空のパスであるかどうかを表します。</summary>
		public bool IsEmpty
		{
			get
			{
				return !HasRoot && !HasRelation;
			}
		}

		/// <summary>相対パス専用で宣言されたPathであるかどうかを表します。</summary>
		public bool IsRelativeOnly
		{
			get
			{
				return !HasRoot && HasRelation;
			}
		}

		/// <summary>相対パスを含まないRoot専用で宣言かどうかを表します。</summary>
		public bool IsRootOnly
		{
			get
			{
				return HasRoot && !HasRelation;
			}
		}

		/// <summary>.part1.part2のように、Relative部分に複数の.拡張子が表現できる場合はこれを参照してください。</summary>
		public Path MultiExtention
		{
			// Always uses multi-extension mode: the match starts at the leftmost extension
			// separator that begins a run of extension parts reaching the end of the last name, so
			// "archive.tar.gz" yields ".tar.gz" where SingleExtention gives ".gz". The setter
			// replaces that whole run the same way the Extention setter does.
			get
			{
				return UnsafeInitialized(string.Empty, GetExtentionName(m_relation, Policy,true), Policy);
			}

			set
			{
				MergePolicy(value);

				if (string.IsNullOrWhiteSpace(m_relation))
					m_relation = string.Empty;

				string curExt = GetExtentionName(m_relation, Policy,true);
				m_relation = m_relation.Substring(0, m_relation.Length - curExt.Length);

				if (value != null)
					m_relation += GetExtentionName(value.m_relation, Policy,true);
			}
		}

		/// <summary>相対パスの最終項目名を表現します。</summary>
		public Path Name
		{
			// The getter returns the text after the last directory separator of any kind in the
			// relation, or the whole relation when there is none. The setter cuts that last
			// element off and appends value's last element, keeping everything before it. Example:
			// "dir/old.txt" set to "x/new.md" becomes "dir/new.md"; a null value leaves "dir/".
			get
			{
				return UnsafeInitialized(string.Empty, GetLastElementName(m_relation, Policy), Policy);
			}

			set
			{
				MergePolicy(value);

				if (string.IsNullOrWhiteSpace(m_relation))
					m_relation = string.Empty;

				string curName = GetLastElementName(m_relation, Policy);
				m_relation = m_relation.Substring(0, m_relation.Length - curName.Length);

				if (value != null)
					m_relation += GetLastElementName(value.m_relation, Policy);
			}
		}

		/// <summary>カレントパスから直属の親までの独立したパスを返す。</summary>
		public Path Parent
		{
			// Keeps this path's root and returns the relation before the last run of separators; a
			// relation without separators gives an empty relation, because the parse helper would
			// otherwise hand back the whole text as parent. Examples: "a/b/c" gives "a/b", "c"
			// gives "", and "a/b/" gives "a/b" since the trailing separator leaves an empty name.
			get
			{
				#region パスを親と最大値名称とで構成しなおす。
				string parent, sep, name;
				GetDirectoryParsedStrings(out parent, out sep, out name, m_relation, Policy);
				if (string.IsNullOrWhiteSpace(sep))
					parent = string.Empty;
				#endregion

				return UnsafeInitialized(m_root, parent, Policy);
			}

			// Replaces everything before this relation's last element with value's relation;
			// value's root is ignored and this path's root stays. The last element and the
			// separator run before it are read from this relation before anything changes.
			set
			{
				MergePolicy(value);

				#region この作用に関連したパスを親と最大値名称とで構成しなおす。
				string parent, sep, name;
				GetDirectoryParsedStrings(out parent, out sep, out name, m_relation, Policy);
				#endregion

				#region 親指定者を親と最大値名称とで構成しなおす。
				string valParent, valSep, valName;
				string valRealtion = null;
				if (value != null) //代入値あり
					valRealtion = value.m_relation;

				GetDirectoryParsedStrings(out valParent, out valSep, out valName, valRealtion, Policy);
				#endregion

				#region 親が空の場合
				// valParent is blank only when value is null or blank or has nothing before its
				// first separator run, as in "/x"; a value without separators comes back with its
				// whole text as parent. In the blank case the relation is cut down to its last
				// element: "a/b/c" becomes "c".
				if (string.IsNullOrWhiteSpace(valParent)) //値は相対パスのみを指定しているのでパス名はそのまま
				{
					m_relation = name;
					return;
				} 
				#endregion

				//区切り文字がない場合はポリシーの先頭の区切り文字を使う。
				if ( string.IsNullOrWhiteSpace(sep))
				{
					IPathPolicy currentPolicy = Policy ?? PathPolicy.Current;

					// Example with '/': relation "a/b/c" and value "x/y" give "x/y/c", as does
					// value "x/y/"; relation "c" with value "x" has no separator, takes '/' here
					// and gives "x/c".
					if(currentPolicy.DirectorySeparators != null && 0 < currentPolicy.DirectorySeparators.Count)
						sep = new string(currentPolicy.DirectorySeparators[0], 1);
				}
				// The value's whole relation becomes the parent; only separators that end it are
				// dropped.
				m_relation = (string.IsNullOrEmpty(valName) ? valParent : valRealtion) + sep + name;
			}
		}

		/// <summary>
		/// 現在のPathが表現しているRelation（相対的パス）部を表現します。
		/// </summary>
		public Path Relation
		{
			get
			{
				// Returns the relation with an empty root and this path's policy; a blank relation
				// with no policy yields the shared Path.Empty.
				return UnsafeInitialized(string.Empty, m_relation, Policy);
			}

			set
			{
				// Only value's relation is copied; this root is kept, and a null or blank value
				// leaves an empty relation. MergePolicy runs first, so a conflicting policy throws
				// before anything changes.
				MergePolicy(value);
				
				m_relation = null;

				if (value != null)
					m_relation = value.m_relation;
				if (string.IsNullOrWhiteSpace(m_relation))
					m_relation = string.Empty;
			}
		}

		/// <summary>現在のカレントディレクトリを起点に扱うことができる相対パスで、
		/// 有効なディレクトリであるか物理ドライブ内を参照して真偽を返します。</summary>
		public bool RelativeDirectoryPathExists
		{
			get
			{
				// Checks the file system with the AltDirectorySeparatorChar form from
				// ToRelativeDirectoryPath, which keeps the root and ends in a separator; System.IO
				// resolves a path without a root against the process's current directory.
				return System.IO.Directory.Exists(this.ToRelativeDirectoryPath());
			}
		}

		/// <summary>現在のカレントディレクトリを起点に扱うことができる相対パスで、
		/// 有効なファイルであるか物理ドライブ内を参照して真偽を返します。</summary>
		public bool RelativeFilePathExists
		{
			get
			{
				return System.IO.File.Exists(this.ToRelativeFilePath());
			}
		}

		/// <summary>現在のカレントディレクトリを起点に扱うことができる相対パスで、
		/// 有効なディレクトリまたはファイルであるか物理ドライブ内を参照して真偽を返します。</summary>
		public bool RelativePathExists
		{
			get
			{
				// The directory check runs first; the file check runs only when no directory
				// matches.
				return this.RelativeDirectoryPathExists || this.RelativeFilePathExists;
			}
		}

		/// <summary>Root部を表現します。</summary>
		public Path Root
		{
			get
			{
				// Returns just the root, with an empty relation.
				return UnsafeInitialized(m_root, string.Empty, Policy);
			}

			set
			{
				// Only value's root is taken; the relation is untouched, and a null or blank value
				// clears the root.
				MergePolicy(value);

				m_root = null;

				if (value != null)
					m_root = value.m_root;

				if (string.IsNullOrWhiteSpace(m_root))
					m_root = string.Empty;
			}
		}

		/// <summary>
		/// Always single-extension mode, ignoring IsMultiExtention: only the text from the last
		/// extension separator in the last name counts. The setter swaps that part alone, so
		/// "a.tar.gz" set to ".bz2" becomes "a.tar.bz2".
		/// </summary>
		public Path SingleExtention
		{
			get
			{
				return UnsafeInitialized(string.Empty, GetExtentionName(m_relation, Policy, false), Policy);
			}

			set
			{
				MergePolicy(value);

				if (string.IsNullOrWhiteSpace(m_relation))
					m_relation = string.Empty;

				string curExt = GetExtentionName(m_relation, Policy, false);
				m_relation = m_relation.Substring(0, m_relation.Length - curExt.Length);

				if (value != null)
					m_relation += GetExtentionName(value.m_relation, Policy, false);
			}
		}

		/// <summary>このパス(RootとRelationがセットで）が物理ドライブに実在するディレクトリであるかを真偽で返す。</summary>
		public bool SystemDirectoryPathExists
		{
			get
			{
				// Uses the platform-separator form from ToSystemDirectoryPath, which is not
				// normalized, so "." and ".." elements are left for the file system to resolve.
				return System.IO.Directory.Exists(ToSystemDirectoryPath());
			}
		}

		/// <summary>
		/// (RootとRelationがセットで）に実在するファイルであるかを真偽で返す。
		/// </summary>
		public bool SystemFilePathExists
		{
			get
			{
				return System.IO.File.Exists(ToSystemFilePath());
			}
		}
		
		/// <summary>
		/// 物理ドライブを参照して
		/// (RootとRelationがセットで）有効なディレクトリまたはファイルであるかを真偽で返す。
		/// </summary>
		public bool SystemPathExists
		{
			get
			{
				return this.SystemDirectoryPathExists || this.SystemFilePathExists;
			}
		}

		/// <summary>
		/// Empty is built once with a null policy and can be returned by UnsafeInitialized,
		/// RelationTo and the + operators, so callers may share this one instance.
		/// </summary>
		static Path()
		{
			Empty = new Path();
		}

		/// <summary>
		/// A null Policy means every later call resolves PathPolicy.Current at that moment rather
		/// than fixing a policy now.
		/// </summary>
		public Path()
		{
			Policy = null;
			m_root = string.Empty;
			m_relation = string.Empty;
		}

		public Path(IPathPolicy policy)
		{
			Policy = policy;
			m_root = string.Empty;
			m_relation = string.Empty;
		}

		public Path(string src)
			: this(src, null)
		{
			
		}

		public Path(string src, IPathPolicy policy)
			: this()
		{
			Policy = policy;
			m_root = string.Empty;
			m_relation = string.Empty;

			// The root/relation split is done here, once, with the given policy or
			// PathPolicy.Current when it is null; the Policy field keeps the null, so later
			// operations may run under a different Current than the one that parsed the text.
			GetRootParsedStrings(ref m_root, ref m_relation, src, policy);
		}

		/// <summary>
		/// Copies root, relation and policy; strings are immutable, so later changes to either path
		/// replace that path's own strings and leave the other alone. A null src yields an empty
		/// path with no policy.
		/// </summary>
		public Path(Path src)
			: this()
		{
			if (src != null)
			{
				m_root = src.m_root;
				m_relation = src.m_relation;
				Policy = src.Policy;
			}
		}

		/// <summary>
		/// Copies the text of src but takes the given policy instead of src's; the text is not
		/// re-parsed under it.
		/// </summary>
		public Path(Path src, IPathPolicy policy)
			: this(policy)
		{
			if (src != null)
			{
				m_root = src.m_root;
				m_relation = src.m_relation;
			}
		}

		/// <summary>
		/// このオブジェクトのインスタンスに相対パスを結合させます。
		/// </summary>
		/// <param name="combinePath"></param>
		public void Combine(Path combinePath)
		{
			// Appends only combinePath's relation; its root is ignored. Leading whitespace is
			// trimmed and, when the text does not already start with one of the policy's
			// separators, the first separator is put in front, so "a" combined with "b" or with
			// "/b" gives "a/b".
			if (object.ReferenceEquals(combinePath, null) || !combinePath.HasRelation)
				return;

			// MergePolicy runs before the separator lookup, so a policy-less path adopts
			// combinePath's policy and uses its separators; differing policy objects throw before
			// anything changes.
			MergePolicy(combinePath);

			IPathPolicy currentPolicy = Policy ?? PathPolicy.Current;

			string val = combinePath.m_relation.TrimStart();

			if (currentPolicy.DirectorySeparators != null && 0 < currentPolicy.DirectorySeparators.Count)
			{
				char[] sepArray = new char[currentPolicy.DirectorySeparators.Count];
				currentPolicy.DirectorySeparators.CopyTo(sepArray, 0);
				if (val.IndexOfAny(sepArray) != 0)
				{
					val = new string(sepArray[0], 1) + val;
				}
			}

			this.m_relation += val;
		}

		/// <summary>
		/// 与えられた文字列を正規のパスオブジェクトとして繋げます。
		/// </summary>
		/// <param name="combinePath"></param>
		public void Combine(string combinePath)
		{
			// The string is parsed with this path's policy, so any root the policy's pattern finds
			// in it is split off and then dropped by Combine.
			Combine(new Path(combinePath, Policy));
		}

		/// <summary>
		/// このパスと指定したパスの共通部分を返します。
		/// Rootが一致しない場合はRootとRelationが空のパスを返します。
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public Path Intersect(Path path)
		{
			#region Pathとして生成
			// Works on a copy, so this path is unchanged. Roots must be equal under the policy's
			// case rule; otherwise both root and relation of the result are empty, though the
			// merged policy is kept. With equal roots the relations are compared element by
			// element from the start and the shared leading elements are kept, for example "a/b/c"
			// and "a/b/d" give "a/b".
			Path obj = new Path(this); //初期値コピー
			obj.MergePolicy(path);

			IPathPolicy currentPolicy = obj.Policy ?? PathPolicy.Current;

			StringComparison comparison = StringComparison.Ordinal;
			RegexOptions regexOpt = RegexOptions.None;
			if ((currentPolicy.IsIgnoreCase ?? PathPolicy.Default.IsIgnoreCase.Value))
			{
				comparison = StringComparison.OrdinalIgnoreCase;
				regexOpt = RegexOptions.IgnoreCase;
			}

			#endregion

			#region パラメータ初期化

			string resRoot = string.Empty;
			string resRelation = string.Empty;

			string root = m_root;
			string relation = m_relation;

			string rootB = string.Empty;
			string relationB = string.Empty;
			// A null argument compares against an empty root and relation, so the result is empty
			// apart from a root that was already empty.
			if (path != null)
			{
				rootB = path.m_root;
				relationB = path.m_relation;
			}
			#endregion
			if (string.Equals(root, rootB, comparison))
			{
				resRoot = root;

				if (currentPolicy.DirectorySeparators != null && 0 < currentPolicy.DirectorySeparators.Count)
				{
					#region パス系全体のパス文字区切りと同じものでパスに区切りがある場合は、ディレクトリ区切りで分解する。

					List<string> resElementsRelation = new List<string>();

					#region DirectorySeparators区切りのElements化
					string sep = string.Empty;
					foreach (char s in currentPolicy.DirectorySeparators)
					{
						sep += "\\" + s;
					}

					// Each separator is escaped so it is literal inside the character class. A
					// match is a run of separators or whitespace followed by non-separator text,
					// so "a//b" splits into ("", "a") and ("//", "b").
					string splitPattern = string.Format(@"(?<sep>[{0}\s]*)(?<element>[^{0}]+)", sep);
					Regex splitRegex = new Regex(splitPattern, regexOpt);

					MatchCollection relationCol = splitRegex.Matches(relation);
					MatchCollection relationColB = splitRegex.Matches(relationB);
					#endregion
					//次に共通部分のElements化
					for (int i = 0; i < Math.Min(relationCol.Count, relationColB.Count); i++)
					{
						string sepA = relationCol[i].Groups["sep"].Value.Trim();
						string sepB = relationColB[i].Groups["sep"].Value.Trim();

						// Separator runs are cut to their first character and then only their
						// lengths are compared, so two different separator characters still match,
						// while a leading separator on one side and none on the other ends the
						// shared part.
						if (1 < sepA.Length)
							sepA = sepA.Substring(0, 1);

						if (1 < sepB.Length)
							sepB = sepB.Substring(0, 1);

						if (sepA.Length != sepB.Length)
							break;

						// Elements are trimmed and compared with the policy's case rule; the first
						// mismatch ends the shared part. Kept elements carry this path's
						// separator.
						string mbrA = relationCol[i].Groups["element"].Value.Trim();
						string mbrB = relationColB[i].Groups["element"].Value.Trim();
						if (string.IsNullOrWhiteSpace(mbrA) || !string.Equals(mbrA, mbrB, comparison))
							break;

						resElementsRelation.Add(sepA + mbrA);
					}

					resRelation = string.Join(string.Empty, resElementsRelation);
					#endregion
				}
				else
				{
					//パス区切りがないパスは文字列としての共通部分を求める。
					resRelation = DotNetEx.String.Extention.Intersect(relation, relationB, comparison);
				}
			}

			// The result is the copy made at the start, so it carries the merged policy.
			obj.m_root = resRoot;
			obj.m_relation = resRelation;

			return obj;
		}

		/// <summary>与えられた文字列同士から求めたIntersectを返します。
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public Path Intersect(string path)
		{
			// The string is parsed under PathPolicy.Current with no policy attached, so the merge
			// keeps this path's policy.
			return Intersect(new Path(path));
		}

		/// <summary>pathがstring.Empty同等の状態どうかをboolで返す。</summary>
		/// <param name="src"></param>
		/// <returns></returns>
		public static bool IsNullOrEmpty(Path src)
		{
			// A null reference, and any path whose joined text is empty or whitespace-only, count
			// as empty.
			if (object.ReferenceEquals(src, null))
				return true;

			return string.IsNullOrWhiteSpace(src.ToString());
		}

		/// <summary>現在のディレクトリからtargetで指定したディレクトリまでの相対パスを返す（ディレクトリとしてのみ処理できる。）
		/// </summary>
		/// <returns></returns>
		public Path RelationTo(Path target)
		{
			// -1 is out of range, so the policy's first separator joins the parts of the result.
			return RelationTo(target, -1);
		}

		/// <summary>現在のディレクトリからtargetで指定したディレクトリまでの相対パスを返す（ディレクトリとしてのみ処理できる。）
		/// </summary>
		/// <param name="target"></param>
		/// <param name="directorySeparatorIndex"></param>
		/// <returns></returns>
		public Path RelationTo(Path target, int directorySeparatorIndex)
		{
			// Builds a relative route from this relation to target's relation; the roots of both
			// sides are ignored. Both relations are first normalized, each under its own policy,
			// so "." elements vanish and ".." cancels the element before it. Returns the shared
			// Path.Empty when the merged policy has no parent-directory name or no separators;
			// merging may throw PolicyConflictException first.
			Path path = new Path(Policy);
			path.MergePolicy(target);

			IPathPolicy currentPolicy = path.Policy ?? PathPolicy.Current;

			if (string.IsNullOrEmpty(currentPolicy.RelativeParentDirectoryName) || currentPolicy.DirectorySeparators == null || currentPolicy.DirectorySeparators.Count <= 0)
				return Path.Empty;

			// An out-of-range index falls back to the first separator, which is the one placed
			// between the parts of the result.
			if (directorySeparatorIndex < 0 || currentPolicy.DirectorySeparators.Count <= directorySeparatorIndex)
			{
				directorySeparatorIndex = 0;
			}

			string leadSep = new string(currentPolicy.DirectorySeparators[directorySeparatorIndex], 1);

			string targetRelation = string.Empty;
			if (target != null)
				targetRelation = GetNormalizedRelation(target.m_relation, target.Policy, TargetOption.None, -1);

			string thisRelation = GetNormalizedRelation(m_relation, this.Policy, TargetOption.None, -1);

			StringComparison comparison = StringComparison.Ordinal;
			RegexOptions regexOpt = RegexOptions.None;
			if (currentPolicy.IsIgnoreCase ?? PathPolicy.Default.IsIgnoreCase.Value)
			{
				comparison = StringComparison.OrdinalIgnoreCase;
				regexOpt = RegexOptions.IgnoreCase;
			}

			List<string> resElements = new List<string>();

			string sepSet = string.Empty;
			// Each side is split with the separators of its own policy, falling back to
			// PathPolicy.Current, while the case rule comes from the merged policy.
			foreach (char s in (this.Policy ?? PathPolicy.Current).DirectorySeparators)
			{
				sepSet += "\\" + s;
			}
			string thisNormalizedSplitPattern = string.Format(@"(?<sep>[{0}\s]*)(?<element>[^{0}]+)", sepSet);
			MatchCollection thisMatches = new Regex(thisNormalizedSplitPattern, regexOpt).Matches(thisRelation);

			sepSet = string.Empty;
			foreach (char s in ((target == null ? null : target.Policy) ?? PathPolicy.Current).DirectorySeparators)
			{
				sepSet += "\\" + s;
			}
			string targetNormalizedSplitPattern = string.Format(@"(?<sep>[{0}\s]*)(?<element>[^{0}]+)", sepSet);
			MatchCollection targetMatches = new Regex(targetNormalizedSplitPattern, regexOpt).Matches(targetRelation);

			int i;
			// i ends as the count of leading elements both sides share; separators are not
			// compared here, only the trimmed element text.
			for (i = 0; i < Math.Min(thisMatches.Count, targetMatches.Count); i++)
			{
				//これから同一性をチェックするパス名
				string mbrA = thisMatches[i].Groups["element"].Value.Trim();
				string mbrB = targetMatches[i].Groups["element"].Value.Trim();

				if (string.IsNullOrWhiteSpace(mbrA) || !string.Equals(mbrA, mbrB, comparison))
					break;
			}

			// Each element of this relation past the shared part needs one step up. Example: this
			// "a/b/c" and target "a/d" share one element, so backDepth is 2 and the route begins
			// with the parent-directory name followed by the Repeat of separator plus that name
			// with count 1.
			int backDepth = thisMatches.Count - i; //共通部分以降の深さ

			if (0 < backDepth) //共通部分以降にさかのぼる深さ
			{
				string backString = DotNetEx.String.Extention.Repeat(leadSep + currentPolicy.RelativeParentDirectoryName, backDepth - 1); //「連続した相対パス」をビルト
				resElements.Add(currentPolicy.RelativeParentDirectoryName+backString); //連続した相対パス
			}

			// Target elements past the shared part are appended; the first one goes without a
			// separator only when no step up was added, so this "a" with target "a/b" gives just
			// "b".
			for (int rc = i; rc < targetMatches.Count; rc++)
			{
				string mbr = targetMatches[rc].Groups["element"].Value.Trim();
				if (!string.IsNullOrWhiteSpace(mbr))
				{
					resElements.Add((0 < resElements.Count ? leadSep : string.Empty) + mbr);
				}
			}


			// The result holds only a relation; its root stays empty.
			path.m_relation = string.Join(string.Empty, resElements);
			if (string.IsNullOrWhiteSpace(path.m_relation))
				path.m_relation = string.Empty;

			return path;
		}


		/// <summary>現在のディレクトリからtargetで指定したディレクトリまでの相対パスを返す（ディレクトリとしてのみ処理できる。）
		/// </summary>
		/// <param name="target"></param>
		/// <returns></returns>
		public Path RelationTo(string target)
		{
			return RelationTo(new Path(target), -1);
		}

		/// <summary>現在のディレクトリからtargetで指定したディレクトリまでの相対パスを返す（ディレクトリとしてのみ処理できる。）
		/// </summary>
		/// <param name="target"></param>
		/// <param name="directorySeparatorIndex"></param>
		/// <returns></returns>
		public Path RelationTo(string target, int directorySeparatorIndex)
		{
			return RelationTo(new Path(target), directorySeparatorIndex);
		}

		public void RelativeNormalize()
		{
			// Drops "." elements, lets ".." cancel the element before it and removes a leading
			// separator, while each remaining separator is kept as written, with a run cut to its
			// first character; the root is not touched. Example: "a/./b/../c" becomes "a/c", and a
			// ".." with nothing before it is dropped, so "../x" becomes "x".
			RelativeNormalize(TargetOption.None, -1);
		}

		public void RelativeNormalize(TargetOption separatorNormalizeTarget)
		{
			// Index 0, so the Relation flag rewrites every relation separator to the policy's
			// first one.
			RelativeNormalize(separatorNormalizeTarget, 0);
		}

		public void RelativeNormalize(TargetOption separatorNormalizeTarget, int separatorNormalizeIndex)
		{
			// The Relation flag is handled inside GetNormalizedRelation, where an out-of-range
			// index turns replacement off rather than falling back to 0. The Root flag only
			// replaces separators in the root through SeparatorNormalize, where an out-of-range
			// index does fall back to the first separator.
			m_relation = GetNormalizedRelation(m_relation, Policy, separatorNormalizeTarget, separatorNormalizeIndex);
			if ((separatorNormalizeTarget & TargetOption.Root) == TargetOption.Root)
			{
				SeparatorNormalize(TargetOption.Root, separatorNormalizeIndex);
			}
		}

		public void SeparatorNormalize()
		{
			// Unifies only the relation's separators to the policy's first separator.
			SeparatorNormalize(TargetOption.Relation, 0);
		}

		/// <summary>
		/// optで指定した部分の区切り文字を先頭の区切り文字に統一します。
		/// </summary>
		/// <param name="opt"></param>
		public void SeparatorNormalize(TargetOption opt)
		{
			SeparatorNormalize(opt, 0);
		}

		/// <summary>
		/// 文字列の置き換えメソッドを使うのでExceptionなどは発生せず、
		/// optで指定した部分の区切り文字がseparatorCodeに置き換わります。
		/// </summary>
		/// <param name="opt"></param>
		/// <param name="separatorCode">ポリシーの区切り文字に含まれない文字を指定すると非動作、Exceptionなし。</param>
		public void SeparatorNormalize(TargetOption opt, char separatorCode)
		{
			IPathPolicy currentPolicy = Policy ?? PathPolicy.Current;

			if (opt == TargetOption.None || currentPolicy.DirectorySeparators == null)
				return;

			// A character that is not one of the policy's separators gives index -1 and nothing
			// changes.
			int index = currentPolicy.DirectorySeparators.IndexOf(separatorCode);
			if (0 <= index)
			{
				SeparatorNormalize(opt, index);
			}
		}

		/// <summary>
		/// optで指定した部分の区切り文字を、separatorIndexで指定したポリシーの区切り文字に統一します。
		/// </summary>
		/// <param name="opt"></param>
		/// <param name="separatorIndex"></param>
		public void SeparatorNormalize(TargetOption opt, int separatorIndex)
		{
			// Replaces each other policy separator with the chosen one, character by character;
			// runs such as "//" are not collapsed and "." or ".." get no special handling. Example
			// with separators '/' and '\' and index 0: "a\b/c" becomes "a/b/c".
			IPathPolicy policy = Policy ?? PathPolicy.Current;

			if (opt == TargetOption.None || policy.DirectorySeparators == null || policy.DirectorySeparators.Count <= 0)
				return;

			if (separatorIndex < 0 || policy.DirectorySeparators.Count <= separatorIndex)
			{
				separatorIndex = 0;
			}
			char actSep = policy.DirectorySeparators[separatorIndex];

			for (int i = 0; i < policy.DirectorySeparators.Count; i++)
			{
				if (policy.DirectorySeparators[i] != actSep)
				{
					if ((opt & TargetOption.Root) == TargetOption.Root)
					{
						this.m_root = this.m_root.Replace(policy.DirectorySeparators[i], actSep);
					}

					if ((opt & TargetOption.Relation) == TargetOption.Relation)
					{
						this.m_relation = this.m_relation.Replace(policy.DirectorySeparators[i], actSep);
					}
				}
			}

		}

		public string ToAbsoluteSystemDirectoryPath()
		{
			// Normalizes a copy, converts the relation's separators to the platform's
			// DirectorySeparatorChar and adds one at the end when the relation is not blank; the
			// root goes in front as stored, with no separator conversion. Example on a platform
			// using '\' with a '/' policy: relation "x/./y" gives "x\y\".
			Path res = new Path(this);
			// Normalization also drops a leading separator from the relation and turns each
			// separator or run into the policy's first separator.
			res.RelativeNormalize(TargetOption.Relation);

			IPathPolicy currentPolicy = res.Policy ?? PathPolicy.Current;

			if (currentPolicy.DirectorySeparators != null)
			{
				for (int i = 0; i < currentPolicy.DirectorySeparators.Count; i++)
				{
					// The platform separator itself needs no replacing; every other one is replaced.
					if (currentPolicy.DirectorySeparators[i] == System.IO.Path.DirectorySeparatorChar)
						continue;

					res.m_relation = res.m_relation.Replace(currentPolicy.DirectorySeparators[i], System.IO.Path.DirectorySeparatorChar);
				}
			}

			return res.ToString() + (string.IsNullOrWhiteSpace(res.m_relation) ? string.Empty : new string(System.IO.Path.DirectorySeparatorChar, 1));
		}

		public string ToAbsoluteSystemFilePath()
		{
			// Same conversion as ToAbsoluteSystemDirectoryPath, without the trailing separator.
			Path res = new Path(this);
			res.RelativeNormalize(TargetOption.Relation);

			IPathPolicy currentPolicy = res.Policy ?? PathPolicy.Current;

			if (currentPolicy.DirectorySeparators != null)
			{
				for (int i = 0; i < currentPolicy.DirectorySeparators.Count; i++)
				{
					if (currentPolicy.DirectorySeparators[i] == System.IO.Path.DirectorySeparatorChar)
						continue;

					res.m_relation = res.m_relation.Replace(currentPolicy.DirectorySeparators[i], System.IO.Path.DirectorySeparatorChar);
				}
			}

			return res.ToString();
		}


		public string ToRelativeDirectoryPath()
		{
			// Unlike the absolute forms this does no normalization, so ".", ".." and separator
			// runs stay; relation separators become AltDirectorySeparatorChar and one is added at
			// the end when the relation is not blank. The root is left as stored.
			Path res = new Path(this);

			IPathPolicy currentPolicy = res.Policy ?? PathPolicy.Current;

			if (currentPolicy.DirectorySeparators != null)
			{
				for (int i = 0; i < currentPolicy.DirectorySeparators.Count; i++)
				{
					if (currentPolicy.DirectorySeparators[i] == System.IO.Path.AltDirectorySeparatorChar)
						continue;

					res.m_relation = res.m_relation.Replace(currentPolicy.DirectorySeparators[i], System.IO.Path.AltDirectorySeparatorChar);
				}
			}

			return res.ToString() + (string.IsNullOrWhiteSpace(res.m_relation) ? string.Empty : new string(System.IO.Path.AltDirectorySeparatorChar, 1));
		}

		public string ToRelativeFilePath()
		{
			// As ToRelativeDirectoryPath, without the trailing separator.
			Path res = new Path(this);

			IPathPolicy policy = res.Policy ?? PathPolicy.Current;

			if (policy.DirectorySeparators != null)
			{
				for (int i = 0; i < policy.DirectorySeparators.Count; i++)
				{
					if (policy.DirectorySeparators[i] == System.IO.Path.AltDirectorySeparatorChar)
						continue;

					res.m_relation = res.m_relation.Replace(policy.DirectorySeparators[i], System.IO.Path.AltDirectorySeparatorChar);
				}
			}

			return res.ToString();
		}

		public string ToSystemDirectoryPath()
		{
			// No normalization; relation separators become the platform DirectorySeparatorChar and
			// one is appended when the relation is not blank, leaving the root as stored.
			Path res = new Path(this);

			IPathPolicy currentPolicy = res.Policy ?? PathPolicy.Current;

			if (currentPolicy.DirectorySeparators != null)
			{
				for (int i = 0; i < currentPolicy.DirectorySeparators.Count; i++)
				{
					if (currentPolicy.DirectorySeparators[i] == System.IO.Path.DirectorySeparatorChar)
						continue;

					res.m_relation = res.m_relation.Replace(currentPolicy.DirectorySeparators[i], System.IO.Path.DirectorySeparatorChar);
				}
			}

			return res.ToString() + (string.IsNullOrWhiteSpace(res.m_relation) ? string.Empty : new string(System.IO.Path.DirectorySeparatorChar, 1));
		}

		public string ToSystemFilePath()
		{
			// As ToSystemDirectoryPath, without the trailing separator.
			Path res = new Path(this);

			IPathPolicy currentPolicy = res.Policy ?? PathPolicy.Current;

			if (currentPolicy.DirectorySeparators != null)
			{
				for (int i = 0; i < currentPolicy.DirectorySeparators.Count; i++)
				{
					if (currentPolicy.DirectorySeparators[i] == System.IO.Path.DirectorySeparatorChar)
						continue;

					res.m_relation = res.m_relation.Replace(currentPolicy.DirectorySeparators[i], System.IO.Path.DirectorySeparatorChar);
				}
			}

			return res.ToString();
		}

		protected IPathPolicy AnyPolicy(Path merge)
		{
			// This path's policy is preferred, then merge's.
			return AnyPolicy(this, merge);
		}

		/// <summary>
		/// 指定したPathAとPathBのPolicyを探知し無い場合は標準を返します。
		/// </summary>
		/// <param name="pathA"></param>
		/// <param name="pathB"></param>
		/// <returns></returns>
		protected static IPathPolicy AnyPolicy(Path pathA, Path pathB)
		{
			// The first non-null policy wins; a second non-null policy that is a different object
			// throws whatever its settings, and PathPolicy.Current is used when neither path has
			// one. Unlike MergePolicy, nothing is stored on either path.
			IPathPolicy resPolicy = null;
			if (pathA != null)
				resPolicy = pathA.Policy;
			if (pathB != null)
			{
				if (resPolicy == null)
					resPolicy = pathB.Policy;
				else if (pathB.Policy != null && !object.ReferenceEquals(resPolicy, pathB.Policy))
					throw new PolicyConflictException(pathA, pathB);
			}

			if (resPolicy == null)
				resPolicy = PathPolicy.Current;

			return resPolicy;
		}

		/// <summary>
		/// パスの最後の要素名を返します。
		/// </summary>
		/// <param name="path"></param>
		/// <param name="policy"></param>
		/// <returns></returns>
		private static string GetLastElementName(string path, IPathPolicy policy)
		{
			// Takes the text after the last separator of any kind, or the whole text when none is
			// present or the policy defines none; a trailing separator yields an empty name, so
			// "a/b/" gives "" and "a/b.txt" gives "b.txt".
			if (policy == null)
				policy = PathPolicy.Current;

			if (string.IsNullOrWhiteSpace(path))
				return string.Empty;

			if(policy.DirectorySeparators == null || policy.DirectorySeparators.Count <= 0)
				return path;

			char[] sep = new char[policy.DirectorySeparators.Count];
			policy.DirectorySeparators.CopyTo(sep, 0);
			int dirIndex = path.LastIndexOfAny(sep);
			if (dirIndex < 0)
				return path;

			return path.Substring(dirIndex + 1);
		}

		/// <summary>
		/// パスの最後の要素名から拡張子を返します。
		/// </summary>
		/// <param name="path"></param>
		/// <param name="policy"></param>
		/// <param name="multiMatch"></param>
		/// <returns></returns>
		private static string GetExtentionName(string path, IPathPolicy policy, bool multiMatch)
		{
			// Works on the trimmed last element only, and a name equal to the policy's current or
			// parent directory name never has an extension.
			if (policy == null)
				policy = PathPolicy.Current;

			if (string.IsNullOrWhiteSpace(path) 
				|| policy.ExtentionSeparators == null 
				|| policy.ExtentionSeparators.Count <= 0)
				return string.Empty;


			StringComparison comparison = StringComparison.Ordinal;
			RegexOptions regOpt = RegexOptions.None;
			if (policy.IsIgnoreCase ?? PathPolicy.Default.IsIgnoreCase.Value)
			{
				comparison = StringComparison.OrdinalIgnoreCase;
				regOpt = RegexOptions.IgnoreCase;
			}


			// Extension and directory separators are escaped for use inside regex character
			// classes; the directory set may stay empty.
			string regextExtSep = string.Empty;
			foreach (char s in policy.ExtentionSeparators)
			{
				regextExtSep += "\\" + s;
			}

			string regexSep = string.Empty;
			if (policy.DirectorySeparators != null)
			{
				foreach (char s in policy.DirectorySeparators)
				{
					regexSep += "\\" + s;
				}
			}

			string name = GetLastElementName(path, policy).Trim();

			//いずれかの相対ディレクトリ名と一致したら（.や..）拡張子はない。
			if (policy.RelativeParentDirectoryName != null
				&& !string.IsNullOrEmpty(policy.RelativeParentDirectoryName)
				&& name.Equals(policy.RelativeParentDirectoryName, comparison))
				return string.Empty;

			if (policy.RelativeCurrentDirectoryName != null
				&& !string.IsNullOrEmpty(policy.RelativeCurrentDirectoryName)
				&& name.Equals(policy.RelativeCurrentDirectoryName, comparison))
				return string.Empty;


			//multiMatchがfalseなら「template.txt.sample」は「.sample」が返る
			//multiMatchがtrueなら「template.txt.sample」は「.txt.sample」が返る
			string extPattern = string.Format(@"([{0}]{2}[^{0}{1}]*){2}$", regextExtSep, regexSep,multiMatch?"+":string.Empty);

			// In single mode the pattern takes one extension separator and the non-separator text
			// after it up to the end, so "name." yields "." and a name without an extension
			// separator yields "". In multi mode the leftmost run of such parts reaching the end
			// is matched.
			return new Regex(extPattern,regOpt).Match(name).Value;
		}

		private static string GetExtentionName(string path, IPathPolicy policy)
		{
			if (policy == null)
				policy = PathPolicy.Current;

			// The policy's IsMultiExtention, or PathPolicy.Default's when unset, chooses between
			// the two modes.
			return GetExtentionName(path, policy, policy.IsMultiExtention ?? PathPolicy.Default.IsMultiExtention.Value);
		}

		/// <summary>
		/// 指定したパスをパースし親フォルダ文字列、間の区切り文字、末尾にある文字を分割して返します。
		/// パス文字列がディレクトリ区切り文字を一つも持っていない場合は、親と末尾の文字すべてに渡された文字列がセットされ間に
		/// 区切り文字はありません。
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="sep"></param>
		/// <param name="name"></param>
		/// <param name="path"></param>
		/// <param name="policy"></param>
		private static void GetDirectoryParsedStrings(out string parent, out string sep, out string name, string path, IPathPolicy policy)
		{
			// Blank input yields three empty strings.
			if (string.IsNullOrWhiteSpace(path))
			{
				parent = sep = name = string.Empty;
				return;
			}

			if (policy == null)
				policy = PathPolicy.Current;


			// With no separators all three start empty, and the check at the end then sets parent
			// and name to the whole path.
			if (policy.DirectorySeparators == null || policy.DirectorySeparators.Count <= 0)
			{
				parent = sep = name = string.Empty;
			}
			else
			{
				RegexOptions regexOpt = RegexOptions.None;
				if (policy.IsIgnoreCase ?? PathPolicy.Default.IsIgnoreCase.Value)
				{
					regexOpt = RegexOptions.IgnoreCase;
				}

				string sepSet = string.Empty;
				foreach (char s in policy.DirectorySeparators)
				{
					sepSet += "\\" + s;
				}

				// parent is lazy, so it stops before the last separator run; sep takes that whole
				// run and name the trailing non-separator text. "a//b" gives "a", "//", "b";
				// "a/b/" gives "a/b", "/", "".
				Match match = new Regex(string.Format(@"(?<parent>.*?)(?<sep>[{0}]*)(?<name>[^{0}]*)$", sepSet), regexOpt).Match(path);
				parent = match.Groups["parent"].Value;
				sep = match.Groups["sep"].Value;
				name = match.Groups["name"].Value;
			}


			// No separator was found, as in "name": the whole path is handed back as both parent
			// and name, so callers test sep before trusting parent.
			if (string.IsNullOrWhiteSpace(sep))
			{
				parent = name = path;
			}
		}


		/// <summary>
		/// Rebuilds a relation element by element. Returns src unchanged when the policy has no
		/// separators or defines neither relative directory name.
		/// </summary>
		private static string GetNormalizedRelation(string src, IPathPolicy policy, TargetOption separatorNormalizeTarget, int separatorNormalizeIndex)
		{
			if (policy == null)
				policy = PathPolicy.Current;

			if (policy.DirectorySeparators == null || policy.DirectorySeparators.Count <= 0)
				return src;
			// An out-of-range index switches separator replacement off instead of falling back to
			// the first separator, so RelativeNormalize() with -1 keeps the written separators.
			if (separatorNormalizeIndex < 0 || policy.DirectorySeparators.Count <= separatorNormalizeIndex)
			{
				separatorNormalizeTarget = TargetOption.None;
			}
			string sep = null;
			if ((separatorNormalizeTarget & TargetOption.Relation) == TargetOption.Relation)
			{
				sep = new string(policy.DirectorySeparators[separatorNormalizeIndex], 1);
			}

			// Blank relative directory names are treated as not set.
			string currentStr = string.IsNullOrWhiteSpace(policy.RelativeCurrentDirectoryName) ? null :policy.RelativeCurrentDirectoryName ;
			string parentStr = string.IsNullOrWhiteSpace(policy.RelativeParentDirectoryName) ? null : policy.RelativeParentDirectoryName;

			if (currentStr == null && parentStr == null)
				return src;


			StringComparison comparison = StringComparison.Ordinal;
			RegexOptions regOpt = RegexOptions.None;
			if (policy.IsIgnoreCase ?? PathPolicy.Default.IsIgnoreCase.Value)
			{
				comparison = StringComparison.OrdinalIgnoreCase;
				regOpt = RegexOptions.IgnoreCase;
			}


			string sepSet = string.Empty;
			foreach (char s in policy.DirectorySeparators)
			{
				sepSet += "\\" + s;
			}
			string srcRegexPattern = string.Format(@"(?<sep>[{0}\s]*)(?<element>[^{0}]+)", sepSet);
			List<string> resultElements = new List<string>();


			Regex rgx = new Regex(srcRegexPattern, regOpt);
			foreach (Match m in rgx.Matches(src))
			{
				string m_sep = m.Groups["sep"].Value.Trim();
				string m_element = m.Groups["element"].Value.Trim();

				// Blank elements and current-directory elements are dropped entirely, separator
				// included.
				if (string.IsNullOrWhiteSpace(m_element) || string.Equals(currentStr, m_element, comparison))
					continue;

				// A parent-directory element removes the last kept element; at the start, with
				// nothing kept, it is simply discarded.
				if (string.Equals(parentStr, m_element, comparison))
				{
					if (0 < resultElements.Count)
						resultElements.RemoveAt(resultElements.Count - 1);
				}
				else
				{
					// Every separator is replaced by the chosen separator when one was requested.
					// Otherwise a single separator is kept as written and a run by its own first
					// character.
					if (sep != null)
						m_sep = sep;
					else if (1 < m_sep.Length)
						m_sep = m_sep.Substring(0, 1);

					// The first kept element gets no separator, which removes a leading one; later
					// elements keep theirs.
					resultElements.Add((resultElements.Count <= 0 ? string.Empty : m_sep) + m_element);
				}
			}

			string normaledResult = string.Join(string.Empty, resultElements);
			if (string.IsNullOrWhiteSpace(normaledResult))
				normaledResult = string.Empty;

			return normaledResult;
		}

		/// <summary>
		/// Splits src into root and relation for the constructors: it removes the policy's
		/// InvalidChars, separates root from path with the policy's root regex, cleans the root's
		/// whitespace, then rebuilds the path element by element. root and path arrive as empty
		/// strings and keep that value unless set here.
		/// </summary>
		private static void GetRootParsedStrings(ref string root, ref string path, string src, IPathPolicy policy)
		{
			if (policy == null)
				policy = PathPolicy.Current;

			StringComparison comparison = StringComparison.Ordinal;
			RegexOptions regexOpt = RegexOptions.None;
			if (policy.IsIgnoreCase ?? PathPolicy.Default.IsIgnoreCase.Value)
			{
				comparison = StringComparison.OrdinalIgnoreCase;
				regexOpt = RegexOptions.IgnoreCase;
			}

			if (string.IsNullOrWhiteSpace(src))
				src = string.Empty;
			else if (policy.InvalidChars != null)
			{
				foreach (char s in policy.InvalidChars)
				{
					src = src.Replace(new string(s, 1), string.Empty);
				}
			}

			string pathExp;
			string rootExp = null;
			// All three root settings must be present; otherwise the whole trimmed input becomes
			// the relation and the root stays as passed in.
			if (!string.IsNullOrWhiteSpace(policy.RootParsePattern)
				&& !string.IsNullOrWhiteSpace(policy.RootParsePatternRootGroupName)
				&& !string.IsNullOrWhiteSpace(policy.RootParsePatternPathGroupName))
			{
				// Any exception raised while building or running the regex is wrapped in
				// RootParseException together with the cleaned input.
				try
				{
					Regex rgx = new Regex(policy.RootParsePattern, regexOpt);

					Match match = rgx.Match(src);

					// A non-matching input leaves both groups empty. The root is trimmed but the
					// path part is not, because the element pass below trims each element.
					rootExp = match.Groups[policy.RootParsePatternRootGroupName].Value.Trim();
					pathExp = match.Groups[policy.RootParsePatternPathGroupName].Value;
				}
				catch (System.Exception ex)
				{
					throw new RootParseException(policy, src, ex);
				}
			}
			else
			{
				path = src.Trim();
				return;
			}
			path = pathExp;

			if (string.IsNullOrWhiteSpace(rootExp))
				root = string.Empty;
			else
				root = rootExp;

			if (policy.IsRemoveWhitespaceFromRoot ?? PathPolicy.Default.IsRemoveWhitespaceFromRoot.Value)
			{
				// Split(null) splits on whitespace, so joining the pieces removes every whitespace
				// character inside the root.
				root = string.Join(string.Empty, root.Split(null));
			}

			char[] extSepArray = null;
			List<string> relativeStrings = null;
			// Trailing extension separators are removed from each element only when the policy
			// asks for it and defines such separators. relativeStrings holds the relative
			// directory names, longest first, so a longer name is tried before a shorter one that
			// may be its prefix.
			bool isDelTrail = (policy.IsRemoveTrailExtentionSeparator ?? PathPolicy.Default.IsRemoveTrailExtentionSeparator.Value)
				&& policy.ExtentionSeparators != null && 0 < policy.ExtentionSeparators.Count;
			if (isDelTrail)
			{
				extSepArray = new char[policy.ExtentionSeparators.Count];
				policy.ExtentionSeparators.CopyTo(extSepArray, 0);
				relativeStrings = new List<string>(2);
				if (policy.RelativeParentDirectoryName != null && !string.IsNullOrEmpty(policy.RelativeParentDirectoryName))
					relativeStrings.Add(policy.RelativeParentDirectoryName);
				if (policy.RelativeCurrentDirectoryName != null && !string.IsNullOrEmpty(policy.RelativeCurrentDirectoryName))
					relativeStrings.Add(policy.RelativeCurrentDirectoryName);

				if (1 < relativeStrings.Count && relativeStrings[0].Length < relativeStrings[1].Length)
					relativeStrings.Reverse();

			}

			// An empty path part ends here; the root has already been set.
			if (string.IsNullOrEmpty(path))
			{
				path = string.Empty;
				return;
			}

			// Without directory separators the path is only trimmed; element cleanup, including
			// trailing extension separator removal, is skipped.
			if (policy.DirectorySeparators == null || policy.DirectorySeparators.Count <= 0)
			{
				path = path.Trim();
				return;
			}


			List<string> resElements = new List<string>();

			string sepSet = string.Empty;
			foreach (char s in policy.DirectorySeparators)
			{
				sepSet += "\\" + s;
			}
			// Each match is a run of separators or whitespace followed by non-separator text, as
			// in the other splitting methods.
			string splitPattern = string.Format(@"(?<sep>[{0}\s]*)(?<element>[^{0}]+)", sepSet);
			Regex pRgx = new Regex(splitPattern, regexOpt);

			foreach (Match m in pRgx.Matches(path))
			{
				string m_sep = m.Groups["sep"].Value.Trim();
				string m_element = m.Groups["element"].Value.Trim();

				if (isDelTrail)
				{
					string m_str = null;
					foreach (string s in relativeStrings)
					{
						// A leading relative directory name is held aside so its own characters
						// are not trimmed, then put back afterwards; with '.' as extension
						// separator and ".." as parent name, ".." stays "..".
						if (m_element.StartsWith(s, comparison))
						{
							m_str = m_element.Substring(0, s.Length);
							m_element = m_element.Substring(s.Length);
							break;
						}
					}

					// Trims while the last character is an extension separator, also removing
					// whitespace that trimming exposes: "a. ." becomes "a." after one pass and "a"
					// after the next.
					while (0 < m_element.Length && (m_element.Length - 1) <= m_element.LastIndexOfAny(extSepArray))
					{
						m_element = m_element.TrimEnd(extSepArray).TrimEnd();
					}

					if (m_str != null)
						m_element = m_str + m_element;
				}

				// Elements left blank are dropped with their separator; a separator run, already
				// stripped of whitespace, is cut to its first character, and a leading separator
				// on the first element is kept. Example: "/a//b/ " becomes "/a/b".
				if (!string.IsNullOrWhiteSpace(m_element))
				{
					if (1 < m_sep.Length)
						m_sep = m_sep.Substring(0, 1);

					resElements.Add(m_sep + m_element);
				}
			}

			// Whitespace-only results become empty.
			path = string.Join(string.Empty, resElements);
			if (string.IsNullOrWhiteSpace(path))
				path = string.Empty;
		}

		/// <summary>別のPathのPolicyをこのオブジェクトに取り込みます。Policyが異なる場合はPolicyConflictExceptionを投げます。</summary>
		/// <param name="merge"></param>
		protected void MergePolicy(Path merge)
		{
			// Adopts merge's policy when this path has none; non-null policies are compared by
			// reference, so two distinct policy objects conflict whatever their settings. A null
			// merge, or a merge without a policy, changes nothing.
			if (object.ReferenceEquals(merge, null))
				return;

			if (Policy == null)
				Policy = merge.Policy;
			else if (merge.Policy != null && !object.ReferenceEquals(Policy, merge.Policy))
				throw new PolicyConflictException(this, merge);

		}

		/// <summary>検証を省いてPathを生成します。</summary>
		/// <param name="root"></param>
		/// <param name="relation"></param>
		/// <param name="policy"></param>
		/// <returns></returns>
		private static Path UnsafeInitialized(string root, string relation, IPathPolicy policy)
		{
			// Skips parsing and takes the strings as given, only turning blank ones into empty.
			// With no policy and both parts empty it returns the shared Path.Empty instance, so
			// getters such as Name or Relation can hand that shared object to their caller.
			if (string.IsNullOrWhiteSpace(root))
				root = string.Empty;

			if (string.IsNullOrWhiteSpace(relation))
				relation = string.Empty;

			if (policy == null && root == string.Empty && relation == string.Empty)
				return Path.Empty;

			Path res = new Path();

			res.m_relation = relation;
			res.m_root = root;
			res.Policy = policy;

			return res;
		}
	}
}
