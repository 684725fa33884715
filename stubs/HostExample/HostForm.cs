// Plain stand-in for the modelling host: the short example program that plays the host's part for
// the plug-in. It opens the model named on its command line, creates and initialises the plug-in,
// lets the user pick the current object and the current and selected materials, shows or hides the
// plug-in's window, passes the document notifications on, saves the model, and calls Exit when it
// closes.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using UVTexIxveren.CustomControls;

public unsafe class HostForm : Form
{
    [STAThread]
    static void Main(string[] args)
    {
        Application.EnableVisualStyles();
        Application.Run(new HostForm(args.Length > 0 ? args[0] : null));
    }

    readonly Plugin m_plugin;
    MQCDocument* m_doc;
    bool m_refreshing;
    readonly ListBox lstObjects = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
    readonly CheckedListBox lstMaterials = new CheckedListBox { Dock = DockStyle.Fill, IntegralHeight = false };

    public HostForm(string path)
    {
        Text = "Host";
        ClientSize = new Size(360, 420);
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        buttons.Controls.Add(Button("開く", (s, e) => Open()));
        buttons.Controls.Add(Button("保存", (s, e) => Save()));
        buttons.Controls.Add(Button("プラグイン", (s, e) => m_plugin.Activate(m_doc, m_plugin.IsActivated(m_doc) == 0 ? 1 : 0)));
        var lists = new TableLayoutPanel { Dock = DockStyle.Fill, RowCount = 4, ColumnCount = 1 };
        lists.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        lists.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
        lists.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        lists.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
        lists.Controls.Add(new Label { Text = "オブジェクト", AutoSize = true });
        lists.Controls.Add(lstObjects);
        lists.Controls.Add(new Label { Text = "マテリアル (チェック: 選択)", AutoSize = true });
        lists.Controls.Add(lstMaterials);
        Controls.Add(lists);
        Controls.Add(buttons);

        lstObjects.SelectedIndexChanged += (s, e) =>
        {
            if (m_refreshing || m_doc == null) return;
            m_doc->SetCurrentObjectIndex(lstObjects.SelectedIndex);
            m_plugin.OnUpdateObjectList(m_doc);
        };
        lstMaterials.SelectedIndexChanged += (s, e) =>
        {
            if (m_refreshing || m_doc == null) return;
            m_doc->SetCurrentMaterialIndex(lstMaterials.SelectedIndex);
            m_plugin.OnUpdateMaterialList(m_doc);
        };
        lstMaterials.ItemCheck += (s, e) =>
        {
            if (m_refreshing || m_doc == null) return;
            m_doc->GetMaterial(e.Index)->SetSelected(e.NewValue == CheckState.Checked);
            m_plugin.OnUpdateMaterialList(m_doc);
        };
        MQCDocument.Changed += (s, e) => RefreshLists();
        Activated += (s, e) => RefreshLists();

        m_plugin = new Plugin();
        m_plugin.Initialize();
        if (path != null)
            OpenDocument(path);
    }

    static Button Button(string text, EventHandler click)
    {
        var button = new Button { Text = text, AutoSize = true };
        button.Click += click;
        return button;
    }

    void OpenDocument(string path)
    {
        CloseDocument();
        m_doc = MQCDocument.Load(path);
        var param = new MQStationPlugin.NEW_DOCUMENT_PARAM { Op = m_doc->GetPluginDataOp() };
        IntPtr name = Marshal.StringToHGlobalAnsi(path);
        try { m_plugin.OnNewDocument(m_doc, (sbyte*)name, &param); }
        finally { Marshal.FreeHGlobal(name); }
        Text = "Host - " + System.IO.Path.GetFileName(path);
        RefreshLists();
    }

    void CloseDocument()
    {
        if (m_doc == null) return;
        m_plugin.OnEndDocument(m_doc);
        m_doc->Delete();
        m_doc = null;
    }

    void Open()
    {
        using (var dialog = new OpenFileDialog { Filter = "Model (*.mqo)|*.mqo" })
            if (dialog.ShowDialog(this) == DialogResult.OK)
                OpenDocument(dialog.FileName);
    }

    void Save()
    {
        if (m_doc == null) return;
        using (var dialog = new SaveFileDialog { Filter = "Model (*.mqo)|*.mqo", FileName = m_doc->GetFilePath() })
        {
            if (dialog.ShowDialog(this) != DialogResult.OK) return;
            var param = new MQStationPlugin.SAVE_DOCUMENT_PARAM { Op = m_doc->CreatePluginDataOp() };
            IntPtr name = Marshal.StringToHGlobalAnsi(dialog.FileName);
            try { m_plugin.OnSaveDocument(m_doc, (sbyte*)name, &param); }
            finally { Marshal.FreeHGlobal(name); }
            m_doc->Save(dialog.FileName);
        }
    }

    void RefreshLists()
    {
        if (m_doc == null) return;
        m_refreshing = true;
        try
        {
            lstObjects.Items.Clear();
            for (int i = 0; i < m_doc->GetObjectCount(); ++i)
                lstObjects.Items.Add(new string(' ', 2 * m_doc->GetObject(i)->GetDepth()) + m_doc->GetObject(i)->GetName());
            lstObjects.SelectedIndex = Math.Min(m_doc->GetCurrentObjectIndex(), lstObjects.Items.Count - 1);
            lstMaterials.Items.Clear();
            for (int i = 0; i < m_doc->GetMaterialCount(); ++i)
                lstMaterials.Items.Add(m_doc->GetMaterial(i)->GetName(), m_doc->GetMaterial(i)->IsSelected());
            lstMaterials.SelectedIndex = Math.Min(m_doc->GetCurrentMaterialIndex(), lstMaterials.Items.Count - 1);
        }
        finally
        {
            m_refreshing = false;
        }
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
        CloseDocument();
        m_plugin.Exit();
        base.OnFormClosed(e);
    }
}
