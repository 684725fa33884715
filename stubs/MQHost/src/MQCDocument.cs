// Plain stand-in for the modelling host (the real host is not available here):
// a document (objects, materials, current indices, plug-in data element), loaded from and saved to .mqo.
using System;
using System.IO;
using System.Text;

public unsafe struct MQCDocument
{
    private IntPtr handle;

    private DocumentModel Model => HostNode.From<DocumentModel>(handle);

    /// <summary>Raised (sender null) by NotifyChanged.</summary>
    public static event EventHandler Changed;

    /// <summary>Loads a .mqo file and, if present, its plug-in data side file.</summary>
    public static MQCDocument* Load(string mqoPath)
    {
        var doc = MqoFile.Read(mqoPath);
        doc.FilePath = Path.GetFullPath(mqoPath);
        string side = SidePath(doc.FilePath);
        if (File.Exists(side)) doc.PluginOp = MQStationPlugin.CreateElement(File.ReadAllText(side, Encoding.UTF8));
        return (MQCDocument*)doc.Pointer;
    }

    public static MQCDocument* CreateNew() => (MQCDocument*)new DocumentModel().Pointer;

    /// <summary>Writes the .mqo file and, when the document has a plug-in data element, its side file.</summary>
    public void Save(string mqoPath)
    {
        var doc = Model;
        string path = Path.GetFullPath(mqoPath);
        MqoFile.Write(doc, path);
        if (doc.PluginOp != 0)
            File.WriteAllText(SidePath(path), MQStationPlugin.GetElementText(doc.PluginOp) ?? "", new UTF8Encoding(false));
        doc.FilePath = path;
    }

    /// <summary>Frees the handles and structs of the document, its objects and materials, and its element.</summary>
    public void Delete()
    {
        var doc = Model;
        foreach (var o in doc.Objects) o.Free();
        foreach (var m in doc.Materials) m.Free();
        if (doc.PluginOp != 0) MQStationPlugin.RemoveElement(doc.PluginOp);
        doc.PluginOp = 0;
        doc.Free();
    }

    public string GetFilePath() => Model.FilePath;

    /// <summary>A relative file name as an absolute path next to the document file; other names unchanged.</summary>
    public string ResolveFilePath(string name)
    {
        string dir = Model.FilePath == null ? null : Path.GetDirectoryName(Model.FilePath);
        if (string.IsNullOrEmpty(name) || dir == null) return name;
        name = name.Replace('\\', Path.DirectorySeparatorChar);
        return Path.IsPathRooted(name) ? name : Path.GetFullPath(Path.Combine(dir, name));
    }

    public int GetObjectCount() => Model.Objects.Count;

    public MQCObject* GetObject(int index)
    {
        var list = Model.Objects;
        return index >= 0 && index < list.Count ? MQCObject.Of(list[index]) : null;
    }

    public int GetCurrentObjectIndex() => Model.CurrentObject;
    public void SetCurrentObjectIndex(int index) => Model.CurrentObject = index;

    /// <summary>Appends the object (the document takes it over) and returns its index.</summary>
    public int AddObject(MQCObject* obj)
    {
        if (obj == null) throw new ArgumentNullException(nameof(obj));
        Model.Objects.Add(obj->Model);
        return Model.Objects.Count - 1;
    }

    public int GetMaterialCount() => Model.Materials.Count;

    public MQCMaterial* GetMaterial(int index)
    {
        var list = Model.Materials;
        return index >= 0 && index < list.Count ? MQCMaterial.Of(list[index]) : null;
    }

    public int GetCurrentMaterialIndex() => Model.CurrentMaterial;
    public void SetCurrentMaterialIndex(int index) => Model.CurrentMaterial = index;

    /// <summary>Appends a new material with a fresh unique id and returns its index.</summary>
    public int AddMaterial(string name)
    {
        var doc = Model;
        doc.Materials.Add(new MaterialModel { Name = name, UniqueId = doc.NextUniqueId() });
        return doc.Materials.Count - 1;
    }

    public MQCMaterial* GetMaterialFromUniqueID(int id)
    {
        foreach (var m in Model.Materials)
            if (m.UniqueId == id) return MQCMaterial.Of(m);
        return null;
    }

    /// <summary>Handle of the document's plug-in data element, 0 when it has none.</summary>
    public int GetPluginDataOp() => Model.PluginOp;

    /// <summary>Handle of the document's plug-in data element, creating an empty one when it has none.</summary>
    public int CreatePluginDataOp()
    {
        var doc = Model;
        if (doc.PluginOp == 0) doc.PluginOp = MQStationPlugin.CreateElement("");
        return doc.PluginOp;
    }

    public void NotifyChanged() => Changed?.Invoke(null, EventArgs.Empty);

    private static string SidePath(string mqoPath) => mqoPath + ".plugin.xml";
}
