/*
 * Stores one material's conversion settings: its ID and name, a target material, UV scale and
 * offset, padding, and an execute flag. Both constructors call Reset, then set the ID and name and
 * turn execution on. Clone copies every field shallowly. SelectedCollection wraps a read-only set
 * of items and shows each setting as one value: the shared value when all items agree, and a
 * sentinel (null, UInt32.MaxValue or NaN) when they differ or the set is empty. Its setters write
 * the value to every item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;

namespace UVTexIxveren
{
	#region 変換設定, 編集データ

	/// <summary>
	/// 選択したマテリアル毎のテクスチャ設定, 編集データの格納先
	/// </summary>
	public class EditData : ICloneable
	{
		#region クラス変数

		/// <summary>
		/// The parameterless constructor sets UInt32.MaxValue here; DocumentFormat's ID lookups
		/// match on this field.
		/// </summary>
		public uint UniqueID;
		public string MaterialName;

		public bool IsTransExecute;

		/// <summary>
		/// Reset sets UInt32.MaxValue, which SelectedCollection also returns for mixed or empty
		/// selections.
		/// </summary>
		public uint ToMaterialID;
		public string ToMaterialName;

		public float ScaleU;
		public float ScaleV;
		public float MoveU;
		public float MoveV;
		public float Padding;

		/// <summary>
		/// True only when ScaleU, ScaleV, MoveU and MoveV are all finite, IsTransExecute is set,
		/// and neither scale is zero; Padding is not checked. Example: ScaleU 1 with ScaleV 0 gives
		/// false. The getter's result is marshalled as a one-byte bool.
		/// </summary>
		public bool IsTransExecutableStatus
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (!(Single.IsNaN(ScaleU) ||
					Single.IsNaN(ScaleV) ||
					Single.IsNaN(MoveU) ||
					Single.IsNaN(MoveV) ||
					Single.IsInfinity(ScaleU) ||
					Single.IsInfinity(ScaleV) ||
					Single.IsInfinity(MoveU) ||
					Single.IsInfinity(MoveV)) &&
					(IsTransExecute && ScaleU != 0 && ScaleV != 0))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		#endregion

		#region イベント

		/// <summary>
		/// Reset zeroes the scales, so a new item has IsTransExecute true but
		/// IsTransExecutableStatus false until both scales are set to nonzero values.
		/// </summary>
		public EditData(System.UInt32 uid_, String name)
		{
			#region 初期化

			this.Reset();
			UniqueID = uid_;
			MaterialName = name;
			IsTransExecute = true;

			#endregion
		}

		public EditData()
		{
			#region 初期化

			this.Reset();
			UniqueID = System.UInt32.MaxValue;
			MaterialName = null;
			IsTransExecute = true;

			#endregion
		}

		/// <summary>
		/// MemberwiseClone copies every field; the string fields end up referring to the same
		/// immutable strings.
		/// </summary>
		public EditData Clone()
		{
			return (EditData)MemberwiseClone();
		}

		public virtual object InterfaceClone()
		{
			return MemberwiseClone();
		}

		object ICloneable.Clone()
		{
			return InterfaceClone();
		}

		/// <summary>
		/// Leaves UniqueID unchanged and turns IsTransExecute off.
		/// </summary>
		public void Reset()
		{
			IsTransExecute = false;
			MaterialName = null;
			ToMaterialID = System.UInt32.MaxValue;
			ToMaterialName = null;

			ScaleU = 0.0f;
			ScaleV = 0.0f;
			MoveU = 0.0f;
			MoveV = 0.0f;
			Padding = 0.0f;
		}

		private void Clear(System.UInt32 uid_, String name)
		{
			#region 初期化

			this.Reset();
			UniqueID = uid_;
			MaterialName = name;
			IsTransExecute = true;

			#endregion
		}

		/// <summary>
		/// Setters broadcast to every wrapped item, so a value read from a mixed selection and
		/// written back would overwrite them all with the sentinel.
		/// </summary>
		public class SelectedCollection : IEnumerable<EditData>
		{
			private ReadOnlyCollection<EditData> m_src;

			/// <summary>
			/// Typed ValueType so that the getter can return null. Example: true and false together
			/// give null, and an empty set also gives null. Assigning null leaves the items
			/// unchanged.
			/// </summary>
			public ValueType IsTransExecute
			{
				get
				{
					if (m_src != null)
					{
						if (m_src.Count > 0)
						{
							bool value = m_src[0].IsTransExecute;

							foreach (EditData ed in m_src)
							{
								if (value != ed.IsTransExecute)
								{
									return null;
								}
							}
							
							return value;
						}
					}
					return null;
				}
				set
				{
					if (m_src != null && value != null)
					{
						foreach (EditData ed in m_src)
						{
							ed.IsTransExecute = (Boolean)value;
						}
					}
				}
			}

			/// <summary>
			/// Mixed or empty selections give UInt32.MaxValue, the same value Reset stores, so
			/// "mixed" and "all unset" look identical.
			/// </summary>
			public UInt32 ToMaterialID
			{
				get
				{
					if (m_src != null)
					{
						if (m_src.Count > 0)
						{
							UInt32 r_value = m_src[0].ToMaterialID;

							foreach (EditData ed in m_src)
							{
								if (r_value != ed.ToMaterialID)
								{
									return System.UInt32.MaxValue;
								}
							}

							return r_value;
						}
						return System.UInt32.MaxValue;
					}
					return System.UInt32.MaxValue;
				}
				set
				{
					if (m_src != null)
					{
						foreach (EditData ed in m_src)
						{
							ed.ToMaterialID = value;
						}
					}
				}
			}

			public String ToMaterialName
			{
				get
				{
					if (m_src != null)
					{
						if (m_src.Count > 0)
						{
							String r_value = m_src[0].ToMaterialName;

							foreach (EditData ed in m_src)
							{
								// String.Compare treats two nulls as equal, so an all-null
								// selection returns null just as a mixed one does.
								if (String.Compare(r_value, ed.ToMaterialName) != 0)
								{
									return null;
								}
							}

							return r_value;
						}
					}
					return null;
				}
				set
				{
					if (m_src != null)
					{
						foreach (EditData ed in m_src)
						{
							ed.ToMaterialName = value;
						}
					}
				}
			}

			/// <summary>
			/// NaN means mixed or empty; writing it back sets NaN on every item, which makes their
			/// IsTransExecutableStatus false.
			/// </summary>
			public float MoveU
			{
				get
				{
					if (m_src != null)
					{
						if (m_src.Count > 0)
						{
							float r_value = m_src[0].MoveU;

							foreach (EditData ed in m_src)
							{
								if (r_value != ed.MoveU)
								{
									return Single.NaN;
								}
							}
							return r_value;
						}
					}
					return Single.NaN;
				}
				set
				{
					if (m_src != null)
					{
						foreach (EditData ed in m_src)
						{
							ed.MoveU = value;
						}
					}
				}
			}

			public float MoveV
			{
				get
				{
					if (m_src != null)
					{
						if (m_src.Count > 0)
						{
							float r_value = m_src[0].MoveV;

							foreach (EditData ed in m_src)
							{
								if (r_value != ed.MoveV)
								{
									return Single.NaN;
								}
							}
							return r_value;
						}
					}
					return Single.NaN;
				}
				set
				{
					if (m_src != null)
					{
						foreach (EditData ed in m_src)
						{
							ed.MoveV = value;
						}
					}
				}
			}

			public float ScaleU
			{
				get
				{
					if (m_src != null)
					{
						if (m_src.Count > 0)
						{
							float r_value = m_src[0].ScaleU;

							foreach (EditData ed in m_src)
							{
								if (r_value != ed.ScaleU)
								{
									return Single.NaN;
								}
							}
							return r_value;
						}
					}
					return Single.NaN;
				}
				set
				{
					if (m_src != null)
					{
						foreach (EditData ed in m_src)
						{
							ed.ScaleU = value;
						}
					}
				}
			}

			public float ScaleV
			{
				get
				{
					if (m_src != null)
					{
						if (m_src.Count > 0)
						{
							float r_value = m_src[0].ScaleV;

							foreach (EditData ed in m_src)
							{
								if (r_value != ed.ScaleV)
								{
									return Single.NaN;
								}
							}
							return r_value;
						}
					}
					return Single.NaN;
				}
				set
				{
					if (m_src != null)
					{
						foreach (EditData ed in m_src)
						{
							ed.ScaleV = value;
						}
					}
				}
			}

			public float Padding
			{
				get
				{
					if (m_src != null)
					{
						if (m_src.Count > 0)
						{
							float r_value = m_src[0].Padding;

							foreach (EditData ed in m_src)
							{
								if (r_value != ed.Padding)
								{
									return Single.NaN;
								}
							}
							return r_value;
						}
					}
					return Single.NaN;
				}
				set
				{
					if (m_src != null)
					{
						foreach (EditData ed in m_src)
						{
							ed.Padding = value;
						}
					}
				}
			}

			/// <summary>
			/// Returns null instead of throwing for an out-of-range index or a null source.
			/// </summary>
			public EditData this[int index]
			{
				get
				{
					if (m_src != null && (index >= 0 && index < m_src.Count))
					{
						return m_src[index];
					}
					return null;
				}
			}

			public virtual int Count
			{ 
				get
				{
					if (m_src != null)
					{
						return m_src.Count;
					}
					return 0x00;
				}
			}

			public SelectedCollection(ReadOnlyCollection<EditData> src)
			{
				m_src = src;
			}

			/// <summary>
			/// Returns null rather than an empty enumerator when the collection was built with a
			/// null source.
			/// </summary>
			public virtual IEnumerator GetEnumerator()
			{
				if (m_src == null)
				{
					return null;
				}
				return m_src.GetEnumerator();
			}

			public virtual IEnumerator<EditData> GetGenericEnumerator()
			{
				if (m_src == null)
				{
					return null;
				}
				return m_src.GetEnumerator();
			}

			/// <summary>
			/// Routes the generic interface through the virtual GetGenericEnumerator so that
			/// overrides apply.
			/// </summary>
			IEnumerator<EditData> IEnumerable<EditData>.GetEnumerator()
			{
				return GetGenericEnumerator();
			}
		}
		#endregion
	}

	#endregion
}
