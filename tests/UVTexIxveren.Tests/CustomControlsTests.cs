/*
 * Tests the custom controls on their own: GLPanel's paint events, buffered painting and aspect
 * sizing, the main window's foldable setting groups, and the edge counting of the drawing
 * FaceBuffer. ShowUntil shows a form and pumps messages until a condition holds, giving WinForms
 * and GL time to create handles and paint. Parallel test runs are switched off for the whole
 * assembly, so no two tests drive the message loop, the open forms and the cursor at once.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;
using UVTexIxveren.CustomControls;
using Xunit;
using ScriptFace = UVTexIxveren.Scripting.ScriptMain.Face;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CustomControlsTests
{
    /// <summary>Shows the form and pumps messages until done() or a few seconds pass.</summary>
    internal static void ShowUntil(Form form, Func<bool> done)
    {
        form.Show();
        // The ten-second cap ends the wait without failing; the assertions after it report what
        // was reached.
        var until = DateTime.Now.AddSeconds(10);
        while (!done() && DateTime.Now < until)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }

    [Fact]
    public void GLPanelRunsItsHandlersWithACurrentContext()
    {
        using (var form = new Form { ClientSize = new Size(80, 80) })
        {
            var panel = new GLPanel { Dock = DockStyle.Fill, GLDock = DockStyle.Fill };
            form.Controls.Add(panel);
            int preCount = 0, paintCount = 0;
            Color pixel = Color.Empty;
            // The pre-paint handler must run once however many paints follow.
            panel.GLPrePaintOnce += (s, e) => preCount++;
            panel.GLPaint += (s, e) =>
            {
                var control = (OpenTK.GLControl)s;
                control.MakeCurrent();
                GL.Viewport(0, 0, control.Width, control.Height);
                GL.ClearColor(Color.FromArgb(255, 200, 40, 10));
                GL.Clear(ClearBufferMask.ColorBufferBit);
                var rgba = new byte[4];
                // Reads back pixel (1,1) just cleared; GL returns the bytes in R, G, B, A order,
                // while Color.FromArgb takes alpha first.
                GL.ReadPixels(1, 1, 1, 1, PixelFormat.Rgba, PixelType.UnsignedByte, rgba);
                pixel = Color.FromArgb(rgba[3], rgba[0], rgba[1], rgba[2]);
                control.SwapBuffers();
                paintCount++;
            };
            ShowUntil(form, () => paintCount > 0);
            // A second paint shows that the one-time pre-paint does not run again.
            panel.Invalidate();
            ShowUntil(form, () => paintCount > 1);

            Assert.Equal(1, preCount);
            Assert.True(paintCount > 1);
            Assert.Equal(GLPanel.PrePaintStatus.Complete, panel.GLPrePaintStatus);
            Assert.Equal(Color.FromArgb(255, 200, 40, 10), pixel);
        }
    }

    class PaintedPanel : GLPanel
    {
        /// <summary>
        /// Exposes the protected OnGLPaint so the test can pass its own PaintEventArgs.
        /// </summary>
        public void PaintWith(PaintEventArgs e) => OnGLPaint(e);
    }

    [Fact]
    public void BufferedPaintReleasesItsOwnGraphicsAndLeavesTheCallers()
    {
        using (var form = new Form { ClientSize = new Size(80, 80) })
        using (var bitmap = new Bitmap(80, 80))
        using (var screen = Graphics.FromImage(bitmap))
        {
            // With GLLastFrameBuffer on, the test expects the handler to get a Graphics other than
            // the caller's.
            var panel = new PaintedPanel { Dock = DockStyle.Fill, GLDock = DockStyle.Fill, GLLastFrameBuffer = true };
            form.Controls.Add(panel);
            Graphics buffered = null;
            panel.GLPaint += (s, e) => buffered = e.Graphics;
            // CanFocus turns true once the panel has a handle and is visible and enabled.
            ShowUntil(form, () => panel.CanFocus);

            panel.PaintWith(new PaintEventArgs(screen, new Rectangle(0, 0, 80, 80)));

            Assert.NotSame(screen, buffered);
            // A disposed System.Drawing Graphics throws ArgumentException when used, so this shows
            // the panel released its own buffer Graphics.
            Assert.Throws<ArgumentException>(() => buffered.DpiX);
            // The caller's Graphics must still work after the paint.
            screen.Clear(Color.Red);
        }
    }

    [Fact]
    public void AspectFitsInsideWithLetterboxAndCoversWithout()
    {
        using (var panel = new GLPanel { Size = new Size(200, 100), GLDock = DockStyle.Fill, GLAspect = new Size(16, 9) })
        {
            // Letterboxed, 16:9 fits inside 200×100 at full height: 100×16/9 ≈ 177.8, given as 178
            // wide. Without letterbox it covers the full width: 200×9/16 = 112.5, given as 112
            // high.
            Assert.Equal(new Size(178, 100), panel.GLSize);
            panel.GLLetterBoxEnabled = false;
            Assert.Equal(new Size(200, 112), panel.GLSize);
        }
    }

    [Fact]
    public void AFoldedGroupWrittenBackHidesItsPanelAndKeepsItsHeader()
    {
        using (var host = new PluginHost())
        {
            // MenuGroupVisibles is private on MainEditForm_Base; its indexer, reached as the
            // property named Item, is keyed by the group's header label name.
            var visibles = typeof(MainEditForm_Base).GetProperty("MenuGroupVisibles", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(host.Window);
            var group = visibles.GetType().GetProperty("Item");
            group.SetValue(visibles, false, new object[] { "lblMaterialEdit" });
            Assert.False(host.Control<TableLayoutPanel>("tblMaterialEdit").Visible);
            Assert.True(host.Control<Label>("lblMaterialEdit").Visible);
            Assert.False((bool)group.GetValue(visibles, new object[] { "lblMaterialEdit" }));
        }
    }

    /// <summary>
    /// Builds a face whose points are consecutive U,V pairs of uv, all white; every other argument
    /// is the same for each face.
    /// </summary>
    static ScriptFace Face(params float[] uv) =>
        new ScriptFace(0, 0, 0, 1, Enumerable.Range(0, uv.Length / 2)
            .Select(i => new ScriptFace.Point(uv[2 * i], uv[2 * i + 1], Color.White, 0, 0, 1)).ToArray());

    [Fact]
    public void FaceBufferCountsSharedAndBorderEdges()
    {
        // Two triangles share the diagonal; a quad shares its left side with the second one.
        var buffer = new Drawing.FaceBuffer(new[]
        {
            Face(0, 0, 1, 0, 0, 1),
            Face(1, 0, 1, 1, 0, 1),
            Face(1, 0, 2, 0, 2, 1, 1, 1),
            Face(5, 5, 6, 6),
        });

        // The two-point face makes no polygon and is dropped, leaving three.
        Assert.Equal(3, buffer.Faces.Count);
        // 3 + 3 + 4 = 10 edges, less the two that both owners share, gives 8: two shared and six
        // with one owner.
        Assert.Equal(8, buffer.Edges.Count);
        var shared = buffer.Edges.Where(e => e.OwnerCount == 2).Select(e => (e.BeginPoint.X, e.BeginPoint.Y, e.EndPoint.X, e.EndPoint.Y)).OrderBy(e => e).ToArray();
        // Both shared edges begin at (1,0): the diagonal to (0,1) and the side up to (1,1), which
        // the quad walks the other way.
        Assert.Equal(new[] { (1f, 0f, 0f, 1f), (1f, 0f, 1f, 1f) }, shared);
        Assert.Equal(6, buffer.Edges.Count(e => e.OwnerCount == 1));
    }
}
