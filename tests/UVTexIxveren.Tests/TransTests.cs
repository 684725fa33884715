/*
 * Checks the transfer run by btnTrans. Each checked material's UVs are scaled, moved and padded
 * into a cell, and its faces switch to the target material, either in place or on clones and
 * optionally down to child objects; the target's texture can also be redrawn. UVs are read back
 * rounded to four places so that float results compare exactly. Settings are typed into the window
 * for the material current there, so tests change the document's current material and call
 * OnUpdateMaterialList before setting the next one.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public unsafe class TransTests
{
    /// <summary>
    /// Reads a face's coordinates into a pinned array and flattens each coordinate into its two
    /// values in order, rounded to four places.
    /// </summary>
    static float[] UVs(MQCObject* obj, int face)
    {
        int n = obj->GetFacePointCount(face);
        var uv = new MQCoordinate[n];
        fixed (MQCoordinate* p = uv) obj->GetFaceCoordinateArray(face, p);
        return uv.SelectMany(c => new[] { c.u, c.v }).Select(f => (float)System.Math.Round(f, 4)).ToArray();
    }

    /// <summary>Gives red (the current material) scale, move and padding, and a target.</summary>
    static void SetRed(PluginHost host, string target, string padding = "0")
    {
        host.Type("txtSclU", "0.5");
        host.Type("txtSclV", "0.5");
        host.Type("txtMovU", "0.5");
        host.Type("txtMovV", "0");
        host.Type("txtPadding", padding);
        host.Control<ComboBox>("cmbToMat").SelectedIndex = host.MaterialIndex(target);
    }

    [Fact]
    public void TransMovesTheCheckedMaterialsUVsAndChangesTheirMaterial()
    {
        using (var host = new PluginHost())
        {
            // Clone and recursion are off, so body is changed in place and the object count stays
            // at 3.
            host.Control<CheckBox>("chkClone").Checked = false;
            host.Control<CheckBox>("chkRecursive").Checked = false;
            SetRed(host, "green", "0.05");
            var body = host.Object("body");
            // Face 2 and arm are kept so that the test can check the run leaves them as they were.
            var greenFace = UVs(body, 2);
            var arm = UVs(host.Object("arm"), 0);

            host.Control<Button>("btnTrans").PerformClick();

            // (0,1) (0,.5) (.5,.5) (.5,1) into the cell u .5..1, v 0..0.5, 0.05 in from its edges.
            Assert.Equal(new[] { 0.55f, 0.45f, 0.55f, 0.25f, 0.75f, 0.25f, 0.75f, 0.45f }, UVs(body, 0));
            // Body faces 0 and 1 both change to green, the target set on red.
            Assert.Equal(host.MaterialIndex("green"), body->GetFaceMaterial(0));
            Assert.Equal(host.MaterialIndex("green"), body->GetFaceMaterial(1));
            Assert.Equal(greenFace, UVs(body, 2));
            Assert.Equal(arm, UVs(host.Object("arm"), 0));
            Assert.Equal(3, host.Doc->GetObjectCount());
        }
    }

    [Fact]
    public void CloneLeavesTheOriginalAndRecursiveReachesTheChild()
    {
        using (var host = new PluginHost())
        {
            Assert.True(host.Control<CheckBox>("chkClone").Checked);
            Assert.True(host.Control<CheckBox>("chkRecursive").Checked);
            SetRed(host, "green");
            // Red goes to green; then blue is made current and its own settings send it to red, so
            // one run moves two materials.
            host.Doc->SetCurrentMaterialIndex(host.MaterialIndex("blue"));
            host.Plugin.OnUpdateMaterialList(host.Doc);
            SetRed(host, "red");
            var body = UVs(host.Object("body"), 0);
            var arm = UVs(host.Object("arm"), 0);

            host.Control<Button>("btnTrans").PerformClick();

            // With clone on, a copy of body and a copy of arm take the count from 3 to 5 and leave
            // both originals' UVs unchanged; the copies keep arm as body's child, at depth 1 under
            // depth 0.
            Assert.Equal(5, host.Doc->GetObjectCount());
            Assert.Equal(body, UVs(host.Object("body"), 0));
            Assert.Equal(arm, UVs(host.Object("arm"), 0));
            var bodyClone = host.Doc->GetObject(3);
            var armClone = host.Doc->GetObject(4);
            Assert.Equal(new[] { 0, 1 }, new[] { bodyClone->GetDepth(), armClone->GetDepth() });
            // With no padding, (0,1) scaled by 0.5 is (0,0.5), and a 0.5 move in the first value
            // gives (0.5,0.5); likewise (0.5,0.5) becomes (0.75,0.25).
            Assert.Equal(new[] { 0.5f, 0.5f, 0.5f, 0.25f, 0.75f, 0.25f, 0.75f, 0.5f }, UVs(bodyClone, 0));
            Assert.Equal(new[] { 0.5f, 0.5f, 0.5f, 0f, 1f, 0f }, UVs(armClone, 0));
            // Arm's clone ends on red, the target set for blue.
            Assert.Equal(host.MaterialIndex("red"), armClone->GetFaceMaterial(0));
        }
    }

    [Fact]
    public void NothingExecutableOrAnInvalidTargetIsRefused()
    {
        using (var host = new PluginHost())
        {
            var before = UVs(host.Object("body"), 0);
            // With no settings yet there is nothing to run; next, red targeting red itself is
            // refused; neither attempt changes UVs or adds objects.
            Assert.Contains("変換できるマテリアル設定がありません", Ui.Answer(() => host.Control<Button>("btnTrans").PerformClick()));

            SetRed(host, "red");
            Assert.Contains("変更先が無効", Ui.Answer(() => host.Control<Button>("btnTrans").PerformClick()));
            Assert.Equal(before, UVs(host.Object("body"), 0));
            Assert.Equal(3, host.Doc->GetObjectCount());
        }
    }

    [Fact]
    public void SeveralSelectedMaterialsAreEditedTogetherAndABadValueIsRestored()
    {
        using (var host = new PluginHost())
        {
            host.Type("txtMovU", "0.125");
            host.Doc->GetMaterial(host.MaterialIndex("green"))->SetSelected(true);
            host.Plugin.OnUpdateMaterialList(host.Doc);

            // Red and green are now both selected and differ in move U, so the box shows empty; a
            // typed scale goes to both materials, while each keeps its own move.
            Assert.Equal("", host.Control<TextBox>("txtMovU").Text);
            host.Type("txtSclU", "0.25");
            Assert.Equal(new[] { 0.25f, 0.25f }, new[] { host.Item("red").ScaleU, host.Item("green").ScaleU });
            Assert.Equal(new[] { 0.125f, 0f }, new[] { host.Item("red").MoveU, host.Item("green").MoveU });

            host.Control<CheckBox>("chkSelMatTrans").Checked = false;
            Assert.False(host.Item("green").IsTransExecute);
            host.Item("green").IsTransExecute = true;
            host.Plugin.OnUpdateMaterialList(host.Doc);
            // Red is off and green is on, so the shared checkbox shows the mixed state.
            Assert.Equal(CheckState.Indeterminate, host.Control<CheckBox>("chkSelMatTrans").CheckState);

            var box = host.Control<TextBox>("txtSclV");
            box.Text = "abc";
            // The validating handler must replace the unparsable text with the stored value, 0,
            // written to four places.
            Ui.Call(host.Window, "txt_FloatValidating", box, new CancelEventArgs());
            Assert.Equal("0.0000", box.Text);
        }
    }

    [Fact]
    public void CombineDrawsTheSourceTextureIntoItsCellOfTheTargetTexture()
    {
        using (var host = new PluginHost())
        {
            host.Control<CheckBox>("chkClone").Checked = false;
            host.Control<CheckBox>("chkCmbTex").Checked = true;
            host.Control<CheckBox>("chkCmbTexClear").Checked = true;
            // FF000000 is expected back as opaque black at (8, 40), which lies outside red's cell.
            host.Type("txtCmbTexClearColor", "FF000000");
            SetRed(host, "green");

            host.Control<Button>("btnTrans").PerformClick();

            using (var image = new Bitmap(new MemoryStream(File.ReadAllBytes(Path.Combine(host.Folder, "green.png")))))
            {
                Assert.Equal(new Size(64, 64), image.Size);
                // In the 64-pixel texture, red's cell starts at x 32 (u 0.5), so (40, 8) and (56,
                // 8) hold colors drawn from the source texture.
                Assert.Equal(Color.FromArgb(255, 128, 0, 0), image.GetPixel(40, 8));
                Assert.Equal(Color.FromArgb(255, 255, 0, 0), image.GetPixel(56, 8));
                Assert.Equal(Color.FromArgb(255, 0, 0, 0), image.GetPixel(8, 40));
            }
        }
    }

    [Fact]
    public void CombineReportsATargetWithoutImageAndAnImageBothSourceAndTarget()
    {
        using (var host = new PluginHost())
        {
            host.Control<CheckBox>("chkClone").Checked = false;
            host.Control<CheckBox>("chkCmbTex").Checked = true;
            host.Doc->AddMaterial("plain");
            host.Plugin.OnUpdateMaterialList(host.Doc);
            // Sets up three faults in one run: red targets plain, which has no texture file, while
            // green and blue target each other, so green.png would be both source and target.
            SetRed(host, "plain");
            host.Doc->SetCurrentMaterialIndex(host.MaterialIndex("green"));
            host.Plugin.OnUpdateMaterialList(host.Doc);
            SetRed(host, "blue");
            host.Doc->SetCurrentMaterialIndex(host.MaterialIndex("blue"));
            host.Plugin.OnUpdateMaterialList(host.Doc);
            SetRed(host, "green");
            var green = File.ReadAllBytes(Path.Combine(host.Folder, "green.png"));

            var shown = Ui.Answer(() => host.Control<Button>("btnTrans").PerformClick());

            Assert.Contains("出力先のテクスチャファイルパスが設定されていません", shown);
            Assert.Contains("plain", shown);
            Assert.Contains("循環エラー", shown);
            Assert.Contains("green.png", shown);
            // All the faults must be reported together, and green.png must stay byte for byte as
            // it was.
            Assert.Equal(green, File.ReadAllBytes(Path.Combine(host.Folder, "green.png")));
        }
    }
}
