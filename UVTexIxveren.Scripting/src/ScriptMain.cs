/*
 * Defines the base type for user scripts and the helpers that turn an assembly into live script
 * objects. Utility creates at most one instance per public ScriptMain subclass with a public
 * parameterless constructor, keyed by full type name. Each instance is either restored from
 * BinaryFormatter data, cloned from an old instance during a rebuild, or constructed fresh with
 * ApplyDefaultValueAttribute applied. Scripts receive Face objects through OnUVOperation, each
 * owning deep copies of its points. ShareRelation groups points whose UV coordinates lie within a
 * tolerance.
 */
using OpenTK;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace UVTexIxveren.Scripting
{
	/// <summary>
	/// 独自処理のエントリーになるクラスの底部分です。
	/// </summary>
	public class ScriptMain : IDisposable
	{
		#region static members

		/// <summary>
		/// ユーティリティメゾット群です。
		/// </summary>
		public static class Utility
		{
			/// <summary>
			/// Assembly内からスクリプトにできる型を探し出してインスタンスにして返します。
			/// </summary>
			/// <param name="assembly">対象のAssembly</param>
			/// <param name="serializedCollections">シリアライズ処理したnullを含むinstanceがバイナリ配列化されたコレクション。</param>
			/// <returns>コンストラクタからインスタンスを生成できた型全てのインスタンス配列。型が見つからないかコンストラクタからインスタンスを生成できなかった場合は要素が0のコレクションを返却。</returns>
			/// <example>
			/// <code><![CDATA[
			/// Assembly ass = Assembly.GetExecutingAssembly();
			/// var collection = ScriptMain.Utility.BuildInstancesFromTypes(ass, null);
			/// ]]></code>
			/// </example>
			/// <seealso cref="UVTexIxveren.Scripting.LoadedAssembly.Initialize(System.String,System.Reflection.Assembly,System.Byte[][])"/>
			public static ScriptMain[] BuildInstancesFromTypes(Assembly assembly, byte[][] serializedCollections)
			{
				// A null assembly gives null rather than an empty array, so callers must check for
				// both.
				if (assembly == null) { return null; }
				Dictionary<string, ScriptMain> serializedInstances = null;

				// シリアライズされているInstanceを取得
				if (serializedCollections == null)
				{
					serializedInstances = new Dictionary<string, ScriptMain>(0);
				}
				else
				{
					// Each blob is deserialized on its own; a blob that is null, empty, unreadable
					// or not a ScriptMain is skipped. A second blob of the same type makes Add
					// throw inside the try, so the first blob for a type name wins.
					serializedInstances = new Dictionary<string, ScriptMain>(serializedCollections.Length);
					using (MemoryStream ms = new MemoryStream())
					{
						foreach (byte[] serialized in serializedCollections)
						{
							if ((serialized != null) && (serialized.Length > 0))
							{
								try
								{
									// The shared stream is rewound and truncated before each
									// write, so a shorter blob is not followed by bytes left over
									// from a longer one.
									ms.Position = 0;
									ms.SetLength(0);
									ms.Write(serialized, 0, serialized.Length);
									ms.Position = 0;
									var serializer = new BinaryFormatter();
									// Type names in the data are resolved through a binder built
									// from the target assembly.
									serializer.Binder = new AssemblySelectedSerializeBinder(assembly);
									var instance = serializer.Deserialize(ms) as ScriptMain;
									if (instance != null)
									{
										serializedInstances.Add(instance.GetType().FullName, instance);
									}
								}
								// 復元できない項目(許可されない型を含む)は読み飛ばす
								catch (System.Exception) { }
							}
						}
					}
				}

				// 全Instance生成
				Type[] types = assembly.GetTypes();
				Dictionary<string, ScriptMain> instanceTable = new Dictionary<string, ScriptMain>(types.Length);
				using (MemoryStream ms = new MemoryStream())
				{
					foreach (var item in types)
					{
						// Only public ScriptMain subclasses with a public parameterless
						// constructor pass this filter; every other type in the assembly is
						// ignored.
						ConstructorInfo defaultConstructor = Utility.GetDefaultConstructorFrom(item);
						if (defaultConstructor == null) { continue; }

						ScriptMain instance = null;
						string typeName = item.FullName;
						if (string.IsNullOrWhiteSpace(typeName) ||
								instanceTable.ContainsKey(typeName))// 同名や名無しはインスタンスにしない。
						{
							continue;
						}

						// A restored instance is used as it is. Default values from
						// ApplyDefaultValueAttribute are applied only to freshly constructed
						// instances, so restored state is not overwritten.
						if (serializedInstances.ContainsKey(typeName))
						{
							instance = serializedInstances[typeName];
						}
						else
						{
							ApplyDefaultValueAttribute defaultValueAttr =
								defaultConstructor.GetPrimaryAttribute<ApplyDefaultValueAttribute>();
							// An exception thrown by the script's constructor is not caught here
							// and propagates out of the whole call.
							instance = defaultConstructor.Invoke(null) as ScriptMain;
							if (defaultValueAttr != null)
							{
								defaultValueAttr.ApplyDefaultValueTo(instance);
							}
						}
						// A null instance is reported in a message box, and that type is skipped
						// instead of aborting the remaining types.
						if (instance == null)
						{
							System.Text.StringBuilder sb = new System.Text.StringBuilder();
							sb.AppendLine("生成エラーが生じています。");
							sb.AppendLine(typeName);
							System.Windows.Forms.MessageBox.Show(sb.ToString());
							continue;
						}
						instanceTable.Add(typeName, instance);
					}
				}

				// The array length equals the number of types that produced an instance, which can
				// be zero.
				ScriptMain[] result = new ScriptMain[instanceTable.Count];
				instanceTable.Values.CopyTo(result, 0);
				return result;
			}
			/// <summary>
			/// シリアライズされたスクリプトインスタンスを返却します。
			/// </summary>
			/// <param name="serialized">シリアライズしてVarBinary化したスクリプトのインスタンス</param>
			/// <param name="assembly">シリアライズされたクラス名のプレフィックスにAssemblyの属性値を自動付加するために使用するAssemblyインスタンスを指定します。nullを指定すると変更を行わないdeserializeを行うが、互換性が得られない可能性があります。</param>
			/// <returns>入力値からシリアライズしてインスタンス化できる場合はインスタンスを、そうでない場合はnullを返却。</returns>
			/// <remarks>入力値のクラス名がプレフィックス補完される名前に変更されない場合は入力値のアセンブリ属性値を使用する。</remarks>
			/// <seealso cref="UVTexIxveren.Scripting.ScriptMain.Utility.ToSerializedByteArray(UVTexIxveren.Scripting.ScriptMain)"/>
			public static ScriptMain FromSerializedByteArray(byte[] serialized, Assembly assembly)
			{
				// A null input yields null, and so does any failure while reading, including a
				// stream that does not hold a ScriptMain.
				if (serialized != null)
				{
					using (MemoryStream ms = new MemoryStream())
					{
						try
						{
							ms.Write(serialized, 0, serialized.Length);
							ms.Position = 0;
							var serializer = new BinaryFormatter();
							serializer.Binder = new AssemblySelectedSerializeBinder(assembly);
							return (serializer.Deserialize(ms) as ScriptMain);
						}
						catch (System.Exception) { }
					}
				}
				return null;
			}
			/// <summary>
			/// BASE64テキストにシリアライズされたplugin用Scriptインスタンスを返却します。
			/// </summary>
			/// <param name="serialized">BASE64テキストにシリアライズしたインスタンスのテキスト</param>
			/// <param name="assembly">シリアライズされたクラス名のプレフィックスにAssemblyの属性値を自動付加するために使用するAssemblyインスタンスを指定します。nullを指定すると変更を行わないdeserializeを行うが、互換性が得られない可能性があります。</param>
			/// <returns>入力値からシリアライズしてインスタンス化できる場合はインスタンスを、そうでない場合はnullを返却。</returns>
			/// <remarks>入力値のクラス名がプレフィックス補完される名前に変更されない場合は入力値のアセンブリ属性値を使用する。</remarks>
			/// <seealso cref="UVTexIxveren.Scripting.ScriptMain.Utility.ToSerializedString(UVTexIxveren.Scripting.ScriptMain)"/>
			public static ScriptMain FromSerializedString(string serialized, Assembly assembly)
			{
				if (serialized == null) { return null; }
				// Convert.FromBase64String runs before the guarded deserialization, so text that
				// is not valid Base64 raises FormatException instead of returning null.
				return FromSerializedByteArray(Convert.FromBase64String(serialized), assembly);
			}
			/// <summary>
			/// 型からデフォルトコンストラクタを返却します。
			/// </summary>
			/// <param name="type">対象の型</param>
			/// <returns>typeがScriptMainのサブクラスかつデフォルトコンストラクタが定義されていればそのConstractorInfoを、そうでなければnullを返却</returns>
			/// <example>
			/// <code><![CDATA[
			/// Assembly ass = Assembly.GetExecutingAssembly();
			/// ConstructorInfo ctor = Utility.GetDefaultConstructorFrom(ass.GetTypes()[0]);
			/// ctor.Invoke(null);//public なデフォルトコンストラクタ定義付きのクラスならインスタンスを生成可能
			/// ]]></code>
			/// </example>
			public static ConstructorInfo GetDefaultConstructorFrom(Type type)
			{
				if (type != null)
				{
					// IsSubclassOf is false for ScriptMain itself, so only derived types qualify.
					// GetConstructor with EmptyTypes looks only at public instance constructors.
					if (type.IsPublic || type.IsNestedPublic)
					{
						if (type.IsSubclassOf(typeof(ScriptMain)))
						{
							return type.GetConstructor(Type.EmptyTypes);
						}
					}
				}
				return null;
			}
			/// <summary>
			/// ScriptMain型にCustomSerializeがとれるコンストラクタがあればそれを、そうでなければnullを返却
			/// </summary>
			/// <param name="type">対象の型</param>
			/// <returns>コンストラクタ、またはnull</returns>
			public static ConstructorInfo GetDeserializeConstructorFrom(Type type)
			{
				// A type is considered only if it already passes GetDefaultConstructorFrom. Its
				// (SerializationInfo, StreamingContext) constructor must also be public to be
				// found.
				if (GetDefaultConstructorFrom(type) == null) { return null; }
				return type.GetConstructor(new Type[] { typeof(SerializationInfo), typeof(StreamingContext) });
			}
			/// <summary>
			/// ScriptMainインスタンスがシリアライズ可能かどうかを調べる
			/// </summary>
			/// <param name="instance">調査対象のインスタンス</param>
			/// <returns>シリアライズ可能ならtrue、そうでなければfalse</returns>
			public static bool IsSerializableScriptMain(ScriptMain instance)
			{
				if (instance == null) { return false; }
				return IsSerializableScriptMain(instance.GetType());
			}
			/// <summary>
			/// ScriptMain派生型がシリアライズ可能かどうかを調べる
			/// </summary>
			/// <param name="type">調査対象の型</param>
			/// <returns>シリアライズ可能ならtrue、そうでなければfalse</returns>
			public static bool IsSerializableScriptMain(Type type)
			{
				// All three conditions must hold: a public deserialization constructor, an
				// ISerializable implementation and the Serializable flag. A [Serializable]
				// subclass that relies on plain field serialization without ISerializable counts
				// as not serializable.
				return (GetDeserializeConstructorFrom(type) != null) &&
					typeof(ISerializable).IsAssignableFrom(type) &&
					((type.Attributes & TypeAttributes.Serializable) == TypeAttributes.Serializable);
			}
			/// <summary>
			/// Assemblyに含まれるScriptMain派生型のインスタンスを再生成する。tryRestoreFromSerializableSourceがtrueの場合はシリアライズ可能な旧インスタンスから状態を復元し、それ以外はデフォルトコンストラクタから生成する。
			/// </summary>
			/// <param name="assembly">対象のAssembly</param>
			/// <param name="cleanupSources">nullを含む旧インスタンスコレクション。処理後に解放される。</param>
			/// <param name="tryRestoreFromSerializableSource">旧インスタンスからの復元を試みるかどうか</param>
			/// <returns>コンストラクタからインスタンスを生成できた型全てのインスタンス配列。型が見つからないかコンストラクタからインスタンスを生成できなかった場合は要素が0のコレクションを返却。</returns>
			public static ScriptMain[] RebuildScriptMainInstancesFromTypes(Assembly assembly, ScriptMain[] cleanupSources, bool tryRestoreFromSerializableSource)
			{
				if (assembly == null) { return null; }
				Type[] types = assembly.GetTypes();

				Dictionary<string, ScriptMain> serializedInstances = null;
				// Every old instance is closed first. Only the serializable ones are kept as state
				// sources, and only the first for each full type name.
				if (cleanupSources != null)
				{
					serializedInstances = new Dictionary<string, ScriptMain>(cleanupSources.Length);
					foreach (var item in cleanupSources)
					{
						if (item != null)
						{
							item.Close();
							if (item.IsSerializable())
							{
								string typeName = item.GetType().FullName;
								if (!string.IsNullOrEmpty(typeName)
									&& !serializedInstances.ContainsKey(typeName))
								{
									serializedInstances.Add(typeName, item);
								}
							}
						}
					}
				}
				else
				{
					serializedInstances = new Dictionary<string, ScriptMain>();
				}

				Dictionary<string, ScriptMain> instanceTable = new Dictionary<string, ScriptMain>(types.Length);
				using (Stream cloneWorkStream = new MemoryStream())
				{
					foreach (var item in types)
					{
						ConstructorInfo defaultConstructor = Utility.GetDefaultConstructorFrom(item);
						if (defaultConstructor == null) { continue; }// デフォルトコンストラクタをもたないものは生成しない

						ScriptMain instance = null;
						string typeName = item.FullName;
						if (string.IsNullOrWhiteSpace(typeName) ||// 同名や名無しはインスタンスにしない。
								instanceTable.ContainsKey(typeName))
							continue;

						// Restoring happens only when requested. It also requires that the new
						// type has a deserialization constructor and that the old object's own
						// type is serializable; otherwise construction falls through to the
						// default constructor.
						if (tryRestoreFromSerializableSource && serializedInstances.ContainsKey(typeName))
						{
							// 対象型の deserialize コンストラクタを取得
							ConstructorInfo deserializer = GetDeserializeConstructorFrom(item);
							ScriptMain cleanupSourceRef = serializedInstances[typeName];
							if ((deserializer != null) && IsSerializableScriptMain(cleanupSourceRef))
							{
								try
								{
									// 旧インスタンスをシリアライズし、新しい型としてdeserializeしたクローンを生成する。
									BinaryFormatter bf = new BinaryFormatter();
									// The old object is written out under its own type and read
									// back through a binder built from the new type. This makes
									// the data come back as the type found in the assembly passed
									// in, whichever assembly created the old object.
									cloneWorkStream.Position = 0;
									cloneWorkStream.SetLength(0);
									bf.Serialize(cloneWorkStream, cleanupSourceRef);
									cloneWorkStream.Position = 0;
									bf.Binder = new TypeCastSerializeBinder(item);
									instance = bf.Deserialize(cloneWorkStream) as ScriptMain;
								}
								catch (Exception)
								{
									// On a clone failure, the error is shown and instance is reset
									// to null, so the default-constructor path below still
									// produces an object.
									if (instance != null) { instance.Dispose(); }
									instance = null;
									System.Text.StringBuilder sb = new System.Text.StringBuilder();
									sb.AppendLine("バックアップ中のシリアライズエラーが生じています。");
									sb.AppendLine(typeName);
									System.Windows.Forms.MessageBox.Show(sb.ToString());
								}
							}
						}
						if (instance == null)
						{
							ApplyDefaultValueAttribute defaultValueAttr =
								defaultConstructor.GetPrimaryAttribute<ApplyDefaultValueAttribute>();
							instance = defaultConstructor.Invoke(null) as ScriptMain;
							if (defaultValueAttr != null)
							{
								defaultValueAttr.ApplyDefaultValueTo(instance);
							}
						}
						if (instance == null)
						{
							System.Text.StringBuilder sb = new System.Text.StringBuilder();
							sb.AppendLine("生成エラーが生じています。");
							sb.AppendLine(typeName);
							System.Windows.Forms.MessageBox.Show(sb.ToString());
							continue;
						}
						instanceTable.Add(typeName, instance);
					}
				}
				// Old instances are disposed only after every clone has been taken, because
				// cloning serializes them. Dispose(true) is called directly since Close already
				// ran above, and finalization is then suppressed.
				if (cleanupSources != null)
				{
					foreach (var item in cleanupSources)
					{
						if (item != null)
						{
							// Disposeで解放
							item.Dispose(true);
							GC.SuppressFinalize(item);
						}
					}
				}

				ScriptMain[] result = new ScriptMain[instanceTable.Count];
				instanceTable.Values.CopyTo(result, 0);
				return result;
			}

			/// <summary>
			/// インスタンスをバイナリ変換する
			/// </summary>
			/// <param name="src">変換対象のインスタンス</param>
			/// <returns>変換した結果得られたバイナリ列を返却(失敗時はnull)</returns>
			public static byte[] ToSerializedByteArray(ScriptMain src)
			{
				// Returns null for a null src, for a type that fails IsSerializable, or when
				// serialization throws, for example on an unserializable field value.
				if ((src != null) && src.IsSerializable())
				{
					BinaryFormatter serializer = new BinaryFormatter();
					using (MemoryStream stream = new MemoryStream())
					{
						try
						{
							serializer.Serialize(stream, src);
							return stream.ToArray();
						}
						catch (Exception) { }
					}
				}
				return null;
			}
			/// <summary>
			/// インスタンスをテキスト変換する
			/// </summary>
			/// <param name="src">変換対象のインスタンス</param>
			/// <returns>変換した結果得られたテキストを返却(失敗時はnull)</returns>
			public static string ToSerializedString(ScriptMain src)
			{
				byte[] serializedByteArray = ToSerializedByteArray(src);
				if (serializedByteArray != null)
				{
					// The bytes become Base64 text, the form that FromSerializedString reads back.
					return Convert.ToBase64String(serializedByteArray);
				}
				return null;
			}
		}

		#endregion
		/// <summary>
		/// 発動種別名
		/// </summary>
		[Browsable(false)]
		public virtual string Name
		{
			get
			{
				// The full type name, which is also the key the Utility methods use to match saved
				// state to types.
				return GetType().FullName;
			}
		}

		/// <summary>
		/// オブジェクトが保持するリソースを解放・解除するときのメゾット。
		/// </summary>
		public virtual void Close()
		{
		}

		/// <summary>
		/// 発動ボタン押下時にスクリプトが呼ぶ。
		/// </summary>
		/// <param name="faces">編集対象の面データ</param>
		public virtual void OnUVOperation(Face[] faces)
		{
			// do nothing
		}


		#region IDisposable メンバ

		/// <summary>
		/// Close()を呼んだうえでリソースを解放し、ファイナライザの呼び出しを抑止します。
		/// </summary>
		public void Dispose()
		{
			try
			{
				// Dispose(true) sits in finally, so resources are still released when Close
				// throws; Close's exception then still propagates.
				Close();
			}
			finally
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		}

		/// <summary>
		/// Disposeを行うメゾット本体
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool flag)
		{
			// do nothing
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// 派生型から呼ばれるコンストラクタです。
		/// </summary>
		protected ScriptMain()
		{
		}

		#endregion

		#region デストラクタ

		/// <summary>
		/// オブジェクトが放置された場合に使用するデストラクタです。使用者はこのデストラクタを使用することは想定していません。
		/// </summary>
		~ScriptMain()
		{
			// An abandoned instance runs Close on the finalizer thread before Dispose(false), so
			// Close overrides must cope with running there.
			try
			{
				Close();
			}
			finally
			{
				Dispose(false);
			}
		}

		#endregion

		#region 構成補助代物

		/// <summary>
		/// このインスタンスの型がシリアライズ可能なScriptMain派生型であればtrueを返却します。
		/// </summary>
		public bool IsSerializable()
		{
			return ScriptMain.Utility.IsSerializableScriptMain(GetType());
		}
		/// <summary>
		/// [SerializeSave(true)] 属性が付加され、かつシリアライズ可能であればtrueを返却します。
		/// </summary>
		public bool IsSerializeSave()
		{
			// Both the attribute's IsSerializeSave value and IsSerializable must be true; a
			// missing attribute gives false.
			var attr = GetType().GetPrimaryAttribute<SerializeSaveAttribute>();
			return (attr != null) && (attr.IsSerializeSave && IsSerializable());
		}

		#endregion

		/// <summary>
		/// 編集対象の面データ属性
		/// </summary>
		public class Face : ICloneable
		{
			/// <summary>
			/// 編集面の頂点属性
			/// </summary>
			public class Point : ICloneable
			{
				/// <summary>
				/// 頂点HUV座標
				/// </summary>
				public Vector2 Coordinate;
				/// <summary>
				/// 頂点カラー
				/// </summary>
				public Color Color;
				/// <summary>
				/// 法線
				/// </summary>
				public readonly Vector3 Normal;

				#region 構成代物

				/// <summary>
				/// 頂点情報を作成します。
				/// </summary>
				/// <param name="u">HUVエディタで編集可能なU値</param>
				/// <param name="v">HUVエディタで編集可能なV値</param>
				/// <param name="color">頂点色</param>
				/// <param name="nx">法線X</param>
				/// <param name="ny">法線Y</param>
				/// <param name="nz">法線Z</param>
				public Point(float u, float v, Color color, float nx, float ny, float nz)
				{
					Coordinate = new Vector2(u, v);
					Color = color;
					Normal = new Vector3(nx, ny, nz);
				}

				/// <summary>
				/// PointのClone
				/// </summary>
				/// <param name="src">複製対象</param>
				public Point(ScriptMain.Face.Point src)
				{
					// Coordinate, Color and Normal are value types, so the copy shares nothing
					// with src. src must not be null.
					Coordinate = src.Coordinate;
					Color = src.Color;
					Normal = src.Normal;
				}

				#endregion

				#region 補助代物

				/// <summary>
				/// メンバ変数を特に深い結びつきをもたずに複製します。
				/// </summary>
				/// <returns>複製できた結果のインスタンス</returns>
				public Point Clone()
				{
					return new Point(this);
				}
				/// <summary>
				/// 配列複製用
				/// </summary>
				public static Point[] Clone(Point[] src)
				{
					// A null array gives an empty array. Every element must be non-null, because
					// each one is cloned in turn.
					if (src == null) { return new Point[0]; }
					Point[] dst = new Point[src.LongLength];
					for (long i = 0; i < dst.LongLength; i++)
					{
						dst[i] = src[i].Clone();
					}
					return dst;
				}

				object ICloneable.Clone() { return Clone(); }

				#endregion
			}

			public readonly uint FaceID;
			public readonly Vector3 Normal;
			public readonly Point[] Points;

			/// <summary>
			/// ポイント情報を持っていないことを表す
			/// </summary>
			public bool EmptyStatus { get { return Points == null; } }

			#region 構成代物

			/// <summary>
			/// 面情報クラスを作成します。
			/// </summary>
			/// <param name="faceID">設定するFaceのID情報</param>
			/// <param name="nx">面の法線X</param>
			/// <param name="ny">面の法線Y</param>
			/// <param name="nz">面の法線Z</param>
			/// <param name="points">面を構成する頂点リスト優先順は C の頂点データ値 n 対 C.Points[(n+1)%C.Point.Length] の線分で囲まれた領域</param>
			public Face(uint faceID, float nx, float ny, float nz, Point[] points)
			{
				FaceID = faceID;
				Normal = new Vector3(nx, ny, nz);
				// The points are deep-copied, so later edits to the caller's array or points do
				// not reach this face. A null array becomes an empty one.
				Points = Point.Clone(points);
			}
			/// <summary>
			/// Faceのレプリカ
			/// </summary>
			/// <param name="src">複製対象</param>
			public Face(ScriptMain.Face src)
			{
				FaceID = src.FaceID;
				Normal = src.Normal;
				// src.Points is cloned point by point, so the copy and src can be edited
				// independently.
				Points = Point.Clone(src.Points);
			}

			#endregion

			#region 複製補助代物

			/// <summary>
			/// 頂点情報も含めて面情報を複製したものを返却します。
			/// </summary>
			/// <returns>複製</returns>
			public Face Clone()
			{
				return new Face(this);
			}
			object ICloneable.Clone() { return Clone(); }
			/// <summary>
			/// 配列複製用
			/// </summary>
			public static Face[] Clone(Face[] src)
			{
				// Same rules as Point.Clone: a null array gives an empty array, and elements must
				// not be null.
				if (src == null) { return new Face[0]; }
				Face[] dst = new Face[src.LongLength];
				for (long i = 0; i < dst.LongLength; i++)
				{
					dst[i] = src[i].Clone();
				}
				return dst;
			}

			#endregion

			#region 構造体

			/// <summary>
			/// Groups face points that share a UV location. Each group holds references back into
			/// the original faces, not copies.
			/// </summary>
			public struct ShareRelation
			{
				#region 補助代物

				public static System.Collections.ObjectModel.ReadOnlyCollection<ShareRelation> GetRelationsSnap(Face[] faces, float epsilon)
				{
					List<ShareRelation> relations = new List<ShareRelation>();

					foreach (var faceItem in faces)
					{
						// Null faces and faces without points are skipped; the faces array itself
						// must not be null.
						if ((faceItem == null) || (faceItem.Points == null)) { continue; }
						for (int PointIndex = 0; PointIndex < faceItem.Points.Length; PointIndex++)
						{
							// 共有されているか調べる
							Boolean Shared = false;
							// Each point joins the first group whose anchor coordinate lies within
							// epsilon on both axes, or else starts a new group. The anchor is the
							// first member's coordinate and never moves, so results depend on
							// order. Example: with epsilon 0.1, U values 0.0, 0.08 and 0.16 give
							// groups {0.0, 0.08} and {0.16}.
							foreach (var relation in relations)
							{
								Vector2 offset = relation.Coordinate - faceItem.Points[PointIndex].Coordinate;
								if (Math.Max(Math.Abs(offset.X), Math.Abs(offset.Y)) <= epsilon)
								{
									// relation is a copy of the struct, but m_owners is a shared
									// reference, so adding through the copy updates the stored
									// group.
									relation.m_owners.List.Add(new ShareRelation.Reference(faceItem, PointIndex));
									Shared = true;
									break;
								}
							}
							if (!Shared)
							{
								relations.Add(new ShareRelation(faceItem, PointIndex));
							}
						}
					}

					// The list is read-only. Each group's Coordinate is the value captured when
					// the group was created, while Point reads through to the live faces.
					return relations.AsReadOnly();
				}

				#endregion

				#region 構成代物

				private Vector2 m_coordinate;
				private readonly ReferenceCollection m_owners;

				/// <summary>
				/// The first point fixes the group's coordinate and becomes its first owner. A
				/// default ShareRelation bypasses this constructor, so its Owners is null.
				/// </summary>
				public ShareRelation(Face primaryFace, int PointIndex)
				{
					m_coordinate = primaryFace.Points[PointIndex].Coordinate;
					m_owners = new ReferenceCollection();
					m_owners.List.Add(new Reference(primaryFace, PointIndex));
				}

				#endregion

				#region プロパティ

				/// <summary>
				/// 対象HUV座標
				/// </summary>
				public Vector2 Coordinate { get { return m_coordinate; } }
				/// <summary>
				/// 関連参照コレクション
				/// </summary>
				public IReferenceCollection Owners { get { return m_owners; } }

				#endregion

				#region スナップクラス群

				private class Reference : IReference
				{
					#region コンストラクタ

					public Reference(ScriptMain.Face face, int pointIndex)
					{
						Face = face;
						PointIndex = pointIndex;
					}

					#endregion

					#region 公開メンバ

					public Face Face;
					public int PointIndex;
					/// <summary>
					/// Read from the face on every access, so edits to Coordinate or Color through
					/// this reference change the original face data.
					/// </summary>
					public ScriptMain.Face.Point Point { get { return Face.Points[PointIndex]; } }

					#endregion

					#region プロパティ

					ScriptMain.Face IReference.Face { get { return Face; } }
					Int32 IReference.PointIndex { get { return PointIndex; } }

					#endregion
				}

				private class ReferenceCollection : IReferenceCollection
				{
					#region コレクション

					/// <summary>
					/// Filled only by ShareRelation; outside code reaches it only through the
					/// read-only IReferenceCollection members.
					/// </summary>
					public readonly List<Reference> List;

					#endregion

					#region IReferenceCollection メンバ

					public IReference this[Int32 index] { get { return List[index]; } }
					public Int32 Count { get { return List.Count; } }

					#endregion

					#region IReferenceCollection.IEnumerable メンバ

					public IEnumerator<IReference> GetEnumerator()
					{
						return new Enumerator(List.GetEnumerator());
					}
					System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
					{
						return new Enumerator(List.GetEnumerator());
					}

					#endregion

					#region コンストラクタ

					public ReferenceCollection()
					{
						List = new List<Reference>();
					}

					#endregion

					#region スナップクラス群

					public class Enumerator : IEnumerator<IReference>
					{
						#region メンバ

						/// <summary>
						/// List&lt;T&gt;.Enumerator is a mutable struct, so this field must stay
						/// non-readonly. A readonly field would make MoveNext act on a copy and
						/// never advance.
						/// </summary>
						private List<Reference>.Enumerator m_innerEnum;

						#endregion

						#region プロパティ

						System.Object System.Collections.IEnumerator.Current { get { return m_innerEnum.Current; } }
						public IReference Current { get { return m_innerEnum.Current; } }

						#endregion

						#region メゾット

						public void Dispose() { m_innerEnum.Dispose(); }
						public bool MoveNext() { return m_innerEnum.MoveNext(); }
						/// <summary>
						/// Reset is not supported; call GetEnumerator again to restart.
						/// </summary>
						public void Reset() { throw new NotSupportedException(); }

						#endregion

						#region コンストラクタ

						public Enumerator(List<Reference>.Enumerator src)
						{
							m_innerEnum = src;
						}

						#endregion
					}

					#endregion
				}

				#endregion

				#region 公開インターフェイス

				public interface IReference
				{
					/// <summary>
					/// 編集対象の面データ参照
					/// </summary>
					Face Face { get; }
					/// <summary>
					/// 編集対象の面データの編集点インデックス
					/// </summary>
					Int32 PointIndex { get; }
					/// <summary>
					/// 編集対象の編集点参照
					/// </summary>
					Point Point { get; }
				}

				public interface IReferenceCollection : IEnumerable<IReference>
				{
					IReference this[Int32 index] { get; }
					Int32 Count { get; }
				}
				#endregion
			}

			#endregion
		}
	}
}
