/*
 * Exercises the custom vertex-colour bake: the script list the plug-in keeps on disk, the bake
 * window opened from the main window, and how that window reports a script that fails to compile.
 * ScriptList builds the serialized list text from script files through AssemblyCollection, and
 * ScriptListPath asks the plug-in where that text is stored, so the first test can seed the list
 * before the host opens and read it back afterwards. The second test builds the bake window by
 * hand with a minimal IConfig.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UVTexIxveren;
using UVTexIxveren.CustomControls;
using UVTexIxveren.Scripting;
using Xunit;

public unsafe class CustomBakeTests
{
    /// <summary>The plug-in's script list file, kept in a folder of this test run.</summary>
    static string ScriptListPath()
    {
        // XDG_DATA_HOME is pointed at a temp folder before Module1's private
        // GetCustomBakeScriptPath is invoked through reflection.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "uvtex-tests-data"));
        return (string)typeof(Plugin).Assembly.GetType("Module1")
            .GetMethod("GetCustomBakeScriptPath", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, null);
    }

    static string ScriptList(params string[] paths)
    {
        using (var scripts = new AssemblyCollection(new ScriptingTests.BakeConfig()))
        {
            // Each path becomes one entry; the collection is disposed after serializing, so only
            // the returned text is kept.
            foreach (var path in paths) scripts.AddAssembly(path);
            return scripts.ToSerializedString();
        }
    }

    [Fact]
    public void TheGearOpensTheScriptsKeptBetweenOpeningsAndBakesThroughEdgeBake()
    {
        var list = ScriptListPath();
        File.WriteAllText(list, ScriptList(ScriptingTests.OutputFile("EdgeBake.dll")));
        using (var host = new PluginHost())
        {
            Ui.Pump(() => host.Control<GLPanel>("pnlGL").GLPrePaintStatus == GLPanel.PrePaintStatus.Complete);
            Drawing.FaceBuffer faces = null;
            string script = null;
            // The private click handler is called directly; the bake window is read and closed
            // from inside the answer, and any other modal window is closed with OK.
            Ui.Answer(() => Ui.Call(host.Window, "btnCustomBake_Click", host.Control<Label>("btnCustomBake"), EventArgs.Empty), form =>
            {
                var bake = form as VertexColorCustomBakeForm;
                if (bake == null) { form.DialogResult = DialogResult.OK; return; }
                // The window's private drawing face buffer is captured before closing, since it is
                // checked after the window is gone.
                faces = (Drawing.FaceBuffer)Ui.Get(bake, "m_drawFaceBuffer");
                script = Ui.All(bake).OfType<ComboBox>().Single().Text;
                bake.Close();
            });

            Assert.StartsWith("鋭角ベイク", script);
            // red's faces of the bent body: a corner of one face keeps the face's normal (white),
            // the ridge corners do not; every corner is an opaque grey.
            var points = faces.Faces.SelectMany(f => f.Points).ToArray();
            // Eight corner points in all across red's faces.
            Assert.Equal(8, points.Length);
            Assert.All(points, p => Assert.True(p.Color.A == 255 && p.Color.R == p.Color.G && p.Color.G == p.Color.B, p.Color.ToString()));
            // The corner at UV (0,1) must be pure white with R 255, and every corner at U 0.5 must
            // come out darker than 250.
            Assert.Equal(255, points.Single(p => p.Coordinate.X == 0 && p.Coordinate.Y == 1).Color.R);
            Assert.All(points.Where(p => p.Coordinate.X == 0.5f), p => Assert.True(p.Color.R < 250, p.Color.ToString()));
            // After the window has closed, the list file still holds exactly the one seeded
            // script; only the first word of each display name is compared.
            Assert.Equal(new[] { "鋭角ベイク" }, new AssemblyCollection(null, File.ReadAllText(list)).DisplayNames.Select(n => n.Split(' ')[0]));
        }
    }

    /// <summary>
    /// Settable members keep what the window writes; the rest return fixed values: normal canvas,
    /// no document, empty form size and grid 0.
    /// </summary>
    class Config : IConfig
    {
        public int BakeTextureBaseColor { get; set; }
        public float BakeTextureBorder { get; set; }
        public string BakeTextureLastFilePath { get; set; }
        public Size BakeTextureImageSize { get; set; }
        public CanvasMode CanvasMode => CanvasMode.Normal;
        public IDocumentFormat Document => null;
        public Size FormSize => Size.Empty;
        public int GridResolution => 0;
        public Size TextureSetFormSize { get; set; }
    }

    [Fact]
    public void ACompileErrorShowsTheErrorsAndTheWindowStaysUsable()
    {
        // The class body has a member with no name, so compiling this script fails.
        var broken = ScriptingTests.WriteScript("Broken.cs", "public class Broken : UVTexIxveren.Scripting.ScriptMain { int }");
        // The window gets no document, a white base colour, a list of the working EdgeBake script
        // and the broken one, and the Config above.
        using (var bake = new VertexColorCustomBakeForm(null, Color.White, ScriptList(ScriptingTests.OutputFile("EdgeBake.dll"), broken), new Config()))
        {
            bake.Show();
            var combo = Ui.All(bake).OfType<ComboBox>().Single();
            // Selects the broken entry by finding its file name among the combo's items.
            combo.SelectedIndex = combo.Items.Cast<string>().ToList().FindIndex(n => n.Contains("Broken.cs"));

            // Rebuild runs with every modal window answered OK; shown collects their texts.
            var shown = Ui.Answer(() => Ui.Call(bake, "menuItemScriptRebuild_Click", null, EventArgs.Empty));

            Assert.Contains("コンパイルに失敗しました。", shown);
            Assert.DoesNotContain("size is", shown);
            // The compiler's messages stay in a CompileResultForm owned by the bake window, with
            // error CS codes in its single text box.
            var result = bake.OwnedForms.OfType<CompileResultForm>().Single();
            Assert.Contains("error CS", Ui.All(result).OfType<TextBox>().Single().Text);

            // Switching back to EdgeBake must still load it into the property grid, wrapped in a
            // ScriptObject, after the failed build.
            combo.SelectedIndex = combo.Items.Cast<string>().ToList().FindIndex(n => n.StartsWith("鋭角ベイク"));
            var grid = Ui.All(bake).OfType<PropertyGrid>().Single();
            Assert.IsType<EdgeBake>(Assert.IsType<ScriptObject>(grid.SelectedObject).ScriptMain);
        }
    }
}
