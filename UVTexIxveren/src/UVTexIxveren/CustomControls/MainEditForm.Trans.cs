using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Forms = System.Windows.Forms;

namespace UVTexIxveren.CustomControls
{
	public partial class MainEditForm
	{
		public partial class Document
		{
			/// <summary>
			/// 変換: the UVs of the current object's faces (and its children's when recursive, of a
			/// copy when cloning) are moved by their material's executable settings, and the faces
			/// get the target material where one is set. Refused, with a message, when nothing is
			/// executable or a set target is missing or the material itself.
			/// </summary>
			public unsafe void TryTrans(MainEditForm dlg)
			{
				var doc = this.MQDocument;
				if (null == doc || null == dlg) return;

				var executable = EditDataItems.Where(item => item.IsTransExecutableStatus).ToList();
				if (0 == executable.Count) {
					Forms.MessageBox.Show(dlg, "変換できるマテリアル設定がありません。変換するマテリアルにチェックを入れ、0以外のスケールを設定してください。", "変換");
					return;
				}
				var invalid = executable.Where(item => UInt32.MaxValue != item.ToMaterialID
					&& (null == Module1.FindMaterialById(doc, item.ToMaterialID) || item.UniqueID == item.ToMaterialID)).ToList();
				if (0 < invalid.Count) {
					var message = new StringBuilder();
					message.AppendLine("変換時のマテリアル変更先が無効な設定があります。");
					foreach (var item in invalid) message.AppendLine(item.MaterialName);
					Forms.MessageBox.Show(dlg, message.ToString(), "変換");
					return;
				}
				var indices = Module1.CollectObjectIndices(doc, this.IsRecursiveTrans);
				if (0 == indices.Count) {
					Forms.MessageBox.Show(dlg, "変換するオブジェクトがありません。", "変換");
					return;
				}

				//複製に書き込む場合は、複製をドキュメントの末尾に親子の順で加えます。
				if (this.IsCloneTrans) {
					indices = indices.Select(i => {
						MQCObject* clone = doc->GetObject(i)->Clone();
						clone->SetName(clone->GetName() + "_clone");
						return doc->AddObject(clone);
					}).ToList();
				}

				foreach (var i in indices) {
					MQCObject* obj = doc->GetObject(i);
					for (int f = 0; f < obj->GetFaceCount(); ++f) {
						MQCMaterial* mat = doc->GetMaterial(obj->GetFaceMaterial(f));
						if (null == mat) continue;
						var item = executable.Find(e => e.UniqueID == (UInt32) mat->GetUniqueID());
						if (null == item) continue;

						int n = obj->GetFacePointCount(f);
						MQCoordinate* uv = stackalloc MQCoordinate[n];
						obj->GetFaceCoordinateArray(f, uv);
						for (int k = 0; k < n; ++k) {
							uv[k].u = Module1.TransformCoordinate(uv[k].u, item.MoveU, item.ScaleU, item.Padding);
							uv[k].v = Module1.TransformCoordinate(uv[k].v, item.MoveV, item.ScaleV, item.Padding);
						}
						obj->SetFaceCoordinateArray(f, uv);
						if (UInt32.MaxValue != item.ToMaterialID) {
							obj->SetFaceMaterial(f, MaterialIndexFromID(doc, item.ToMaterialID));
						}
					}
				}

				//テクスチャ統合
				if (this.IsIxverenteTexture || this.IsIxverenteAlpha || this.IsIxverenteBump) {
					using (var ixverentor = new ImageIxverentor(doc, m_payload)) {
						var errors = ixverentor.errorMessage;
						if (!string.IsNullOrEmpty(errors)) Forms.MessageBox.Show(dlg, errors, "テクスチャ統合");
					}
				}

				doc->NotifyChanged();
				this.RefreshDialog(dlg, -1);
			}

			/// <summary>The document's index of the material with the unique id, -1 when none.</summary>
			static unsafe int MaterialIndexFromID(MQCDocument* doc, UInt32 uid)
			{
				for (int i = 0; i < doc->GetMaterialCount(); ++i) {
					if ((UInt32) doc->GetMaterial(i)->GetUniqueID() == uid) return i;
				}
				return -1;
			}
		}
	}
}
