using System;
using System.Drawing;
using System.Windows.Forms;
using DotNetEx.String;
using MQCLI;
using UVTexIxveren.Scripting;

namespace UVTexIxveren.CustomControls
{
	public partial class VertexColorCustomBakeForm
	{
		/// <summary>
		/// The faces of the current object's selected materials, from the document snapshot, run
		/// through the selected script and kept for drawing; then the canvas is painted again.
		/// </summary>
		unsafe void UVBufferRebuild()
		{
			using (new Lock(m_drawLock))
			{
				m_drawFaceBuffer = null;
				IDocumentFormat doc = m_config == null ? null : m_config.Document;
				if (m_pUVBuffer != null && doc != null)
				{
					Module1.RebuildUVNormalTransformedBuffer(m_pUVBuffer, doc.MQDocument, doc.ItemsOnSelected());
					ScriptMain.Face[] faces = Module1.ToScriptFaces(m_pUVBuffer);
					ScriptObject script = propGrid.SelectedObject as ScriptObject;
					if (script != null && script.ScriptMain != null)
					{
						try
						{
							script.ScriptMain.OnUVOperation(faces);
						}
						catch (System.Exception ex)
						{
							MessageBox.Show(ex.ToNestedMultilineString(), script.DisplayName);
						}
					}
					m_drawFaceBuffer = new Drawing.FaceBuffer(faces);
				}
			}
			if (pnlGL.GLPaintSuspend)
			{
				pnlGL.GLPaintSuspend = false;
			}
			pnlGL.Invalidate();
		}

		/// <summary>
		/// The bake preview at the canvas size: the background (image or colour) under the baked
		/// faces on the base colour, the border scaled from the save size.
		/// </summary>
		void UVBufferPaintToGraphics(Graphics g, Size size)
		{
			if (pnlGL.GLBackgroundImage != null)
			{
				using (var brush = new TextureBrush(pnlGL.GLBackgroundImage))
					g.FillRectangle(brush, 0, 0, size.Width, size.Height);
			}
			else
			{
				g.Clear(pnlGL.GLBackColor);
			}
			if (m_drawFaceBuffer == null || m_glShaderProgram == 0 || size.Width <= 0 || size.Height <= 0)
			{
				return;
			}
			Size saveSize = m_config.BakeTextureImageSize;
			float border = m_config.BakeTextureBorder * size.Width / Math.Max(1, saveSize.Width);
			pnlGL.GLContext.MakeCurrent(pnlGL.GLWindowInfo);
			using (Bitmap image = Module1.BakeImage(m_glShaderProgram, m_drawFaceBuffer, size.Width, size.Height, m_config.BakeTextureBaseColor, border))
			{
				g.DrawImageUnscaled(image, 0, 0);
			}
		}

		/// <summary>画像を保存: the bake at the save size, where the user chooses.</summary>
		void menuItemSaveImage_Click(object sender, EventArgs e)
		{
			Size size = m_config.BakeTextureImageSize;
			if (m_drawFaceBuffer == null || m_glShaderProgram == 0 || size.Width <= 0 || size.Height <= 0)
			{
				MessageBox.Show("保存する画像がありません。");
				return;
			}
			string path = MainEditForm.AskImageFilePath(this, m_config.BakeTextureLastFilePath);
			if (path == null)
			{
				return;
			}
			using (new Lock(m_drawLock))
			{
				pnlGL.GLContext.MakeCurrent(pnlGL.GLWindowInfo);
				using (Bitmap image = Module1.BakeImage(m_glShaderProgram, m_drawFaceBuffer, size.Width, size.Height, m_config.BakeTextureBaseColor, m_config.BakeTextureBorder))
				{
					MainEditForm.SaveImage(image, path);
				}
			}
			m_config.BakeTextureLastFilePath = path;
		}
	}
}
