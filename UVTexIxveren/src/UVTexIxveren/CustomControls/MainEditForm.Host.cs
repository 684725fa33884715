using System;
using Forms = System.Windows.Forms;

namespace UVTexIxveren.CustomControls
{
	public partial class MainEditForm
	{
		/// <summary>
		/// Shows (flag non-zero) or hides the dialog for the host's document and returns whether it
		/// is shown. The first showing builds the dialog's data from the document.
		/// </summary>
		public unsafe Int32 Activate(MQCDocument* doc, Int32 flag)
		{
			using (var lock_ = new MQCLI.Lock(this.m_lock)) {
				this.m_docData.MQDocument = doc;
				if (0 != flag) {
					this.m_isFirstActivate = false;
					this.m_docData.OnMQOModified(this, false);
					this.Show();
				} else {
					this.Hide();
				}
				return this.Visible ? 1 : 0;
			}
		}

		/// <summary>プラグインの終了時にダイアログを破棄します。</summary>
		public unsafe void Exit()
		{
			this.m_docData.MQDocument = null;
			this.Dispose();
		}

		/// <summary>ドキュメントが開かれた際のイベントを受け取って実行します。</summary>
		public unsafe void OnNewDocument(MQCDocument* doc, SByte* filename, MQStationPlugin.NEW_DOCUMENT_PARAM* param)
		{
			this.m_docData.MQDocument = doc;
			this.m_docData.OnMQOLoaded(this, (null != param) ? param->Op : 0);
		}

		/// <summary>Closing by the user only hides the dialog; the plug-in can show it again.</summary>
		protected override void OnFormClosing(Forms.FormClosingEventArgs e)
		{
			if (e.CloseReason == Forms.CloseReason.UserClosing) {
				e.Cancel = true;
				this.Activate(0);
			}
			base.OnFormClosing(e);
		}

		/// <summary>UV変換バッファを開放します。</summary>
		unsafe void ReleaseUnmanagedResources()
		{
			var buffer = this.m_pUVBuffer;
			this.m_pUVBuffer = null;
			if (null != buffer) {
				Module1.DestructUVTransformedBuffer(buffer);
				Module1.delete(buffer);
			}
		}
	}
}
