/*
 * Represents a script assembly that is built from a source file rather than loaded from a .dll.
 * The compiler is picked through CodeDom from the file's extension, and the build runs in memory
 * with the comma-separated reference list. The resulting Assembly goes to the inherited Initialize
 * together with any serialized instance state. SerializeInformation holds what is needed to reopen
 * an entry, and its Load routes back through From, which compiles at once only when
 * AutoCompileOnOpenDialog is set. Rebuild later recompiles the same CodePath and re-initializes
 * with the current objects' state.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Reflection;

namespace UVTexIxveren.Scripting
{
	/// <summary>
	/// スクリプトを定義するアセンブリを表す(コンパイルを許可する)。
	/// </summary>
	[TypeConverter(typeof(PropertyCustomTypeConverter))]
	public class CompiledAssembly : LoadedAssembly
	{
		#region static

		#region シリアライズ管理クラス
		/// <summary>
		/// シリアライズした情報から再構成するためのクラスライブラリ
		/// </summary>
		[Serializable]
		public class SerializeInformation : LoadedAssembly.SerializeInformation
		{
			public static readonly string ReferencedAssembliesDefault;
			public bool AutoCompileOnOpenDialog;
			public string ReferencedAssemblies;

			#region 構成代物

			/// <summary>
			/// Reads the shared default reference list once from the DefaultValue attribute on
			/// ReferencedAssemblies, so that attribute is its single source. If the property is
			/// renamed or loses the attribute, type initialization fails.
			/// </summary>
			static SerializeInformation()
			{
				ReferencedAssembliesDefault = typeof(CompiledAssembly)
						.GetProperty("ReferencedAssemblies")
						.GetPrimaryAttribute<DefaultValueAttribute>().Value.ToString();
			}
			public SerializeInformation()
			{
				AutoCompileOnOpenDialog = false;
				ReferencedAssemblies = ReferencedAssembliesDefault;
			}
			public SerializeInformation(string path)
				: base(path)
			{
				AutoCompileOnOpenDialog = false;
				ReferencedAssemblies = ReferencedAssembliesDefault;
			}
			/// <summary>
			/// Copies the live settings, while a null src keeps the same defaults as the other
			/// constructors.
			/// </summary>
			public SerializeInformation(CompiledAssembly src)
				: base(src)
			{
				AutoCompileOnOpenDialog = false;
				ReferencedAssemblies = ReferencedAssembliesDefault;
				if (src != null)
				{
					AutoCompileOnOpenDialog = src.AutoCompileOnOpenDialog;
					ReferencedAssemblies = src.ReferencedAssemblies;
				}
			}
			/// <summary>
			/// CompiledAssembly.From(this)と等価です。
			/// </summary>
			public override LoadedAssembly Load()
			{
				return From(this);
			}

			#endregion
		}
		#endregion

		/// <summary>
		/// 拡張子が.dllの場合はLoadedAssembly.From(info)と等価で、それ以外はコードファイルとして読み込みます。
		/// </summary>
		public static LoadedAssembly From(SerializeInformation info)
		{
			if ((info == null) || (info.FilePath == null))
			{
				throw new FileNotFoundException("file is null");
			}

			string ExtendName = Path.GetExtension(info.FilePath);
			// A .dll extension, matched case-insensitively, is loaded by the base class as a
			// prebuilt assembly and is not compiled.
			if (String.Equals(ExtendName, ".dll", StringComparison.OrdinalIgnoreCase))
			{
				return LoadedAssembly.From(info);
			}
			CompiledAssembly result = new CompiledAssembly();

			result.ApplyDefeultValueAttributeToProperties(false);
			// ReferencedAssemblies must be set before BuildedAssemblyFromPath runs, because the
			// compiler takes its references from ReferencedAssemblyCollection.
			result.AutoCompileOnOpenDialog = info.AutoCompileOnOpenDialog;
			result.ReferencedAssemblies = info.ReferencedAssemblies;
			result.CodePath = info.FilePath;

			Assembly assembly = null;
			string fullPath = null;
			// Without auto compile, Initialize receives a null assembly and fullPath stays null,
			// so AbsPath is null until a Rebuild succeeds.
			if (info.AutoCompileOnOpenDialog)
			{
				try
				{
					// GetFullPath can throw on a malformed path; the raw path is then used, and
					// the compile step raises the error.
					fullPath = Path.GetFullPath(info.FilePath);
				}
				catch (Exception) { fullPath = info.FilePath; }
				assembly = result.BuildedAssemblyFromPath(fullPath);
				if (assembly == null)
				{
					throw new FileNotSupportedException(info.FilePath);
				}
			}
			result.Initialize(info.FilePath, assembly, info.SerializedCollection);
			result.m_lastCompiledAbsPath = fullPath;
			return result;
		}

		/// <summary>
		/// pathのパス情報をビルドを行ってインスタンスを返却します。
		/// </summary>
		public static LoadedAssembly From(string path)
		{
			return From(new SerializeInformation(path));
		}

		#region 判定
		/// <summary>
		/// パスからコンパイラが存在するかに応じて実行可能を調べます。
		/// </summary>
		/// <param name="filePath">対象のパスを指定</param>
		/// <returns>trueで実行可能、falseで実行不可</returns>
		public static bool IsSupportedFilePath(string filePath)
		{
			using (CodeDomProvider compiler = GetCompiler(filePath))
			{
				return (null != compiler);
			}
		}
		#endregion

		#endregion

		#region プロパティ

		[Description("読込時に自動的にコンパイルします。")]
		[DefaultValue(false)]
		[PropertyCustomTypeConverter.DisplayName("自動コンパイル")]
		public bool AutoCompileOnOpenDialog { get; set; }

		/// <summary>
		/// 最後にコンパイルしたコードファイルの絶対パス。
		/// </summary>
		[Browsable(false)]
		public override string AbsPath
		{
			get
			{
				return m_lastCompiledAbsPath;
			}
		}

		/// <summary>
		/// コンパイルするスクリプトファイル
		/// </summary>
		[Description("コンパイルするスクリプトファイル")]
		[PropertyCustomTypeConverter.DisplayName("FilePath")]
		[Editor(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(UITypeEditor))]
		[ReadOnly(false)]
		public string CodePath { get; set; }
		/// <summary>
		/// 読込パス(非表示): the code file, also before the first compile
		/// </summary>
		[Browsable(false)]
		public override string LoadPath
		{
			get
			{
				return base.LoadPath ?? CodePath;
			}
		}

		private string m_referencedAssemblies;
		private string m_lastCompiledAbsPath;

		/// <summary>
		/// アセンブリ内で参照するアセンブリ
		/// </summary>
		[Description("DLL参照リストを指定します。\"mscorlib.dll,System.dll\"のように参照するdllをカンマで区切ってリスト設定してください。")]
		[DefaultValue(@"mscorlib.dll,System.dll,../UVTexIxveren.dll,lib/OpenTK.dll,lib/DotNetEx.dll,lib/UVTexIxveren.Scripting.dll")]
		[PropertyCustomTypeConverter.DisplayName("参照するDLL")]
		public string ReferencedAssemblies
		{
			get
			{
				return m_referencedAssemblies;
			}
			// Normalizes the list as follows. Invalid path characters other than the comma are
			// stripped, and entries are split on commas and trimmed. Empty and repeated entries
			// are dropped, keeping first-seen order. Example: " System.dll,,mscorlib.dll,
			// System.dll" is stored as "System.dll,mscorlib.dll".
			set
			{
				if (value != null)
				{
					char[] invalidChars = Path.GetInvalidPathChars();
					foreach (var item in invalidChars)
					{
						if (item != ',')// カンマ以外の禁止文字は除去する。
						{
							value = value.Replace(new String(item, 1), String.Empty);
						}
					}
					string[] referencedAssemblies = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
					List<string> references = new List<string>(referencedAssemblies.Length);
					string trimed;
					foreach (var item in referencedAssemblies)
					{
						trimed = item.Trim();
						if ((0 < trimed.Length) && !references.Contains(trimed))
						{
							references.Add(trimed);
						}
					}
					m_referencedAssemblies = string.Join(",", references);
				}
				else
				{
					m_referencedAssemblies = null;
				}
			}
		}
		[Browsable(false)]
		public string[] ReferencedAssemblyCollection
		{
			get
			{
				// A null list yields an empty array. An empty stored string splits into a single
				// empty entry.
				if (m_referencedAssemblies == null) { return new string[0]; }
				else { return m_referencedAssemblies.Split(','); }
			}
		}

		/// <summary>
		/// 現在の状態をLoadedAssembly.SerializeInformationで表現します。
		/// </summary>
		[Browsable(false)]
		public override LoadedAssembly.SerializeInformation SerializeInfo
		{
			get
			{
				return new SerializeInformation(this);
			}
		}

		#endregion

		#region メゾット

		/// <summary>
		/// コードからコンパイルし直して古いコンパイルにより生成されたインスタンス群を再生成
		/// </summary>
		/// <remarks>失敗すると全インスタンス情報保持状態のまま保持していたコンパイルした結果を保持する</remarks>
		public bool Rebuild()
		{
			// If GetFullPath throws, for example on a null CodePath, the raw value is used.
			// BuildedAssemblyFromPath then raises FileNotSupportedException for a null path.
			string prevFullPath = null;
			try
			{
				prevFullPath = Path.GetFullPath(this.CodePath);
			}
			catch (Exception) { prevFullPath = this.CodePath; }

			var assembly = BuildedAssemblyFromPath(prevFullPath);
			if (assembly == null)
			{
				return false;
			}

			// The current objects are serialized before Initialize replaces them, so their state
			// carries into the instances of the new build. A compile exception never reaches this
			// line, so the previous assembly and objects stay in place.
			Initialize(this.CodePath, assembly, this.ObjectsToSerializedByteArray());
			m_lastCompiledAbsPath = prevFullPath;
			return true;
		}
		#endregion

		#region 補助メゾット

		protected Assembly BuildedAssemblyFromPath(string filePath)
		{
			CodeDomProvider compiler = GetCompiler(filePath);
			if (compiler == null)
			{
				throw new FileNotSupportedException(filePath);
			}

			// The process-wide current directory is switched to the code file's folder for the
			// compile, so relative paths resolve from there. The finally block restores it and
			// disposes the provider whether or not compilation throws.
			string currentPath = Directory.GetCurrentDirectory();
			try
			{
				try
				{
					Directory.SetCurrentDirectory(Path.GetDirectoryName(filePath));
				}
				catch (Exception exception)
				{
					throw new FileNotFoundException(filePath, exception);
				}

				CompilerResults results = null;

				// 指定のコンパイラ情報を取得してコンパイル
				CompilerParameters compileParameters = new CompilerParameters();

				compileParameters.GenerateInMemory = true;
				foreach (var item in ReferencedAssemblyCollection)
				{
					compileParameters.ReferencedAssemblies.Add(item);
				}

				try
				{
					results = compiler.CompileAssemblyFromFile(compileParameters, filePath);
				}
				catch (Exception exception)
				{
					// If CompileAssemblyFromFile itself throws, results is still null, so the
					// exception carries no CompilerResults.
					throw new CompileException("コンパイルに失敗", exception, results);
				}
				// A nonzero native return code counts as failure, and the CompilerResults with its
				// error list travel inside the exception.
				if (results.NativeCompilerReturnValue != 0)
				{
					throw new CompileException(
						string.Format("コンパイルに失敗({0})", results.NativeCompilerReturnValue),
						null,
						results);
				}

				// 生成されたアセンブリを取得
				try
				{
					return results.CompiledAssembly;
				}
				catch (Exception exception)
				{
					throw new CompileException("プラグインのロードに失敗", exception, results);
				}
			}
			finally
			{
				Directory.SetCurrentDirectory(currentPath);
				compiler.Dispose();
			}
		}
		
		/// <summary>
		/// filePathの拡張子から適切なコンパイラインスタンスを返却する。
		/// </summary>
		protected static CodeDomProvider GetCompiler(string filePath)
		{
			// Returns null for a null path, for an extension with no configured language, or for a
			// language with no provider. The caller owns any returned provider and must dispose
			// it.
			if (filePath == null) { return null; }

			// 拡張子から言語を取得してコンパイラを生成
			string extendedName = Path.GetExtension(filePath);
			CodeDomProvider compiler = null;
			string language = null;
			if (CodeDomProvider.IsDefinedExtension(extendedName))
			{
				language = CodeDomProvider.GetLanguageFromExtension(extendedName);
			}
			if((language != null) && (CodeDomProvider.IsDefinedLanguage(language)))
			{
				compiler = CodeDomProvider.CreateProvider(language);
			}
			return compiler;
		}
		#endregion
	}
}
