/*
 * Keeps a set of loaded script assemblies, keyed by their absolute location, and exposes them as
 * one flat, indexed list of editable script objects. Assemblies come in by path through
 * AddAssembly. They can also be rebuilt from saved SerializeInformation records, passed in
 * directly or as a Base64 string of a binary-formatted array. Load failures are reported in
 * message boxes and skipped. ToSerializedString produces the string that the string constructor
 * reads back. Public members lock on the set, and EditTargets, DisplayNames and EditTarget share
 * one ordering, so an index from one selects the same item in the others.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace UVTexIxveren.Scripting
{
	/// <summary>
	/// コンパイルされたアセンブリコレクション
	/// </summary>
	public class AssemblyCollection : IDisposable
	{
		#region Inner

		/// <summary>
		/// シリアライズ情報の型のみを許可するバインダ
		/// </summary>
		private sealed class SerializeInformationBinder : System.Runtime.Serialization.SerializationBinder
		{
			/// <summary>
			/// 許可する型
			/// </summary>
			private static readonly Type[] s_allowedTypes = new Type[]
			{
				typeof(LoadedAssembly.SerializeInformation),
				typeof(LoadedAssembly.SerializeInformation[]),
				typeof(CompiledAssembly.SerializeInformation),
				typeof(string),
				typeof(byte[]),
				typeof(byte[][]),
			};

			/// <summary>
			/// 型を解決する
			/// </summary>
			/// <param name="assemblyName">アセンブリ名</param>
			/// <param name="typeName">型名</param>
			/// <returns>許可された型</returns>
			public override Type BindToType(string assemblyName, string typeName)
			{
				// Only the type name is matched, by exact ordinal comparison with FullName; the
				// assembly name from the stream plays no part.
				foreach (Type type in s_allowedTypes)
				{
					if (string.Equals(type.FullName, typeName, StringComparison.Ordinal))
					{
						return type;
					}
				}
				throw new System.Runtime.Serialization.SerializationException(typeName);
			}
		}

		#endregion Inner

		#region Field

		/// <summary>
		/// アセンブリ
		/// </summary>
		private readonly SortedSet<LoadedAssembly> m_assemblies;

		/// <summary>
		/// 設定
		/// </summary>
		private readonly IBakeTextureConfig m_config;

		#endregion Field

		#region Property

		/// <summary>
		/// 表示名コレクションを得る
		/// </summary>
		public string[] DisplayNames
		{
			// Builds a fresh EditTargets array, so entry i names the same item that EditTarget(i)
			// returns.
			get { return GetDisplayNames(this.EditTargets); }
		}

		/// <summary>
		/// 編集対象IScriptObjectコレクション
		/// </summary>
		public IScriptObject[] EditTargets
		{
			get
			{
				lock (m_assemblies)
				{
					List<IScriptObject> ret = new List<IScriptObject>();
					foreach (LoadedAssembly assm in m_assemblies)
					{
						if (assm == null)
						{
							continue;
						}
						ReadOnlyCollection<ScriptMain> objs = assm.Objects;
						// An assembly with no script objects is listed as itself; otherwise each
						// of its objects gets a new ScriptObject wrapper and the assembly itself
						// is not listed. For example, A with no objects and B with two give [A, B
						// obj0, B obj1].
						if (objs.Count <= 0)
						{
							ret.Add(assm);
							continue;
						}
						foreach (ScriptMain obj in objs)
						{
							ret.Add(new ScriptObject(assm, obj, m_config));
						}
					}
					return ret.ToArray();
				}
			}
		}

		#endregion Property

		#region Constructor

		/// <summary>
		/// 設定を指定して初期化する
		/// </summary>
		/// <param name="config">設定</param>
		public AssemblyCollection(IBakeTextureConfig config)
		{
			m_config = config;
			// The comparer orders and deduplicates by AbsPath ignoring case, so adding a second
			// assembly whose location matches one already held leaves the set unchanged.
			m_assemblies = new SortedSet<LoadedAssembly>(new LoadedAssembly.FilePathComparer());
		}

		/// <summary>
		/// コンパイルされたアセンブリ情報を指定して初期化する
		/// </summary>
		/// <param name="config">設定</param>
		/// <param name="src">コンパイルされたアセンブリ情報</param>
		/// <seealso cref="AssemblyCollection(IBakeTextureConfig)" />
		public AssemblyCollection(IBakeTextureConfig config, IEnumerable<LoadedAssembly.SerializeInformation> src)
			: this(config)
		{
			// A null sequence gives an empty collection; null records are skipped.
			if (src != null)
			{
				foreach (LoadedAssembly.SerializeInformation info in src)
				{
					if (info == null)
					{
						continue;
					}
					LoadedAssembly assembly = null;
					// Only Scripting.Exception and its subclasses are caught, such as the
					// LoadException thrown on a failed load; any other exception from Load escapes
					// the constructor.
					try
					{
						assembly = info.Load();
					}
					catch (Scripting.Exception)
					{
						assembly = null;
					}
					if (assembly == null)
					{
						System.Windows.Forms.MessageBox.Show("{0}のロードまたはコンパイルに失敗しました。".Replace("{0}", info.FilePath));
						continue;
					}
					// Warns when fewer objects were rebuilt than byte arrays were saved; for
					// example, 5 saved and 3 rebuilt reports 2. The assembly is still added.
					if (info.SerializedCollection != null
						&& info.SerializedCollection.Length > assembly.Objects.Count)
					{
						System.Text.StringBuilder msg = new System.Text.StringBuilder();
						msg.AppendLine(info.FilePath);
						msg.AppendLine("{0}個のロードできない型がありました。".Replace("{0}", (info.SerializedCollection.Length - assembly.Objects.Count).ToString()));
						System.Windows.Forms.MessageBox.Show(msg.ToString());
					}
					m_assemblies.Add(assembly);
				}
			}
		}

		/// <summary>
		/// シリアライズされた文字列を指定して初期化する
		/// </summary>
		/// <param name="config">設定</param>
		/// <param name="serialized">シリアライズされた文字列</param>
		public AssemblyCollection(IBakeTextureConfig config, string serialized)
			: this(config)
		{
			// Null or empty input gives an empty collection.
			if (string.IsNullOrEmpty(serialized))
			{
				return;
			}
			MemoryStream stream = new MemoryStream();
			LoadedAssembly.SerializeInformation[] serialized_informations = null;
			// Any failure here leaves the collection empty rather than throwing: bad Base64, a
			// type the binder refuses, or a root object that is not a SerializeInformation array,
			// since the as cast then yields null.
			try
			{
				byte[] bytes = Convert.FromBase64String(serialized);
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				formatter.Binder = new SerializeInformationBinder();
				stream.Write(bytes, 0, bytes.Length);
				stream.Position = 0;
				serialized_informations =
				   formatter.Deserialize(stream) as LoadedAssembly.SerializeInformation[];
			}
			catch (System.Exception)
			{
				serialized_informations = null;
			}
			finally
			{
				stream.Dispose();
				stream = null;
			}
			if (serialized_informations == null)
			{
				return;
			}
			// Each record is handled as in the sequence constructor: failed loads are reported and
			// skipped, and a shortfall of rebuilt objects is reported.
			foreach (LoadedAssembly.SerializeInformation info in serialized_informations)
			{
				if (info == null)
				{
					continue;
				}
				LoadedAssembly assembly = null;
				try
				{
					assembly = info.Load();
				}
				catch (Scripting.Exception)
				{
					assembly = null;
				}
				if (assembly == null)
				{
					System.Windows.Forms.MessageBox.Show("{0}のロードまたはコンパイルに失敗しました。".Replace("{0}", info.FilePath));
					continue;
				}
				if (info.SerializedCollection != null
					&& info.SerializedCollection.Length > assembly.Objects.Count)
				{
					System.Text.StringBuilder msg = new System.Text.StringBuilder();
					msg.AppendLine(info.FilePath);
					msg.AppendLine("{0}個のロードできない型がありました。".Replace("{0}", (info.SerializedCollection.Length - assembly.Objects.Count).ToString()));
					System.Windows.Forms.MessageBox.Show(msg.ToString());
				}
				m_assemblies.Add(assembly);
			}
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~AssemblyCollection()
		{
			// Runs the same cleanup as Dispose, disposing every held assembly.
			this.Dispose(false);
		}

		#endregion Constructor

		#region Method

		/// <summary>
		/// アセンブリを追加する
		/// </summary>
		/// <param name="path">パス</param>
		/// <returns>ロードされたアセンブリ</returns>
		/// <exception cref="FileNotFoundException" />
		/// <exception cref="ArgumentException" />
		/// <exception cref="LoadException" />
		/// <exception cref="CompileException" />
		public LoadedAssembly AddAssembly(string path)
		{
			lock (m_assemblies)
			{
				// The FileNotFoundException thrown here is the namespace's own type, not the
				// System.IO one.
				if (!System.IO.File.Exists(path))
				{
					throw new FileNotFoundException(path);
				}
				// An assembly already held under the same full path is rejected with
				// Scripting.ArgumentException. Otherwise CompiledAssembly.From builds the new
				// entry; if it throws, the exception reaches the caller and nothing is added.
				LoadedAssembly assm = this._GetAssembly(path);
				if (assm != null)
				{
					throw new ArgumentException();
				}
				else
				{
					m_assemblies.Add(assm = CompiledAssembly.From(path));
					return assm;
				}
			}
		}

		/// <summary>
		/// アセンブリを含有しているか
		/// </summary>
		/// <param name="path">パス</param>
		/// <returns>成功：true、失敗：false</returns>
		public bool Contains(string path)
		{
			lock (m_assemblies)
			{
				return _GetAssembly(path) != null;
			}
		}

		/// <summary>
		/// 破棄する
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// 編集対象IScriptObjectを得る
		/// </summary>
		/// <param name="index">インデックス</param>
		public IScriptObject EditTarget(int index)
		{
			lock (m_assemblies)
			{
				// Walks the set in the same order as EditTargets, counting one slot per
				// object-less assembly and one per script object; offset starts at -1 so the first
				// slot is 0.
				int offset = -1;
				foreach (LoadedAssembly assm in m_assemblies)
				{
					if (assm == null)
					{
						continue;
					}
					ReadOnlyCollection<ScriptMain> objs = assm.Objects;
					if (objs.Count <= 0)
					{
						if (++offset != index)
						{
							continue;
						}
						return assm;
					}
					foreach (ScriptMain obj in objs)
					{
						if (++offset == index)
						{
							return new ScriptObject(assm, obj, m_config);
						}
					}
				}
				// An index below zero or past the last slot returns null.
				return null;
			}
		}

		/// <summary>
		/// 表示名コレクションを得る
		/// </summary>
		/// <param name="src">IScriptObjectコレクション</param>
		public static string[] GetDisplayNames(IScriptObject[] src)
		{
			// A null source gives an empty array; null entries keep their position as null names
			// so indices stay aligned.
			int capacity = 0;
			if (src != null)
			{
				capacity = src.Length;
			}
			List<string> ret = new List<string>(capacity);
			if (src != null)
			{
				foreach (IScriptObject obj in src)
				{
					if (obj == null)
					{
						ret.Add(null);
					}
					else
					{
						ret.Add(obj.DisplayName);
					}
				}
			}
			return ret.ToArray();
		}

		/// <summary>
		/// アセンブリを取得する
		/// </summary>
		/// <param name="path">パス</param>
		/// <returns>コンパイルされたアセンブリ</returns>
		public LoadedAssembly GetAssembly(string path)
		{
			lock (m_assemblies)
			{
				return this._GetAssembly(path);
			}
		}

		/// <summary>
		/// アセンブリを除外する
		/// </summary>
		/// <param name="assembly">アセンブリ</param>
		/// <returns>成功：true、失敗：false</returns>
		public bool RemoveAssembly(LoadedAssembly assembly)
		{
			lock (m_assemblies)
			{
				// Matching uses the set's comparer, that is, the assembly's AbsPath; the removed
				// assembly is not disposed here.
				return m_assemblies.Remove(assembly);
			}
		}

		/// <summary>
		/// コンパイルされたアセンブリ情報を文字列に変換する
		/// </summary>
		public string ToSerializedString()
		{
			// Returns null only when ToSerializeInfoArray does; an empty collection still yields a
			// Base64 string of an empty array.
			LoadedAssembly.SerializeInformation[] infos = this.ToSerializeInfoArray();
			if (infos == null)
			{
				return null;
			}
			using (MemoryStream stream = new MemoryStream())
			{
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				formatter.Serialize(stream, infos);
				return Convert.ToBase64String(stream.ToArray());
			}
		}

		/// <summary>
		/// コンパイルされたアセンブリ情報配列を得る
		/// </summary>
		/// <returns>コンパイルされたアセンブリ情報配列</returns>
		public LoadedAssembly.SerializeInformation[] ToSerializeInfoArray()
		{
			if (m_assemblies == null)
			{
				return null;
			}
			lock (m_assemblies)
			{
				List<LoadedAssembly.SerializeInformation> ret = new List<LoadedAssembly.SerializeInformation>(m_assemblies.Count);
				// Each call builds new SerializeInformation records, so the saved bytes reflect
				// the objects' current state.
				foreach (LoadedAssembly assm in m_assemblies)
				{
					LoadedAssembly.SerializeInformation info = assm.SerializeInfo;
					if (info == null)
					{
						continue;
					}
					ret.Add(info);
				}
				return ret.ToArray();
			}
		}

		#endregion Method

		#region Method <protected>

		/// <summary>
		/// 破棄する
		/// </summary>
		/// <param name="ExplicitDispose">Disposeメソッド経由ならtrue、ファイナライザ経由ならfalse</param>
		protected virtual void Dispose(bool ExplicitDispose)
		{
			// Disposes every held assembly and empties the set whether it is called from Dispose
			// or from the finalizer.
			lock (m_assemblies)
			{
				foreach (LoadedAssembly assm in m_assemblies)
				{
					if (assm != null)
					{
						assm.Dispose();
					}
				}
				m_assemblies.Clear();
			}
		}

		#endregion Method <protected>

		#region Method <private>

		/// <summary>
		/// Callers must already hold the lock on m_assemblies. The path is normalised with
		/// Path.GetFullPath, falling back to the raw string if that throws, then compared
		/// case-insensitively with each assembly's AbsPath.
		/// </summary>
		private LoadedAssembly _GetAssembly(string path)
		{
			string comp_path = null;
			try
			{
				comp_path = Path.GetFullPath(path);
			}
			catch (System.Exception)
			{
				comp_path = path;
			}
			foreach (LoadedAssembly assm in m_assemblies)
			{
				if (assm == null)
				{
					continue;
				}
				if (string.Compare(comp_path, assm.AbsPath, StringComparison.OrdinalIgnoreCase) == 0)
				{
					return assm;
				}
			}
			return null;
		}

		#endregion Method <private>
	}
}
