/*
 * Drives the plug-in's UV canvas directly: drags are fed by moving the real cursor and calling the
 * window's private mouse-move handler, and paints are rendered by calling its private paint
 * handler into a bitmap. The drag test checks that selecting grid cells sets a material's move and
 * scale and that a right click abandons a drag; the paint test samples the bitmap where moved
 * faces and vertex colours should show.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public unsafe class CanvasTests
{
    static Control GLSurface(PluginHost host)
    {
        var panel = host.Control<UVTexIxveren.CustomControls.GLPanel>("pnlGL");
        // The GL surface is the panel's first child and is used only after the panel's first paint
        // has completed.
        Ui.Pump(() => panel.GLPrePaintStatus == UVTexIxveren.CustomControls.GLPanel.PrePaintStatus.Complete);
        return panel.Controls[0];
    }

    static void Mouse(PluginHost host, Control surface, MouseButtons button, float cellX, float cellY)
    {
        // cellX and cellY count cells of an 8×8 division of the surface; 2.5 is the middle of the
        // third column. The event's own coordinates are zero, so the position reaches the handler
        // only through Cursor.Position.
        Cursor.Position = surface.PointToScreen(new Point((int)(surface.Width * cellX / 8), (int)(surface.Height * cellY / 8)));
        Ui.Call(host.Window, "pnlGL_GLMouseMove", surface, new MouseEventArgs(button, 0, 0, 0, 0));
    }

    [Fact]
    public void DragOverGridCellsSetsMoveAndScaleAndARightClickCancels()
    {
        using (var host = new PluginHost())
        {
            var surface = GLSurface(host);
            host.Control<ComboBox>("cmbResolution").SelectedIndex = 0;
            Mouse(host, surface, MouseButtons.Left, 2.5f, 0.5f);
            Mouse(host, surface, MouseButtons.Left, 3.5f, 1.5f);
            Mouse(host, surface, MouseButtons.None, 3.5f, 1.5f);

            var red = host.Item("red");
            // Dragging from cell (2,0) to cell (3,1) covers two columns and two rows: move U is
            // 2/8 = 0.25, move V is 0, and scale is 2/8 = 0.25 both ways.
            Assert.Equal(new[] { 0.25f, 0f, 0.25f, 0.25f }, new[] { red.MoveU, red.MoveV, red.ScaleU, red.ScaleV });
            Assert.Equal("0.2500", host.Control<TextBox>("txtMovU").Text);

            Mouse(host, surface, MouseButtons.Left, 0.5f, 0.5f);
            // A right button during a new left drag, then release, leaves the values from the
            // first drag.
            Mouse(host, surface, MouseButtons.Right, 5.5f, 5.5f);
            Mouse(host, surface, MouseButtons.None, 5.5f, 5.5f);
            Assert.Equal(new[] { 0.25f, 0f, 0.25f, 0.25f }, new[] { red.MoveU, red.MoveV, red.ScaleU, red.ScaleV });
        }
    }

    static Bitmap Paint(PluginHost host, Control surface)
    {
        var image = new Bitmap(surface.Width, surface.Height);
        using (var g = Graphics.FromImage(image))
            Ui.Call(host.Window, "pnlGL_GLPaint", surface, new PaintEventArgs(g, surface.ClientRectangle));
        return image;
    }

    /// <summary>
    /// u and v are fractions of the bitmap's width and height.
    /// </summary>
    static Color At(Bitmap image, float u, float v) => image.GetPixel((int)(u * image.Width), (int)(v * image.Height));

    [Fact]
    public void PaintPutsTheFacesWhereTheSettingsMoveThemOrInTheirVertexColours()
    {
        using (var host = new PluginHost())
        {
            var surface = GLSurface(host);
            host.Type("txtSclU", "0.5");
            host.Type("txtSclV", "0.5");
            host.Type("txtMovU", "0.5");

            using (var image = Paint(host, surface))
            {
                // After halving the scale and moving U by 0.5, the sample at (0.75,0.375) must be
                // clearly red, while (0.25,0.75) must be a grey with equal channels.
                var moved = At(image, 0.75f, 0.375f);
                Assert.True(moved.R > moved.G + 60 && moved.R > moved.B + 60, moved.ToString());
                var outside = At(image, 0.25f, 0.75f);
                Assert.True(outside.R == outside.G && outside.G == outside.B, outside.ToString());
            }

            host.Control<RadioButton>("rdbDisplayVColorPreview").Checked = true;
            using (var image = Paint(host, surface))
            {
                // Face 0 spans u 0..0.5, v 0.5..1 with red, yellow, white and green corners.
                var nearRed = At(image, 0.02f, 0.98f);
                Assert.True(nearRed.R > 200 && nearRed.G < 40 && nearRed.B < 40, nearRed.ToString());
                var nearGreen = At(image, 0.48f, 0.98f);
                Assert.True(nearGreen.G > 200 && nearGreen.R < 40, nearGreen.ToString());
            }
        }
    }
}
