/*
 * Keeps eight boolean options as bits of the public BitFlags32 field, so XML stores one integer
 * while each property reads or writes its own bit through GetFlag and SetFlag. ItemsOnSelected
 * gathers edit data in priority order: an item picked by list index, then the host document's
 * current material, then its selected materials. Materials are matched to edit data by unique ID
 * through ItemFromID, and a list check keeps duplicates out.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace UVTexIxveren
{
	/// <summary>
	/// 変換設定, 編集データ (the option flags, kept in BitFlags32, and the selection)
	/// </summary>
	public partial class DocumentFormat
	{
		#region フラグ

		/// <summary>
		/// Each flag is a separate bit, so any mix fits in one integer; for example, clone and
		/// recursive both on gives 0x03.
		/// </summary>
		const Int32 CloneTransFlag = 0x01;
		const Int32 RecursiveTransFlag = 0x02;
		const Int32 IxverenteTextureFlag = 0x04;
		const Int32 ClrTextureOnIxverenteFlag = 0x08;
		const Int32 IxverenteAlphaFlag = 0x10;
		const Int32 ClrAlphaOnIxverenteFlag = 0x20;
		const Int32 IxverenteBumpFlag = 0x40;
		const Int32 ClrBumpOnIxverenteFlag = 0x80;

		bool GetFlag(Int32 flag)
		{
			// Any nonzero masked result counts as set, so a mask with several bits reports true if
			// any one of them is set.
			return (BitFlags32 & flag) != 0;
		}

		void SetFlag(Int32 flag, bool value)
		{
			// OR sets the bit and AND with its complement clears it, leaving every other bit
			// unchanged; for example, clearing 0x02 from 0x07 gives 0x05.
			BitFlags32 = value ? (BitFlags32 | flag) : (BitFlags32 & ~flag);
		}

		#endregion

		#region プロパティ

		// The flags are stored once, through BitFlags32, so they are hidden from XML.

		[XmlIgnore]
		public virtual bool IsCloneTrans
		{
			// The getter's bool is marshaled as a single byte for unmanaged callers.
			[return: MarshalAs(UnmanagedType.U1)]
			get { return GetFlag(CloneTransFlag); }
			set { SetFlag(CloneTransFlag, value); }
		}

		[XmlIgnore]
		public virtual bool IsRecursiveTrans
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return GetFlag(RecursiveTransFlag); }
			set { SetFlag(RecursiveTransFlag, value); }
		}

		[XmlIgnore]
		public virtual bool IsIxverenteTexture
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return GetFlag(IxverenteTextureFlag); }
			set { SetFlag(IxverenteTextureFlag, value); }
		}

		[XmlIgnore]
		public virtual bool IsClrTextureOnIxverente
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return GetFlag(ClrTextureOnIxverenteFlag); }
			set { SetFlag(ClrTextureOnIxverenteFlag, value); }
		}

		[XmlIgnore]
		public virtual bool IsIxverenteAlpha
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return GetFlag(IxverenteAlphaFlag); }
			set { SetFlag(IxverenteAlphaFlag, value); }
		}

		[XmlIgnore]
		public virtual bool IsClrAlphaOnIxverente
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return GetFlag(ClrAlphaOnIxverenteFlag); }
			set { SetFlag(ClrAlphaOnIxverenteFlag, value); }
		}

		[XmlIgnore]
		public virtual bool IsIxverenteBump
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return GetFlag(IxverenteBumpFlag); }
			set { SetFlag(IxverenteBumpFlag, value); }
		}

		[XmlIgnore]
		public virtual bool IsClrBumpOnIxverente
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return GetFlag(ClrBumpOnIxverenteFlag); }
			set { SetFlag(ClrBumpOnIxverenteFlag, value); }
		}

		#endregion

		#region メソッド

		/// <summary>
		/// The edit data of the item at index (-1 for none) first, then of the host's current
		/// material, then of its selected materials; each item once, and only materials that have
		/// edit data. Empty without a document.
		/// </summary>
		public virtual unsafe EditData.SelectedCollection ItemsOnSelected(Int32 index)
		{
			var items = new List<EditData>();
			if (m_doc != null)
			{
				// An index outside the list, including -1, yields null and adds nothing.
				EditData forced = ItemFromIndex(index);
				if (forced != null)
				{
					items.Add(forced);
				}

				MQCMaterial* current = m_doc->GetMaterial(m_doc->GetCurrentMaterialIndex());
				if (current != null)
				{
					EditData item = ItemFromID((uint)current->GetUniqueID());
					// The check stops the indexed item from being added again when it also belongs
					// to the current material.
					if (item != null && !items.Contains(item))
					{
						items.Add(item);
					}
				}

				for (int i = 0; i < m_doc->GetMaterialCount(); ++i)
				{
					MQCMaterial* mat = m_doc->GetMaterial(i);
					// Null material slots and unselected materials are skipped; a selected
					// material without edit data adds nothing.
					if (mat == null || !mat->IsSelected())
					{
						continue;
					}
					EditData item = ItemFromID((uint)mat->GetUniqueID());
					if (item != null && !items.Contains(item))
					{
						items.Add(item);
					}
				}
			}
			return new EditData.SelectedCollection(items.AsReadOnly());
		}

		#endregion
	}
}
