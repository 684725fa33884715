/*
 * Holds conversion settings: a raw flag word, three clear colours that default to -1, a native
 * document pointer, and a list of per-material EditData. The copy constructor starts from the same
 * defaults as the parameterless one, then copies the fields and clones each list entry. Both clone
 * paths go through that constructor, so a copy shares the document pointer but owns its own
 * entries. The lookups by ID, name and index scan the list and return null or -1 instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace UVTexIxveren
{
	#region 変換設定, 編集データ

	/// <summary>
	/// 変換設定, 編集データ
	/// </summary>
	public partial class DocumentFormat : IDocumentFormat, ICloneable
	{
		#region クラス変数

		/// <summary>
		/// Default 0; copied unchanged by the copy constructor.
		/// </summary>
		public Int32 BitFlags32;

		/// <summary>
		/// Set to -1 by both constructors until assigned.
		/// </summary>
		private Int32 m_textureClearColor;
		private Int32 m_alphaClearColor;
		private Int32 m_bumpClearColor;

		private unsafe MQCDocument* m_doc;

		private List<EditData> m_editDataItems;

		#endregion

		#region プロパティ, インデクサ

		/// <summary>
		/// The getter creates an empty list on demand, and the setter turns null into an empty
		/// list, so this property never yields null.
		/// </summary>
		public List<EditData> EditDataItems
		{
			get
			{
				if (m_editDataItems == null)
				{
					m_editDataItems = new List<EditData>();
				}
				return m_editDataItems;
			}
			set
			{
				if (value == null)
				{
					value = new List<EditData>();
				}
				m_editDataItems = value;
			}
		}

		/// <summary>
		/// A read-only wrapper over the same list, so later changes still show through it. When
		/// there is no list yet, it returns an empty collection without creating one.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		ReadOnlyCollection<EditData> IDocumentFormat.EditDataItems
		{
			get
			{
				if (m_editDataItems != null)
				{
					return m_editDataItems.AsReadOnly();
				}

				return Array.AsReadOnly(new EditData[0x00]);
			}
		}

		public virtual int AlphaClearColor
		{
			get
			{
				return m_alphaClearColor;
			}
			set
			{
				m_alphaClearColor = value;
			}
		}

		public virtual int BumpClearColor
		{
			get
			{
				return m_bumpClearColor;
			}
			set
			{
				m_bumpClearColor = value;
			}
		}

		public virtual int TextureClearColor
		{
			get
			{
				return m_textureClearColor;
			}
			set
			{
				m_textureClearColor = value;
			}
		}

		/// <summary>
		/// Excluded from XML serialization; copies made through the copy constructor share this
		/// pointer.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public virtual unsafe MQCDocument* MQDocument
		{
			get
			{
				return m_doc;
			}
			set
			{
				m_doc = value;
			}
		}
		#endregion

		#region イベント

		/// <summary>
		/// With a null src, the result matches the parameterless constructor except that
		/// m_editDataItems stays null until EditDataItems creates it.
		/// </summary>
		public unsafe DocumentFormat(DocumentFormat src)
		{
			#region クラス初期化

			this.BitFlags32 = 0x00;
			m_textureClearColor = -1;
			m_alphaClearColor = -1;
			m_bumpClearColor = -1;
			m_doc = null;
			this.IsCloneTrans = true;
			this.IsRecursiveTrans = true;
			this.IsIxverenteTexture = false;
			this.IsClrTextureOnIxverente = false;
			this.IsIxverenteAlpha = false;
			this.IsClrAlphaOnIxverente = false;
			this.IsIxverenteBump = false;
			this.IsClrBumpOnIxverente = false;
			#endregion

			if (src != null)
			{
				#region クラス複講

				m_doc = src.MQDocument;
				BitFlags32 = src.BitFlags32;
				m_textureClearColor = src.m_textureClearColor;
				m_alphaClearColor = src.m_alphaClearColor;
				m_bumpClearColor = src.m_bumpClearColor;
				
				// Side effect: a source that has no list is given an empty one.
				if (src.m_editDataItems == null)
				{
					src.m_editDataItems = new List<EditData>();
				}

				m_editDataItems =
					new List<EditData>(src.m_editDataItems.Count);

				// Each entry is a MemberwiseClone, so editing a copy's items leaves the source's
				// items unchanged; Clone is called on every entry, so entries must be non-null
				// here.
				foreach (EditData entry in src.m_editDataItems)
				{
					m_editDataItems.Add(entry.Clone());
				}
				#endregion
			}
		}

		public unsafe DocumentFormat()
		{
			#region クラス初期化

			this.BitFlags32 = 0x00;

			m_textureClearColor = -1;
			m_alphaClearColor = -1;
			m_bumpClearColor = -1;
			m_doc = null;
			m_editDataItems = new List<EditData>();
			this.IsCloneTrans = true;
			this.IsRecursiveTrans = true;
			this.IsIxverenteTexture = false;
			this.IsClrTextureOnIxverente = false;
			this.IsIxverenteAlpha = false;
			this.IsClrAlphaOnIxverente = false;
			this.IsIxverenteBump = false;
			this.IsClrBumpOnIxverente = false;
			#endregion
		}

		public DocumentFormat Clone()
		{
			return new DocumentFormat(this);
		}

		/// <summary>
		/// Virtual, so ICloneable.Clone follows any override, while the typed Clone always builds a
		/// DocumentFormat.
		/// </summary>
		public virtual object InterfaceClone()
		{
			return new DocumentFormat(this);
		}

		object ICloneable.Clone()
		{
			return InterfaceClone();
		}

		/// <summary>
		/// Returns the first match in list order and skips null entries; later entries with the
		/// same ID are never reached.
		/// </summary>
		public virtual EditData ItemFromID(System.UInt32 UniqueID)
		{
			if (m_editDataItems != null)
			{
				foreach (EditData ed in m_editDataItems)
				{
					if (ed != null && ed.UniqueID == UniqueID)
					{
						return ed;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// String.Compare is case-sensitive, so "Mat" does not match "mat"; a null name returns
		/// null without scanning.
		/// </summary>
		public virtual EditData ItemFromName(string matName)
		{
			if (m_editDataItems != null && matName != null)
			{
				foreach (EditData ed in m_editDataItems)
				{
					if (ed != null && String.Compare(ed.MaterialName, matName) == 0)
					{
						return ed;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns null for an out-of-range index, for example index 3 or -1 on a three-item list.
		/// </summary>
		public virtual EditData ItemFromIndex(Int32 index)
		{
			if (0 <= index)
			{
				if (m_editDataItems != null && index < m_editDataItems.Count)
				{
					return m_editDataItems[index];
				}
			}
			return null;
		}

		/// <summary>
		/// 編集データから指定したID値を持つインデックス値を取得
		/// </summary>
		/// <param name="UniqueID"></param>
		/// <returns></returns>
		public virtual int ItemIndexFromID(System.UInt32 UniqueID)
		{
			// Returns -1 when no entry has the ID; on duplicates it gives the first index.
			if (m_editDataItems != null)
			{
				for (int i = 0; i < m_editDataItems.Count; ++i)
				{
					if (m_editDataItems[i].UniqueID == UniqueID)
					{
						return i;
					}
				}
			}
			return -1;
		}
		
		public virtual EditData.SelectedCollection ItemsOnSelected()
		{
			return this.ItemsOnSelected(-1);
		}
		#endregion
	}

	#endregion
}
