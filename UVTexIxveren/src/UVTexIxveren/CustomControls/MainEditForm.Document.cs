using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Forms = System.Windows.Forms;

namespace UVTexIxveren.CustomControls
{
	public partial class MainEditForm
	{
		public partial class Document
		{
			#region ダイアログ

			/// <summary>
			/// Shows the document's state in the dialog: the material lists, the edited materials'
			/// values (blank or indeterminate where they differ), the options and the current object.
			/// index is the edit list index to put first in the edited materials (-1: none).
			/// </summary>
			public unsafe void RefreshDialog(MainEditForm dlg, Int32 index)
			{
				if (null == dlg) return;
				// A refresh asked for while one runs comes from a control it sets; it is dropped.
				if (0 < m_refreshingLock.KeyCount) {
					this.IsComboboxIndexSelecting = false;
					return;
				}

				using (new DotNetEx.CounterKey.Lock(m_refreshingLock)) {
					var doc = this.MQDocument;

					//コンボボックスで選んだマテリアルをホストのカレントマテリアルにします。
					if (this.IsComboboxIndexSelecting) {
						this.IsComboboxIndexSelecting = false;
						var picked = ItemFromIndex(dlg.cmbSelMat.SelectedIndex);
						if (null != doc && null != picked) doc->SetCurrentMaterialIndex(MaterialIndexFromID(doc, picked.UniqueID));
					}

					var selected = ItemsOnSelected(index);

					//カレントオブジェクト名
					MQCObject* obj = (null == doc) ? null : doc->GetObject(doc->GetCurrentObjectIndex());
					dlg.lblCurObjName.Text = (null == obj) ? string.Empty : obj->GetName();

					//マテリアル一覧 (the host's names, which survive EditData.Reset)
					var names = EditDataItems.Select(item => {
						MQCMaterial* mat = Module1.FindMaterialById(doc, item.UniqueID);
						return (null != mat) ? mat->GetName() : (item.MaterialName ?? string.Empty);
					}).ToArray();
					SetItems(dlg.cmbSelMat, names);
					SetItems(dlg.cmbToMat, names);
					dlg.cmbSelMat.SelectedIndex = (0 < selected.Count) ? ItemIndexFromID(selected[0].UniqueID) : -1;
					dlg.cmbToMat.SelectedIndex = (0 < selected.Count) ? ItemIndexFromID(selected.ToMaterialID) : -1;

					//マテリアル毎の値
					var isTrans = selected.IsTransExecute;
					dlg.chkSelMatTrans.ThreeState = (null == isTrans);
					dlg.chkSelMatTrans.CheckState = (null == isTrans) ? Forms.CheckState.Indeterminate
						: ((bool) isTrans ? Forms.CheckState.Checked : Forms.CheckState.Unchecked);
					SetText(dlg.txtSclU, selected.ScaleU);
					SetText(dlg.txtSclV, selected.ScaleV);
					SetText(dlg.txtMovU, selected.MoveU);
					SetText(dlg.txtMovV, selected.MoveV);
					SetText(dlg.txtPadding, selected.Padding);

					//共通の値
					dlg.chkClone.Checked = IsCloneTrans;
					dlg.chkRecursive.Checked = IsRecursiveTrans;
					dlg.chkCmbTex.Checked = IsIxverenteTexture;
					dlg.chkCmbTexClear.Checked = IsClrTextureOnIxverente;
					dlg.chkCmbAlpha.Checked = IsIxverenteAlpha;
					dlg.chkCmbAlphaClear.Checked = IsClrAlphaOnIxverente;
					dlg.chkCmbBump.Checked = IsIxverenteBump;
					dlg.chkCmbBumpClear.Checked = IsClrBumpOnIxverente;
					SetText(dlg.txtCmbTexClearColor, TextureClearColor);
					SetText(dlg.txtCmbAlphaClearColor, AlphaClearColor);
					SetText(dlg.txtCmbBumpClearColor, BumpClearColor);
					SetText(dlg.txtBakeVColorClear, dlg.BakeTextureBaseColor);
					SetText(dlg.txtBakeVColorW, dlg.BakeTextureW);
					SetText(dlg.txtBakeVColorH, dlg.BakeTextureH);
					SetText(dlg.txtBakeVColorBorder, dlg.BakeTextureBorder);

					//編集できる状態
					dlg.tblEditEnabled = !this.IsEmpty;
					dlg.tblMaterialEditEnabled = (0 < selected.Count);
				}

				dlg.pnlGL.Invalidate();
			}

