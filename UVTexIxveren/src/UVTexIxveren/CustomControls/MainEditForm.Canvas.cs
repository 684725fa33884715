using System;
using System.Collections.Generic;
using System.Drawing;
using OpenTK.Graphics.OpenGL;
using Forms = System.Windows.Forms;

namespace UVTexIxveren.CustomControls
{
	public partial class MainEditForm
	{
		/// <summary>The colours the edited materials are drawn in, by their place in the selection.</summary>
		static readonly Color[] s_materialColors = {
			Color.FromArgb(255, 40, 40), Color.FromArgb(40, 120, 255), Color.FromArgb(20, 170, 60),
			Color.FromArgb(230, 150, 0), Color.FromArgb(170, 60, 220), Color.FromArgb(0, 170, 170),
		};

		/// <summary>
		/// キャンバスの描画: the edited materials' faces of the current object, where their settings
		/// put them (filled, outlined) and as they are (polygons), or in their vertex colours, over
		/// the background, with the grid, the cell under the mouse and the dragged range.
		/// </summary>
		unsafe void pnlGL_GLPaint(Object sender, Forms.PaintEventArgs e)
		{
			using (var lock_ = new MQCLI.Lock(this.m_drawLock)) {
				var glControl = (OpenTK.GLControl) sender;
				glControl.MakeCurrent();

				var items = this.m_docData.ItemsOnSelected();
				if (null != this.m_pUVBuffer) Module1.RebuildUVTransformedBuffer(this.m_pUVBuffer, this.m_docData.MQDocument, items);

				//マテリアル毎の描画データ
				var drawData = new List<MaterialDrawData>(items.Count);
				for (int i = 0; i < items.Count; ++i) {
					var color = s_materialColors[i % s_materialColors.Length];
					var rect = new RectangleF(items[i].MoveU, items[i].MoveV, items[i].ScaleU, items[i].ScaleV);
					drawData.Add(new MaterialDrawData(rect, new SolidBrush(Color.FromArgb(96, color)), new Pen(color)) { isCurrent = (0 == i) });
				}

				try {
					var size = glControl.ClientSize;
					using (var frame = Module1.RenderOffscreen(size.Width, size.Height, () => PaintCanvas(size, drawData))) {
						e.Graphics.DrawImageUnscaled(frame, 0, 0);
					}
				} finally {
					foreach (var data in drawData) data.Dispose();
				}
			}
		}

		/// <summary>Draws the canvas in UV space: u to the right, v down, the 0..1 square filling it.</summary>
		unsafe void PaintCanvas(Size size, List<MaterialDrawData> drawData)
		{
			GL.MatrixMode(MatrixMode.Projection);
			GL.LoadIdentity();
			GL.Ortho(0, 1, 0, 1, -1, 1);
			GL.MatrixMode(MatrixMode.Modelview);
			GL.LoadIdentity();
			GL.Disable(EnableCap.Texture2D);
			GL.Enable(EnableCap.Blend);
			GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);

			//背景: 透明の市松模様か背景色
			GL.ClearColor(this.pnlGL.GLBackColor);
			GL.Clear(ClearBufferMask.ColorBufferBit);
			if (this.chkDisplayTransparent.Checked) {
				const int cell = 8;
				GL.Color3(Color.FromArgb(204, 204, 204));
				GL.Begin(PrimitiveType.Quads);
				for (int y = 0; y * cell < size.Height; ++y) {
					for (int x = (y & 1); x * cell < size.Width; x += 2) {
						PixelQuad(new RectangleF(x * cell, y * cell, cell, cell), size);
					}
				}
				GL.End();
			}

			var buffer = this.m_pUVBuffer;
			if (null != buffer) {
				if (this.rdbDisplayVColorPreview.Checked && 0 != this.m_glShaderProgram) {
					//頂点色プレビュー: clip space positions for the pass-through shader
					GL.UseProgram(this.m_glShaderProgram);
					ForEachFace(buffer, (pt, n, item) => {
						GL.Begin(PrimitiveType.TriangleFan);
						for (int k = 0; k < n; ++k) {
							GL.Color4(Module1.ColorFromPackedRgb(pt[k].Color));
							GL.Vertex2(pt[k].U * 2 - 1, pt[k].V * 2 - 1);
						}
						GL.End();
					});
					GL.UseProgram(0);
				} else {
					if (this.chkDisplayPoly.Checked) {
						//変換前のポリゴン
						GL.Color4(Color.FromArgb(160, 80, 80, 80));
						ForEachFace(buffer, (pt, n, item) => {
							GL.Begin(PrimitiveType.LineLoop);
							for (int k = 0; k < n; ++k) GL.Vertex2(pt[k].U, pt[k].V);
							GL.End();
						});
					}
					if (this.chkDisplayFill.Checked) {
						ForEachFace(buffer, (pt, n, item) => {
							GL.Color4(((SolidBrush) drawData[item].matBrush).Color);
							GL.Begin(PrimitiveType.TriangleFan);
							for (int k = 0; k < n; ++k) GL.Vertex2(pt[k].TransU, pt[k].TransV);
							GL.End();
						});
					}
					if (this.chkDisplayBorder.Checked) {
						ForEachFace(buffer, (pt, n, item) => {
							GL.Color4(drawData[item].matPen.Color);
							GL.Begin(PrimitiveType.LineLoop);
							for (int k = 0; k < n; ++k) GL.Vertex2(pt[k].TransU, pt[k].TransV);
							GL.End();
						});
						//マテリアルの変換先の枠 (the current material's drawn wider)
						foreach (var data in drawData) {
							GL.LineWidth(data.isCurrent ? 2 : 1);
							GL.Color4(data.matPen.Color);
							GL.Begin(PrimitiveType.LineLoop);
							GL.Vertex2(data.rect.Left, data.rect.Top);
							GL.Vertex2(data.rect.Right, data.rect.Top);
							GL.Vertex2(data.rect.Right, data.rect.Bottom);
							GL.Vertex2(data.rect.Left, data.rect.Bottom);
							GL.End();
						}
						GL.LineWidth(1);
					}
				}
			}

