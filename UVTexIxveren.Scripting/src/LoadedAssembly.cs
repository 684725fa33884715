/*
 * Wraps an assembly loaded from a file together with the ScriptMain instances built from it. It
 * also converts them to and from a SerializeInformation record that holds the load path and one
 * byte array per saved object. From(info) loads the file with Assembly.LoadFrom, then Initialize
 * has ScriptMain.Utility create the instances, seeded with the saved bytes; SerializeInfo goes the
 * other way through ObjectsToSerializedByteArray. FilePathComparer orders instances by assembly
 * location, which AssemblyCollection uses as its key. Dispose releases the script objects but
 * keeps the assembly reference.
 */
using System;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace UVTexIxveren.Scripting
{
	/// <summary>
	/// コンパイル済アセンブリ
	/// </summary>
	[TypeConverter(typeof(PropertyCustomTypeConverter))]
	public class LoadedAssembly : IScriptObject, IDisposable
	{
		#region Inner

		/// <summary>
		/// シリアライズ情報
		/// </summary>
		[Serializable]
		public class SerializeInformation
		{
			/// <summary>
			/// ファイルパス
			/// </summary>
			public string FilePath;

			/// <summary>
			/// シリアライズされたコレクション
			/// </summary>
			public byte[][] SerializedCollection;

			#region Constructor

			/// <summary>
			/// 初期化
			/// </summary>
			public SerializeInformation()
			{ }

			/// <summary>
			/// ファイルパスを指定して初期化
			/// </summary>
			/// <param name="FilePath">ファイルパス</param>
			public SerializeInformation(string FilePath)
			{
				this.FilePath = FilePath;
			}

			/// <summary>
			/// アセンブリを指定して初期化
			/// </summary>
			/// <param name="src">アセンブリ</param>
			public SerializeInformation(LoadedAssembly src)
			{
				if (src != null)
				{
					// Captures the current state of the source's objects; a null source leaves
					// both fields null.
					this.FilePath = src.LoadPath;
					this.SerializedCollection = src.ObjectsToSerializedByteArray();
				}
			}

			#endregion Constructor

			#region Method <public>

			/// <summary>
			/// ロードする
			/// </summary>
			/// <returns>ロードされたアセンブリ</returns>
			/// <exception cref="LoadException">ロード中の例外</exception>
			public virtual LoadedAssembly Load()
			{
				return LoadedAssembly.From(this);
			}

			#endregion Method <public>
		}

		/// <summary>
		/// ファイルパス比較演算
		/// </summary>
		public class FilePathComparer : IComparer<LoadedAssembly>
		{
			#region Method <public>

			/// <summary>
			/// ファイルパスの相対位置を比較する
			/// </summary>
			/// <param name="x">クラス</param>
			/// <param name="y">クラス</param>
			/// <returns>イコール：0
			/// xがyより大きい：1
			/// xがyより小さい：-1</returns>
			public virtual int Compare(LoadedAssembly x, LoadedAssembly y)
			{
				// A missing wrapper gives a null path, and string.Compare ranks null before any
				// string, so two nulls compare equal.
				string file_path_x = null;
				if (x != null)
				{
					file_path_x = x.AbsPath;
				}

				string file_path_y = null;
				if (y != null)
				{
					file_path_y = y.AbsPath;
				}

				return string.Compare(file_path_x, file_path_y, StringComparison.OrdinalIgnoreCase);
			}

			#endregion Method <public>
		}

		#endregion Inner

		#region Field

		/// <summary>
		/// アセンブリ
		/// </summary>
		private Assembly m_assembly;

		/// <summary>
		/// ロードパス
		/// </summary>
		private string m_loadPath;

		/// <summary>
		/// オブジェクト
		/// </summary>
		private ScriptMain[] m_objects;

		#endregion Field

		#region Property

		/// <summary>
		/// アセンブリのロケーション
		/// </summary>
		[Description("DLLのロケーション"), ReadOnly(true)]
		public virtual string AbsPath
		{
			get
			{
				// Returns the location of the loaded assembly, which serves as the identity key
				// for sorting and lookup; it is null until an assembly is set.
				if (m_assembly == null)
				{
					return null;
				}
				return m_assembly.Location;
			}
		}

		/// <summary>
		/// アセンブリ
		/// </summary>
		[Browsable(false)]
		public Assembly Assembly
		{
			get { return m_assembly; }
		}

		/// <summary>
		/// 表示名
		/// </summary>
		[Browsable(false)]
		public virtual string DisplayName
		{
			get
			{
				// Removes every character reported by Path.GetInvalidPathChars before taking the
				// file name part; for example, a load path ending in \scripts\a.dll is shown as
				// a.dll.
				string name = this.LoadPath;
				if (name != null)
				{
					// 無効な文字を空文字に切り替え
					char[] chars = Path.GetInvalidPathChars();
					foreach (char c in chars)
					{
						name = name.Replace(new string(c, 1), string.Empty);
					}
					name = Path.GetFileName(name);
				}
				return name;
			}
		}

		/// <summary>
		/// ロードパス
		/// </summary>
		[Description("ロードパス"), ReadOnly(true)]
		public virtual string LoadPath
		{
			get
			{
				if (m_assembly == null)
				{
					return null;
				}
				// Prefers the path the assembly was loaded with, falling back to Location when
				// that path is blank.
				if (!string.IsNullOrWhiteSpace(m_loadPath))
				{
					return m_loadPath;
				}
				return m_assembly.Location;
			}
		}

		/// <summary>
		/// オブジェクト
		/// </summary>
		[Browsable(false)]
		public ReadOnlyCollection<ScriptMain> Objects
		{
			get
			{
				ScriptMain[] objs = m_objects;
				// After Dispose, or before Initialize, this gives an empty read-only view instead
				// of null.
				if (m_objects == null)
				{
					objs = new ScriptMain[0];
				}
				return Array.AsReadOnly<ScriptMain>(objs);
			}
		}

		/// <summary>
		/// シリアライズ情報
		/// </summary>
		[Browsable(false)]
		public virtual SerializeInformation SerializeInfo
		{
			get { return new SerializeInformation(this); }
		}

		#endregion Property

		#region Constructor

		/// <summary>
		/// 初期化
		/// </summary>
		protected LoadedAssembly()
		{ }

		/// <summary>
		/// デストラクタ
		/// </summary>
		~LoadedAssembly()
		{
			this.Dispose(false);
		}

		#endregion Constructor

		#region Method

		/// <summary>
		/// 破棄する
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// シリアライズ情報を指定してロードする
		/// </summary>
		/// <param name="info">シリアライズ情報</param>
		/// <returns>ロードされたアセンブリ</returns>
		/// <exception cref="LoadException">ロード中の例外</exception>
		public static LoadedAssembly From(SerializeInformation info)
		{
			// 読み込む
			Assembly assm = null;
			try
			{
				// Any loading failure is rethrown as LoadException with the file path as its
				// message, which AssemblyCollection catches.
				assm = Assembly.LoadFrom(info.FilePath);
			}
			catch (System.Exception ex)
			{
				// ロード失敗
				throw new LoadException(info.FilePath, ex);
			}

			LoadedAssembly lassm = new LoadedAssembly();
			// Restores the objects from the saved bytes; how the bytes are matched to types is
			// left to ScriptMain.Utility.
			lassm.Initialize(info.FilePath, assm, info.SerializedCollection);
			return lassm;
		}

		/// <summary>
		/// ファイルパスを指定してロードする
		/// </summary>
		/// <param name="filePath">ファイルパス</param>
		/// <returns>ロードされたアセンブリ</returns>
		/// <exception cref="LoadException">ロード中の例外</exception>
		public static LoadedAssembly From(string filePath)
		{
			return From(new SerializeInformation(filePath));
		}

		/// <summary>
		/// オブジェクトをシリアライズしてbyte配列コレクションにして返す
		/// </summary>
		public byte[][] ObjectsToSerializedByteArray()
		{
			List<byte[]> ret = new List<byte[]>();
			if (m_objects != null)
			{
				foreach (ScriptMain obj in m_objects)
				{
					if (obj == null)
					{
						continue;
					}
					// Objects that are null, whose IsSerializeSave returns false, or that
					// serialize to null are left out. The result can therefore be shorter than the
					// object list, and it keeps only their relative order.
					if (!obj.IsSerializeSave())
					{
						continue;
					}
					byte[] bytes = ScriptMain.Utility.ToSerializedByteArray(obj);
					if (bytes == null)
					{
						continue;
					}
					ret.Add(bytes);
				}
			}
			return ret.ToArray();
		}

		#endregion Method

		#region Method <protected>

		/// <summary>
		/// 破棄する
		/// </summary>
		/// <param name="ExplicitDispose">Disposeメソッド経由ならtrue、ファイナライザ経由ならfalse</param>
		protected virtual void Dispose(bool ExplicitDispose)
		{
			// Only the script objects are released and the array cleared; the assembly and load
			// path stay, so AbsPath and LoadPath still answer after disposal.
			if (m_objects != null)
			{
				foreach (ScriptMain obj in m_objects)
				{
					if (obj != null)
					{
						obj.Dispose();
					}
				}
				m_objects = null;
			}
		}

		/// <summary>
		/// 初期化
		/// </summary>
		protected void Initialize(string loadPath, Assembly assembly, byte[][] serializedCollection)
		{
			// Disposes any objects from an earlier Initialize before they are replaced.
			if (m_objects != null)
			{
				foreach (ScriptMain obj in m_objects)
				{
					if (obj != null)
					{
						obj.Dispose();
					}
				}
			}
			m_loadPath = loadPath;
			m_assembly = assembly;
			m_objects = ScriptMain.Utility.BuildInstancesFromTypes(assembly, serializedCollection);
		}

		#endregion Method <protected>
	}
}
