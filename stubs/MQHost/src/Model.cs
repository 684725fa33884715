// Plain stand-in for the modelling host (the real host is not available here):
// the managed document model behind the MQC* pointers, and the stable pointer each model object hands out.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>A model object that hands out one stable unmanaged struct holding a GCHandle to itself.</summary>
internal abstract class HostNode
{
    private IntPtr pointer;

    internal IntPtr Pointer
    {
        get
        {
            if (pointer == IntPtr.Zero)
            {
                pointer = Marshal.AllocHGlobal(IntPtr.Size);
                Marshal.WriteIntPtr(pointer, GCHandle.ToIntPtr(GCHandle.Alloc(this)));
            }
            return pointer;
        }
    }

    internal void Free()
    {
        if (pointer == IntPtr.Zero) return;
        GCHandle.FromIntPtr(Marshal.ReadIntPtr(pointer)).Free();
        Marshal.FreeHGlobal(pointer);
        pointer = IntPtr.Zero;
    }

    internal static T From<T>(IntPtr handle) where T : HostNode => (T)GCHandle.FromIntPtr(handle).Target;
}

internal sealed class DocumentModel : HostNode
{
    internal string FilePath;
    internal readonly List<ObjectModel> Objects = new List<ObjectModel>();
    internal readonly List<MaterialModel> Materials = new List<MaterialModel>();
    internal int CurrentObject, CurrentMaterial, PluginOp;

    internal int NextUniqueId()
    {
        int id = 0;
        foreach (var m in Materials) id = Math.Max(id, m.UniqueId);
        return id + 1;
    }
}

internal sealed class ObjectModel : HostNode
{
    internal string Name;
    internal int Depth;
    internal readonly List<MQPoint> Vertices = new List<MQPoint>();
    internal readonly List<FaceModel> Faces = new List<FaceModel>();

    internal ObjectModel Clone()
    {
        var o = new ObjectModel { Name = Name, Depth = Depth };
        o.Vertices.AddRange(Vertices);
        foreach (var f in Faces)
            o.Faces.Add(new FaceModel { Points = (int[])f.Points.Clone(), Material = f.Material, UV = (MQCoordinate[])f.UV.Clone(), Colors = (uint[])f.Colors.Clone() });
        return o;
    }
}

internal sealed class FaceModel
{
    internal int[] Points;
    internal int Material = -1;
    internal MQCoordinate[] UV;
    internal uint[] Colors;

    internal static FaceModel Create(int[] points)
    {
        var f = new FaceModel { Points = points, UV = new MQCoordinate[points.Length], Colors = new uint[points.Length] };
        for (int i = 0; i < points.Length; i++) f.Colors[i] = 0xFFFFFFFF;
        return f;
    }
}

internal sealed class MaterialModel : HostNode
{
    internal string Name, Texture, Alpha, Bump;
    internal int UniqueId;
    internal bool Selected;
    internal MQColor Color = new MQColor(1, 1, 1);
    internal float Opacity = 1;
}
