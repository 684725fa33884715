// Plain stand-in for the modelling host (the real host is not available here):
// a material of a document (name, unique id, selection, colour and image file names).
using System;

public unsafe struct MQCMaterial
{
    private IntPtr handle;

    internal MaterialModel Model => HostNode.From<MaterialModel>(handle);

    internal static MQCMaterial* Of(MaterialModel model) => (MQCMaterial*)model.Pointer;

    public string GetName() => Model.Name;
    public void SetName(string name) => Model.Name = name;
    public int GetUniqueID() => Model.UniqueId;
    public bool IsSelected() => Model.Selected;
    public void SetSelected(bool selected) => Model.Selected = selected;
    public MQColor GetColor() => Model.Color;
    public float GetAlpha() => Model.Opacity;
    public string GetTextureName() => Model.Texture;
    public void SetTextureName(string name) => Model.Texture = name;
    public string GetAlphaName() => Model.Alpha;
    public void SetAlphaName(string name) => Model.Alpha = name;
    public string GetBumpName() => Model.Bump;
    public void SetBumpName(string name) => Model.Bump = name;
}