			var resolution = this.GridResolution;
			if (this.chkDisplayGrid.Checked && 0 < resolution) {
				GL.Color4(Color.FromArgb(128, 0, 0, 0));
				GL.Begin(PrimitiveType.Lines);
				for (int i = 1; i < resolution; ++i) {
					float t = (float) i / resolution;
					GL.Vertex2(t, 0f); GL.Vertex2(t, 1f);
					GL.Vertex2(0f, t); GL.Vertex2(1f, t);
				}
				GL.End();
			}

			//マウスの下のセルと、ドラッグ中の範囲
			var cursorRect = GetGridCursorRectangle(this.m_mousePosition);
			if (this.m_isMouseRangeSelecting) {
				var startRect = GetGridCursorRectangle(this.m_mouseDragStartPosition);
				if (!IsEmptyRectangleF(startRect) && !IsEmptyRectangleF(cursorRect)) cursorRect = RectangleF.Union(startRect, cursorRect);
			}
			if (!IsEmptyRectangleF(cursorRect)) {
				GL.Color4(Color.FromArgb(64, 255, 255, 0));
				GL.Begin(PrimitiveType.Quads);
				PixelQuad(cursorRect, size);
				GL.End();
			}
			GL.Disable(EnableCap.Blend);
		}

		/// <summary>Calls draw with each face's first point, its number of points and its material's place.</summary>
		unsafe delegate void FaceAction(UVTransformedBuffer.Point* points, int count, int item);

		static unsafe void ForEachFace(UVTransformedBuffer* buffer, FaceAction draw)
		{
			var pt = buffer->Points;
			for (int f = 0; f < buffer->FaceCount; ++f) {
				draw(pt, buffer->FacePointCounts[f], buffer->FaceItemIndices[f]);
				pt += buffer->FacePointCounts[f];
			}
		}

		/// <summary>A quad given in panel pixels (y down), in the canvas's UV units.</summary>
		static void PixelQuad(RectangleF rect, Size size)
		{
			float l = rect.Left / size.Width, r = rect.Right / size.Width;
			float t = rect.Top / size.Height, b = rect.Bottom / size.Height;
			GL.Vertex2(l, t); GL.Vertex2(r, t); GL.Vertex2(r, b); GL.Vertex2(l, b);
		}

		/// <summary>
		/// Mouse press and move on the canvas: a left drag selects a range of grid cells, and on
		/// release (seen at the next move) the edited materials get the range as move (its first
		/// cell) and scale (the cells it spans). A right click cancels the drag.
		/// </summary>
		void pnlGL_GLMouseMove(Object sender, Forms.MouseEventArgs e)
		{
			var position = this.mousePosition;
			if (0 != (e.Button & Forms.MouseButtons.Right)) {
				if (this.m_isMouseRangeSelecting) this.CancelRangeSelecting();
			} else if (0 != (e.Button & Forms.MouseButtons.Left)) {
				if (!this.m_isMouseRangeSelecting && !this.m_isMouseCanceled && position != EmptyPosition) {
					this.m_isMouseRangeSelecting = true;
					this.m_mouseDragStartPosition = position;
				}
			} else {
				if (this.m_isMouseRangeSelecting && this.m_mousePosition != EmptyPosition) {
					this.SetRangeToSelectedMaterials(this.m_mouseDragStartPosition, this.m_mousePosition);
				}
				this.m_isMouseRangeSelecting = false;
				this.m_isMouseCanceled = false;
				this.m_mouseDragStartPosition = EmptyPosition;
			}

			if (position != EmptyPosition || !this.m_isMouseRangeSelecting) this.m_mousePosition = position;
			if (position != EmptyPosition) this.lblStatus.Text = position.X + ", " + position.Y;
			this.pnlGL.Invalidate();
		}

		/// <summary>Escape cancels a drag on the canvas.</summary>
		protected override void OnKeyDown(Forms.KeyEventArgs e)
		{
			if (Forms.Keys.Escape == e.KeyCode && this.m_isMouseRangeSelecting) this.CancelRangeSelecting();
			base.OnKeyDown(e);
		}

		void CancelRangeSelecting()
		{
			this.m_isMouseRangeSelecting = false;
			this.m_isMouseCanceled = true;
			this.m_mouseDragStartPosition = EmptyPosition;
			this.pnlGL.Invalidate();
		}

		/// <summary>The cells from one corner to the other, as move and scale of the edited materials.</summary>
		void SetRangeToSelectedMaterials(Point from, Point to)
		{
			float resolution = this.GridResolution;
			var items = this.m_docData.ItemsOnSelected();
			if (0 >= resolution || 0 == items.Count) return;
			items.MoveU = Math.Min(from.X, to.X) / resolution;
			items.MoveV = Math.Min(from.Y, to.Y) / resolution;
			items.ScaleU = (Math.Abs(to.X - from.X) + 1) / resolution;
			items.ScaleV = (Math.Abs(to.Y - from.Y) + 1) / resolution;
			this.m_docData.RefreshDialog(this, -1);
		}
	}
}
