/*
 * Drives the plugin through a PluginHost whose sample document has the materials red, green and
 * blue and an object named body, and checks what the window shows and writes back. Changes made on
 * the document side are followed by OnUpdateMaterialList before the window is checked, while combo
 * changes reach the document directly. The exception test runs without a host, in a copied sample
 * folder, so that the error log is written there.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using UVTexIxveren.CustomControls;
using Xunit;

public unsafe class PluginTests
{
    /// <summary>
    /// Turns a combo's items into their ToString texts so that a whole list can be compared in one
    /// Assert.Equal.
    /// </summary>
    static string[] Items(ComboBox combo) => combo.Items.Cast<object>().Select(o => o.ToString()).ToArray();

    [Fact]
    public void HostOpensTheWindowOnTheDocumentsMaterials()
    {
        using (var host = new PluginHost())
        {
            Assert.Equal(1, host.Plugin.IsActivated(host.Doc));
            Assert.Equal(new[] { "red", "green", "blue" }, Items(host.Control<ComboBox>("cmbSelMat")));
            Assert.Equal("body", host.Control<Label>("lblCurObjName").Text);
            Assert.Equal("red", host.Control<ComboBox>("cmbSelMat").Text);

            // The host makes green current: the window shows green's values.
            host.Item("green").ScaleU = 0.75f;
            // The document's current index changes first, and OnUpdateMaterialList then has the
            // window reread it, so green and its 0.75 scale, shown to four places as 0.7500, must
            // appear.
            host.Doc->SetCurrentMaterialIndex(1);
            host.Plugin.OnUpdateMaterialList(host.Doc);
            Assert.Equal("green", host.Control<ComboBox>("cmbSelMat").Text);
            Assert.Equal("0.7500", host.Control<TextBox>("txtSclU").Text);

            // Activate with 0 hides the window, and IsActivated must then report 0 where it
            // reported 1 before.
            host.Plugin.Activate(host.Doc, 0);
            Assert.False(host.Window.Visible);
            Assert.Equal(0, host.Plugin.IsActivated(host.Doc));
        }
    }

    [Fact]
    public void AddedMaterialAppearsAfterTheUpdateAndTheComboPicksTheCurrentMaterial()
    {
        using (var host = new PluginHost())
        {
            host.Doc->AddMaterial("yellow");
            host.Plugin.OnUpdateMaterialList(host.Doc);
            Assert.Equal(new[] { "red", "green", "blue", "yellow" }, Items(host.Control<ComboBox>("cmbSelMat")));

            // Picking index 2, which is blue, in the combo must set the document's current
            // material at once, with no update call.
            host.Control<ComboBox>("cmbSelMat").SelectedIndex = 2;
            Assert.Equal(2, host.Doc->GetCurrentMaterialIndex());
        }
    }

    [Fact]
    public void ClearingTheDataRebuildsItFromTheDocument()
    {
        using (var host = new PluginHost())
        {
            host.Type("txtSclU", "0.5");
            Assert.Equal(0.5f, host.Item("red").ScaleU);

            // The switch must ask before it clears anything; afterwards red's scale is back to 0
            // and the combo is refilled from the document.
            var asked = Ui.Answer(() => host.Control<Button>("btnPilotSwitch").PerformClick());
            Assert.Contains("データをクリアしますか？", asked);
            Assert.Equal(0f, host.Item("red").ScaleU);
            Assert.Equal(new[] { "red", "green", "blue" }, Items(host.Control<ComboBox>("cmbSelMat")));
        }
    }

    [Fact]
    public void ExceptionsFromTwoThreadsAreBothLogged()
    {
        var plugin = new Plugin();
        var cwd = Directory.GetCurrentDirectory();
        // The working folder moves to a copied sample so that exception.txt is written there;
        // finally restores the folder and deletes the copy.
        var dir = PluginHost.CopySample();
        Directory.SetCurrentDirectory(dir);
        try
        {
            // Under the test runner there is no entry assembly, as under a native host.
            var first = Ui.Answer(() =>
            {
                // The first exception is raised on a separate thread and the second on the test
                // thread, and both must show a message and add an entry to the same log.
                var worker = new Thread(() => plugin.OnException(new InvalidOperationException("first")));
                worker.Start();
                Ui.Pump(() => !worker.IsAlive);
            });
            var second = Ui.Answer(() => plugin.OnException(new InvalidOperationException("second")));

            Assert.Contains("Check error log.", first);
            Assert.Contains("Check error log.", second);
            var log = File.ReadAllText("exception.txt");
            Assert.Contains("Message:first", log);
            Assert.Contains("Message:second", log);
        }
        finally
        {
            Directory.SetCurrentDirectory(cwd);
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void ExitDisposesTheWindow()
    {
        // No using block here, because the window must still be checked after the host is
        // disposed.
        var host = new PluginHost();
        var window = host.Window;
        host.Dispose();
        Assert.True(window.IsDisposed);
    }
}
