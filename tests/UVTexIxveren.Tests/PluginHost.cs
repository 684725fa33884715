/*
 * PluginHost puts one plug-in instance through a host's lifecycle against a temp copy of the
 * sample model, and Ui holds the reflection and message-pump helpers the tests drive the window
 * with. A test creates a host, reaches controls and private state through Control, Get and Call,
 * and disposes it, which ends the current document, exits the plug-in and deletes the copy.
 * Ui.Answer runs an action under a timer that reads and closes each modal window, so dialogs
 * opened by a click do not block the test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using UVTexIxveren.CustomControls;

/// <summary>
/// Does what the example host does: opens a copy of the sample model, creates and initialises the
/// plug-in, passes the new document on and activates the plug-in's window.
/// </summary>
unsafe class PluginHost : IDisposable
{
    public readonly Plugin Plugin = new Plugin();
    public readonly string Folder;
    /// <summary>
    /// Points at the current loaded document; Open and Dispose end and delete it.
    /// </summary>
    public MQCDocument* Doc;
    public MainEditForm Window;

    public PluginHost(bool activate = true)
    {
        Folder = CopySample();
        Plugin.Initialize();
        // The window is read from the plug-in's private m_dlg right after Initialize, before any
        // document is opened.
        Window = (MainEditForm)Ui.Get(Plugin, "m_dlg");
        Open(System.IO.Path.Combine(Folder, "sample.mqo"));
        if (activate)
        {
            Plugin.Activate(Doc, 1);
            Ui.Pump(() => Window.Visible);
        }
    }

    public static string CopySample()
    {
        var dir = AppDomain.CurrentDomain.BaseDirectory;
        // Walks up from the test binaries until an ancestor holds stubs/HostExample/sample.
        while (!Directory.Exists(System.IO.Path.Combine(dir, "stubs", "HostExample", "sample")))
            dir = System.IO.Path.GetDirectoryName(dir);
        // Each host gets a new folder of its own, so no test writes into another's copy or into
        // the sample itself.
        var target = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "uvtex-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(target);
        foreach (var file in Directory.GetFiles(System.IO.Path.Combine(dir, "stubs", "HostExample", "sample")))
            File.Copy(file, System.IO.Path.Combine(target, System.IO.Path.GetFileName(file)));
        return target;
    }

    public void Open(string path)
    {
        if (Doc != null)
        {
            // The previous document is ended with the plug-in and deleted before the next is
            // loaded.
            Plugin.OnEndDocument(Doc);
            Doc->Delete();
        }
        Doc = MQCDocument.Load(path);
        var param = new MQStationPlugin.NEW_DOCUMENT_PARAM { Op = Doc->GetPluginDataOp() };
        Plugin.OnNewDocument(Doc, null, &param);
    }

    public void Save(string path)
    {
        // The plug-in is given a data op to write into before the document is saved to path.
        var param = new MQStationPlugin.SAVE_DOCUMENT_PARAM { Op = Doc->CreatePluginDataOp() };
        Plugin.OnSaveDocument(Doc, null, &param);
        Doc->Save(path);
    }

    /// <summary>
    /// Searches all descendants; Single throws when the name matches no control or several.
    /// </summary>
    public T Control<T>(string name) where T : Control => (T)Window.Controls.Find(name, true).Single();

    public object Data => Ui.Get(Window, "m_docData");

    /// <summary>The edit data of the material with this name.</summary>
    public UVTexIxveren.EditData Item(string name) =>
        ((System.Collections.ObjectModel.ReadOnlyCollection<UVTexIxveren.EditData>)Data.GetType().GetProperty("EditDataItems").GetValue(Data))
            .Single(e => e.MaterialName == name);

    public MQCObject* Object(string name)
    {
        for (int i = 0; i < Doc->GetObjectCount(); ++i)
            if (Doc->GetObject(i)->GetName() == name) return Doc->GetObject(i);
        // Returns null if no object has this name; MaterialIndex returns -1 in the same case.
        return null;
    }

    public int MaterialIndex(string name)
    {
        for (int i = 0; i < Doc->GetMaterialCount(); ++i)
            if (Doc->GetMaterial(i)->GetName() == name) return i;
        return -1;
    }

    /// <summary>Types into a text box as the user does and commits it with Return.</summary>
    public void Type(string box, string text)
    {
        var control = Control<TextBox>(box);
        control.Text = text;
        // The window's private key-up handler receives Return, the key a user presses to commit
        // the value.
        Ui.Call(Window, "txt_KeyUp", control, new KeyEventArgs(Keys.Return));
    }

    public void Dispose()
    {
        if (Doc != null)
        {
            Plugin.OnEndDocument(Doc);
            Doc->Delete();
        }
        Plugin.Exit();
        // Processes messages left pending after Exit before the folder is removed.
        Application.DoEvents();
        // An IOException while deleting, such as from a file still open, is ignored and the folder
        // is left behind.
        try { Directory.Delete(Folder, true); } catch (IOException) { }
    }
}

static class Ui
{
    /// <summary>Pumps messages until done() or a few seconds pass.</summary>
    public static void Pump(Func<bool> done)
    {
        var until = DateTime.Now.AddSeconds(10);
        // On timeout it returns without failing; the callers' assertions report it.
        while (!done() && DateTime.Now < until)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }

    /// <summary>
    /// Finds only instance non-public fields; for an unknown name GetField returns null and
    /// GetValue then throws.
    /// </summary>
    public static object Get(object target, string field) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

    public static object Call(object target, string method, params object[] args)
    {
        try
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }
        catch (TargetInvocationException ex)
        {
            // Rethrows the handler's own exception with its original stack trace instead of the
            // reflection wrapper.
            ExceptionDispatchInfoRethrow(ex.InnerException);
            throw;
        }
    }

    static void ExceptionDispatchInfoRethrow(Exception ex) => System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex).Throw();

    /// <summary>
    /// Runs action while answering each modal window it opens: answer gets the window and closes
    /// it (by default with OK). Returns the text of the windows seen, labels included.
    /// </summary>
    public static string Answer(Action action, Action<Form> answer = null)
    {
        var seen = new System.Text.StringBuilder();
        // A WinForms timer ticks on the UI thread, so it still runs inside the message loop of a
        // modal window the action opens.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // ToArray takes a snapshot because answering a form can close it and change OpenForms.
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
            {
                seen.AppendLine(form.Text);
                foreach (var c in All(form)) seen.AppendLine(c.Text);
                // Mono's message box draws its text itself and keeps it in a field.
                foreach (var f in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)))
                    seen.AppendLine((string)f.GetValue(form));
                if (answer != null) answer(form);
                else form.DialogResult = DialogResult.OK;
            }
        };
        // The timer is disposed once the action returns or throws, so later windows are not
        // answered.
        timer.Start();
        try { action(); }
        finally { timer.Dispose(); }
        return seen.ToString();
    }

    /// <summary>
    /// Yields every descendant depth first, each before its own children, without the parent
    /// itself.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<Control> All(Control parent) =>
        parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
}
