using System;
using System.Drawing;
using System.IO;
using Forms = System.Windows.Forms;

namespace UVTexIxveren.CustomControls
{
	public partial class MainEditForm
	{
		/// <summary>
		/// 頂点色ベイクの保存: asks for a file (starting at the last one) and writes the bake of
		/// the current settings there. A size that does not parse, or a cancelled dialog, writes
		/// nothing.
		/// </summary>
		unsafe void btnBakeVColor_Click(Object sender, EventArgs e)
		{
			int width, height;
			if (!int.TryParse(this.txtBakeVColorW.Text, out width) || !int.TryParse(this.txtBakeVColorH.Text, out height)
				|| 0 == width || 0 == height) {
				Forms.MessageBox.Show(this, "画像のサイズが正しくありません。", "頂点色ベイク");
				return;
			}
			if (0 == this.m_glShaderProgram) return;

			var path = AskImageFilePath(this, this.BakeTextureLastFilePath);
			if (null == path) return;

			var faces = Module1.GetBakeFaces(this.m_docData.MQDocument, this.m_docData.ItemsOnSelected());
			using (var lock_ = new MQCLI.Lock(this.m_drawLock)) {
				this.pnlGL.GLContext.MakeCurrent(this.pnlGL.GLWindowInfo);
				using (var image = Module1.BakeImage(this.m_glShaderProgram, faces, Math.Abs(width), Math.Abs(height), this.BakeTextureBaseColor, this.BakeTextureBorder)) {
					SaveImage(image, path);
				}
			}
			this.BakeTextureLastFilePath = path;
		}

		/// <summary>A save dialog for a PNG or BMP image starting at lastPath; null when cancelled.</summary>
		internal static string AskImageFilePath(Forms.IWin32Window owner, string lastPath)
		{
			using (var dialog = new Forms.SaveFileDialog()) {
				dialog.Filter = "PNG (*.png)|*.png|BMP (*.bmp)|*.bmp";
				if (!string.IsNullOrEmpty(lastPath)) {
					dialog.InitialDirectory = Path.GetDirectoryName(lastPath);
					dialog.FileName = Path.GetFileName(lastPath);
					dialog.FilterIndex = IsBmpPath(lastPath) ? 2 : 1;
				}
				return (Forms.DialogResult.OK == dialog.ShowDialog(owner)) ? dialog.FileName : null;
			}
		}

		/// <summary>Saves as BMP when the path ends in .bmp, else as PNG.</summary>
		internal static void SaveImage(Bitmap image, string path)
		{
			image.Save(path, IsBmpPath(path) ? System.Drawing.Imaging.ImageFormat.Bmp : System.Drawing.Imaging.ImageFormat.Png);
		}

		static bool IsBmpPath(string path)
		{
			return string.Equals(Path.GetExtension(path), ".bmp", StringComparison.OrdinalIgnoreCase);
		}
	}
}
