/*
 * Bakes vertex colours into image files through the plug-in's window and checks the pixels
 * written. Each bake goes through PressBake, which points the window's remembered save path at a
 * new empty folder, clicks the bake button and lets Ui.Answer fill in or cancel every modal window
 * that opens. Answer types the target path into the file dialog's name box. The first test builds
 * a two-triangle document, makes it current in the plug-in and reads colours inside, outside and
 * beside the faces; the second checks that a bad size or a cancelled dialog writes no file and
 * leaves the remembered path alone.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public unsafe class BakeTests
{
    /// <summary>A document of one object: a red triangle near the top left and a blue one near the bottom right.</summary>
    static MQCDocument* TwoTriangles()
    {
        var doc = MQCDocument.CreateNew();
        doc->AddMaterial("m");
        var obj = MQCObject.Create("tris");
        // Vertices 0-2 feed the first triangle and 3-5 the second.
        for (int i = 0; i < 6; ++i) obj->AddVertex(new MQPoint(i, i % 2, 0));
        // The first face's UVs span 0.1..0.4 and the test expects it red; the second spans
        // 0.6..0.9 and is expected blue, so in these packed values red sits in the low byte.
        foreach (var (first, uv, color) in new[] { (0, new[] { 0.1f, 0.1f, 0.4f, 0.1f, 0.1f, 0.4f }, 0xFF0000FFu), (3, new[] { 0.6f, 0.6f, 0.9f, 0.6f, 0.6f, 0.9f }, 0xFFFF0000u) })
        {
            int* v = stackalloc int[] { first, first + 1, first + 2 };
            int face = obj->AddFace(3, v);
            obj->SetFaceMaterial(face, 0);
            var coords = new[] { new MQCoordinate(uv[0], uv[1]), new MQCoordinate(uv[2], uv[3]), new MQCoordinate(uv[4], uv[5]) };
            // fixed pins the array so its address can be passed to the object for the length of
            // the call.
            fixed (MQCoordinate* c = coords) obj->SetFaceCoordinateArray(face, c);
            for (int k = 0; k < 3; ++k) obj->SetFaceVertexColor(face, k, color);
        }
        doc->AddObject(obj);
        return doc;
    }

    /// <summary>
    /// Presses 保存 and answers the save dialog with path (null: cancel); returns what was shown.
    /// The dialog starts in an empty folder: Mono's file dialog can hang closing while it still
    /// makes thumbnails of the images in its folder.
    /// </summary>
    static string PressBake(PluginHost host, string path)
    {
        var start = Directory.CreateDirectory(Path.Combine(host.Folder, Guid.NewGuid().ToString("N"))).FullName;
        // Writing the private remembered path makes the save dialog open in the new empty folder.
        host.Window.GetType().GetField("BakeTextureLastFilePath", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .SetValue(host.Window, Path.Combine(start, "start.png"));
        return Ui.Answer(() => host.Control<Button>("btnBakeVColor").PerformClick(), form => Answer(form, path));
    }

    static void Answer(Form form, string path)
    {
        // The editable drop-down combo is taken as the file-name box; a window without one, such
        // as a message box, is cancelled.
        var name = Ui.All(form).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
        if (path == null || name == null) { form.DialogResult = DialogResult.Cancel; return; }
        name.Text = path;
        ((Button)form.AcceptButton).PerformClick();
    }

    [Fact]
    public void BakeWritesTheFacesInTheirVertexColoursOnTheBaseColour()
    {
        using (var host = new PluginHost())
        {
            host.Open(Path.Combine(host.Folder, "sample.mqo"));
            var doc = TwoTriangles();
            var param = new MQStationPlugin.NEW_DOCUMENT_PARAM();
            // The built document is handed over as a new document with a default parameter, so no
            // plug-in data op is passed.
            host.Plugin.OnNewDocument(doc, null, &param);
            host.Plugin.Activate(doc, 1);
            // Waits until the GL panel has left its NotAlready state before the bake settings are
            // typed.
            Ui.Pump(() => host.Control<UVTexIxveren.CustomControls.GLPanel>("pnlGL").GLPrePaintStatus != UVTexIxveren.CustomControls.GLPanel.PrePaintStatus.NotAlready);
            host.Type("txtBakeVColorW", "100");
            host.Type("txtBakeVColorH", "50");
            // Clear colour as ARGB hex: opaque green, which the assertions expect wherever no face
            // is drawn.
            host.Type("txtBakeVColorClear", "FF00FF00");
            var plain = Path.Combine(host.Folder, "plain.png");
            var wide = Path.Combine(host.Folder, "wide.bmp");

            PressBake(host, plain);
            host.Type("txtBakeVColorBorder", "4");
            PressBake(host, wide);

            using (var image = new Bitmap(plain))
            {
                Assert.Equal(new Size(100, 50), image.Size);
                // In 100×50, pixel (15,7) is UV (0.15,0.14), inside the first triangle since
                // 0.15+0.14 is under 0.5; (65,32) is (0.65,0.64) in the second; (43,5) is
                // (0.43,0.1), just past the first triangle's diagonal, so it keeps the clear
                // colour.
                Assert.Equal(Color.FromArgb(255, 255, 0, 0), image.GetPixel(15, 7));
                Assert.Equal(Color.FromArgb(255, 0, 0, 255), image.GetPixel(65, 32));
                Assert.Equal(Color.FromArgb(255, 0, 255, 0), image.GetPixel(43, 5));
            }
            using (var image = new Bitmap(wide))
            {
                // With a 4-pixel border the red face grows outward and now covers (43,5), while
                // (50,25), at UV (0.5,0.5) between the faces, stays green.
                Assert.Equal(Color.FromArgb(255, 255, 0, 0), image.GetPixel(43, 5));
                Assert.Equal(Color.FromArgb(255, 0, 255, 0), image.GetPixel(50, 25));
            }
            host.Plugin.OnEndDocument(doc);
            // Only the test's own document is deleted here; the host's document is released by its
            // Dispose.
            doc->Delete();
        }
    }

    [Fact]
    public void ASizeThatDoesNotParseOrACancelledDialogWritesNothing()
    {
        using (var host = new PluginHost())
        {
            // Set directly instead of through Type, so no Return key-up commits it.
            host.Control<TextBox>("txtBakeVColorW").Text = "abc";
            Assert.Contains("サイズが正しくありません", PressBake(host, Path.Combine(host.Folder, "x.png")));

            host.Type("txtBakeVColorW", "16");
            PressBake(host, null);

            // Searches subfolders too, since each PressBake made its own start folder.
            Assert.Empty(Directory.GetFiles(host.Folder, "x.*", SearchOption.AllDirectories));
            // PressBake set this path before each press; it is still the same after the size error
            // and the cancel.
            Assert.EndsWith("start.png", (string)Ui.Get(host.Window, "BakeTextureLastFilePath"));
        }
    }
}
