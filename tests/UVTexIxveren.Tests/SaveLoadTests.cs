/*
 * Saves a model with plugin settings, which go to a file beside it with .plugin.xml appended, then
 * reopens it to check that the settings, the target material and the checkboxes come back. It also
 * covers a model that has lost a material, and a model with no settings file.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public unsafe class SaveLoadTests
{
    [Fact]
    public void SettingsSavedWithTheDocumentComeBackWhenItIsOpened()
    {
        using (var host = new PluginHost())
        {
            host.Type("txtSclU", "0.5");
            host.Control<ComboBox>("cmbToMat").SelectedIndex = host.MaterialIndex("green");
            host.Control<CheckBox>("chkClone").Checked = false;
            var saved = Path.Combine(host.Folder, "saved.mqo");
            host.Save(saved);
            Assert.True(File.Exists(saved + ".plugin.xml"));

            host.Open(saved);
            var red = host.Item("red");
            Assert.Equal(0.5f, red.ScaleU);
            Assert.Equal("green", red.ToMaterialName);
            // The target is kept both by name and by green's unique ID in the document.
            Assert.Equal((uint)host.Doc->GetMaterial(host.MaterialIndex("green"))->GetUniqueID(), red.ToMaterialID);
            Assert.False(host.Control<CheckBox>("chkClone").Checked);
            Assert.Equal("0.5000", host.Control<TextBox>("txtSclU").Text);

            // A model whose first material is gone: the others keep their settings by name.
            var text = File.ReadAllLines(saved).Where(l => !l.TrimStart().StartsWith("\"red\"")).Select(l => l.Replace("Material 3", "Material 2"));
            var changed = Path.Combine(host.Folder, "changed.mqo");
            File.WriteAllLines(changed, text);
            File.Copy(saved + ".plugin.xml", changed + ".plugin.xml");
            host.Item("green").ScaleU = 0.25f;
            host.Save(saved);
            // The changed model receives the newest settings, with green's scale at 0.25; this
            // overwrites the copy made above.
            File.Copy(saved + ".plugin.xml", changed + ".plugin.xml", true);

            host.Open(changed);
            Assert.Equal(new[] { "green", "blue" }, host.Control<ComboBox>("cmbSelMat").Items.Cast<string>());
            Assert.Equal(0.25f, host.Item("green").ScaleU);

            // With no settings file, opening gives defaults: scale 0 and clone checked.
            File.Delete(changed + ".plugin.xml");
            host.Open(changed);
            Assert.Equal(0f, host.Item("green").ScaleU);
            Assert.True(host.Control<CheckBox>("chkClone").Checked);
        }
    }
}