			/// <summary>Replaces a combo box's items only when they changed, so its selection is kept.</summary>
			static void SetItems(Forms.ComboBox cmb, string[] names)
			{
				if (cmb.Items.Cast<object>().Select(o => o.ToString()).SequenceEqual(names)) return;
				cmb.BeginUpdate();
				cmb.Items.Clear();
				cmb.Items.AddRange(names);
				cmb.EndUpdate();
			}

			/// <summary>
			/// Writes a value as the validators do, with the box's Tag as the format; a NaN (values
			/// that differ) leaves the box blank.
			/// </summary>
			static void SetText(Forms.Control ctrl, IFormattable value)
			{
				if (value is float && float.IsNaN((float) value)) {
					ctrl.Text = string.Empty;
					return;
				}
				try {
					ctrl.Text = value.ToString(null == ctrl.Tag ? null : ctrl.Tag.ToString(), null);
				}
				catch (FormatException) {
					ctrl.Text = value.ToString();
				}
			}

			#endregion

			#region ドキュメントの通知

			/// <summary>
			/// Brings the edit data in line with the document's materials, in the document's order:
			/// a material keeps its settings (matched by unique id), a new one gets fresh data, a
			/// removed one's data is dropped. Empty data is only built when isCreate is set.
			/// </summary>
			public unsafe void OnMQOModified(MainEditForm dlg, bool isCreate)
			{
				var doc = this.MQDocument;
				if (null != doc && (isCreate || !this.IsEmpty)) {
					var items = new List<EditData>(doc->GetMaterialCount());
					for (int i = 0; i < doc->GetMaterialCount(); ++i) {
						MQCMaterial* mat = doc->GetMaterial(i);
						var uid = (UInt32) mat->GetUniqueID();
						var item = ItemFromID(uid) ?? new EditData(uid, mat->GetName());
						item.MaterialName = mat->GetName();
						items.Add(item);
					}
					m_payload.EditDataItems = items;
				}
				this.RefreshDialog(dlg, -1);
			}

			/// <summary>
			/// A document was opened or closed: the data is dropped and rebuilt from the document.
			/// A non-zero op is the host's handle of the data saved with it (OnMQOSave); its options
			/// and the settings of the materials that still exist (by unique id, else by name) are
			/// restored.
			/// </summary>
			public unsafe void OnMQOLoaded(MainEditForm dlg, Int32 op)
			{
				var saved = (0 != op) ? ReadPayload(MQStationPlugin.GetElementText(op)) : null;
				var payload = new DocumentFormat();
				payload.MQDocument = this.MQDocument;
				if (null != saved) {
					payload.BitFlags32 = saved.BitFlags32;
					payload.TextureClearColor = saved.TextureClearColor;
					payload.AlphaClearColor = saved.AlphaClearColor;
					payload.BumpClearColor = saved.BumpClearColor;
				}
				m_payload = payload;

				if (null == this.MQDocument) {
					this.RefreshDialog(dlg, -1);
					return;
				}
				this.OnMQOModified(dlg, true);

				if (null != saved) {
					foreach (var item in m_payload.EditDataItems) {
						var from = saved.ItemFromID(item.UniqueID) ?? saved.ItemFromName(item.MaterialName);
						if (null == from) continue;
						item.IsTransExecute = from.IsTransExecute;
						item.ScaleU = from.ScaleU;
						item.ScaleV = from.ScaleV;
						item.MoveU = from.MoveU;
						item.MoveV = from.MoveV;
						item.Padding = from.Padding;
						var savedTarget = saved.ItemFromID(from.ToMaterialID);
						var target = (null == savedTarget) ? null
							: (ItemFromID(savedTarget.UniqueID) ?? ItemFromName(savedTarget.MaterialName));
						item.ToMaterialID = (null == target) ? UInt32.MaxValue : target.UniqueID;
						item.ToMaterialName = (null == target) ? null : target.MaterialName;
					}
					this.RefreshDialog(dlg, -1);
				}
			}

			/// <summary>The document is being saved: the data goes, as XML, into the host's element op.</summary>
			public void OnMQOSave(MainEditForm dlg, UInt32 op)
			{
				var serializer = new XmlSerializer(typeof(DocumentFormat));
				using (var writer = new StringWriter()) {
					serializer.Serialize(writer, m_payload);
					MQStationPlugin.SetElementText((Int32) op, writer.ToString());
				}
			}

			/// <summary>The saved data, or null when there is none or it cannot be read.</summary>
			static DocumentFormat ReadPayload(string text)
			{
				if (string.IsNullOrEmpty(text)) return null;
				try {
					using (var reader = new StringReader(text)) {
						return (DocumentFormat) new XmlSerializer(typeof(DocumentFormat)).Deserialize(reader);
					}
				}
				catch (InvalidOperationException) {
					return null;
				}
			}

			#endregion
		}
	}
}
