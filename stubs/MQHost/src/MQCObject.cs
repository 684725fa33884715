// Plain stand-in for the modelling host (the real host is not available here):
// an object of a document (name, depth, vertices, faces with material, UVs and vertex colours).
using System;

public unsafe struct MQCObject
{
    private IntPtr handle;

    internal ObjectModel Model => HostNode.From<ObjectModel>(handle);

    internal static MQCObject* Of(ObjectModel model) => (MQCObject*)model.Pointer;

    /// <summary>A new detached object.</summary>
    public static MQCObject* Create(string name) => Of(new ObjectModel { Name = name });

    public string GetName() => Model.Name;
    public void SetName(string name) => Model.Name = name;
    public int GetDepth() => Model.Depth;
    public void SetDepth(int depth) => Model.Depth = depth;

    public int GetVertexCount() => Model.Vertices.Count;
    public MQPoint GetVertex(int index) => Model.Vertices[index];

    public int AddVertex(MQPoint p)
    {
        Model.Vertices.Add(p);
        return Model.Vertices.Count - 1;
    }

    public int GetFaceCount() => Model.Faces.Count;
    public int GetFacePointCount(int face) => Model.Faces[face].Points.Length;

    public void GetFacePointArray(int face, int* vertexIndices)
    {
        var points = Model.Faces[face].Points;
        for (int i = 0; i < points.Length; i++) vertexIndices[i] = points[i];
    }

    public int GetFaceMaterial(int face) => Model.Faces[face].Material;
    public void SetFaceMaterial(int face, int material) => Model.Faces[face].Material = material;

    public void GetFaceCoordinateArray(int face, MQCoordinate* uv)
    {
        var a = Model.Faces[face].UV;
        for (int i = 0; i < a.Length; i++) uv[i] = a[i];
    }

    public void SetFaceCoordinateArray(int face, MQCoordinate* uv)
    {
        var a = Model.Faces[face].UV;
        for (int i = 0; i < a.Length; i++) a[i] = uv[i];
    }

    public uint GetFaceVertexColor(int face, int point) => Model.Faces[face].Colors[point];
    public void SetFaceVertexColor(int face, int point, uint color) => Model.Faces[face].Colors[point] = color;

    /// <summary>Adds a face (material -1, UVs 0, colours 0xFFFFFFFF) and returns its index.</summary>
    public int AddFace(int count, int* vertexIndices)
    {
        var points = new int[count];
        for (int i = 0; i < count; i++) points[i] = vertexIndices[i];
        Model.Faces.Add(FaceModel.Create(points));
        return Model.Faces.Count - 1;
    }

    /// <summary>A deep copy, not in any document.</summary>
    public MQCObject* Clone() => Of(Model.Clone());
}
