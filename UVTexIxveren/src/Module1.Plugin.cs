using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using OpenTK.Graphics.OpenGL;
using UVTexIxveren;
using UVTexIxveren.CustomControls;
using UVTexIxveren.Scripting;

/// <summary>
/// The members of the native glue (Module1.cs and its other pieces, outside the build) that the
/// built code calls, written in managed code against the host's API.
/// </summary>
internal static unsafe partial class Module1
{
	#region memory

	internal static void* @new(int size)
	{
		return (void*)Marshal.AllocHGlobal(size);
	}

	internal static void delete(void* p)
	{
		if (p != null)
			Marshal.FreeHGlobal((IntPtr)p);
	}

	/// <summary>Reallocates items for count items, keeping the ones there.</summary>
	static void Resize<T>(ref T* items, int count) where T : unmanaged
	{
		items = (T*)(items == null
			? Marshal.AllocHGlobal(count * sizeof(T))
			: Marshal.ReAllocHGlobal((IntPtr)items, (IntPtr)(count * sizeof(T))));
	}

	/// <summary>Grows items, at least doubling, to hold needed; returns the capacity, unchanged when they fit.</summary>
	static int Reserve<T>(ref T* items, int capacity, int needed) where T : unmanaged
	{
		if (needed <= capacity)
			return capacity;
		capacity = Math.Max(needed, capacity * 2);
		Resize(ref items, capacity);
		return capacity;
	}

	#endregion

	#region settings

	/// <summary>The file that keeps the custom bake window's script list, in the user's local application data.</summary>
	internal static string GetCustomBakeScriptPath()
	{
		string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UVTexIxveren");
		Directory.CreateDirectory(dir);
		return Path.Combine(dir, "CustomBakeScripts.txt");
	}

	#endregion

	#region document

	// 統合する画像の種類 (map_type of GetMaterialAttributeString)
	internal const uint MapTexture = 0;
	internal const uint MapAlpha = 1;
	internal const uint MapBump = 2;

	/// <summary>The material's texture, alpha or bump image (by map_type) as a path next to the document; null or empty when it has none.</summary>
	internal static string GetMaterialAttributeString(MQCDocument* doc, MQCMaterial* mat, uint map_type)
	{
		string name = (map_type == MapAlpha) ? mat->GetAlphaName() : (map_type == MapBump) ? mat->GetBumpName() : mat->GetTextureName();
		return doc->ResolveFilePath(name);
	}

	internal static int abs(int x)
	{
		return Math.Abs(x);
	}

	/// <summary>A container holding one material id.</summary>
	internal static std.TreeContainer* ConstructContainer(uint id)
	{
		var e = (std.TreeContainer*)@new(sizeof(std.TreeContainer));
		e->Ids = (uint*)@new(sizeof(uint));
		e->Ids[0] = id;
		e->Count = 1;
		return e;
	}

	/// <summary>
	/// Bit 0 of f decides whether the container's memory is freed after its contents are. e is
	/// returned in both cases.
	/// </summary>
	internal static void* DisposeContainer(std.TreeContainer* e, uint f)
	{
		delete(e->Ids);
		e->Ids = null;
		e->Count = 0;
		if ((f & 1U) != 0U)
		{
			delete(e);
		}
		return e;
	}

	/// <summary>IDからマテリアルを得る（ドキュメントが無ければnull）</summary>
	internal static MQCMaterial* FindMaterialById(MQCDocument* doc, uint id)
	{
		if (doc != null)
		{
			return doc->GetMaterialFromUniqueID((int)id);
		}
		return null;
	}

	/// <summary>The current object and, when recursive, the objects after it with a greater depth (its children).</summary>
	internal static List<int> CollectObjectIndices(MQCDocument* doc, bool isRecursive)
	{
		var result = new List<int>();
		int current = doc->GetCurrentObjectIndex();
		MQCObject* root = doc->GetObject(current);
		if (root == null)
			return result;
		result.Add(current);
		if (isRecursive)
		{
			int depth = root->GetDepth();
			for (int i = current + 1; i < doc->GetObjectCount() && doc->GetObject(i)->GetDepth() > depth; ++i)
				result.Add(i);
		}
		return result;
	}

	/// <summary>The index in items of the edit data of a face's material, -1 when it has none there.</summary>
	internal static int FaceItemIndex(MQCDocument* doc, MQCObject* obj, int face, EditData.SelectedCollection items)
	{
		MQCMaterial* mat = doc->GetMaterial(obj->GetFaceMaterial(face));
		if (mat != null)
		{
			uint uid = (uint)mat->GetUniqueID();
			for (int i = 0; i < items.Count; ++i)
				if (items[i].UniqueID == uid)
					return i;
		}
		return -1;
	}

	#endregion

	#region UV transform

	/// <summary>
	/// Where a UV goes under a material's settings: the 0..1 square is scaled and moved into the
	/// cell [move, move + scale], then pulled in from the cell's edges by the padding.
	/// </summary>
	internal static float TransformCoordinate(float c, float move, float scale, float padding)
	{
		float inset = Math.Sign(scale) * padding;
		return move + inset + c * (scale - 2 * inset);
	}

	internal static UVTransformedBuffer* ConstructUVTransformedBuffer(UVTransformedBuffer* p)
	{
		*p = default(UVTransformedBuffer);
		return p;
	}

	internal static void DestructUVTransformedBuffer(UVTransformedBuffer* p)
	{
		delete(p->Points);
		delete(p->FacePointCounts);
		delete(p->FaceItemIndices);
		*p = default(UVTransformedBuffer);
	}

	/// <summary>Fills the buffer with the current object's faces whose material is one of items.</summary>
	internal static void RebuildUVTransformedBuffer(UVTransformedBuffer* p, MQCDocument* doc, EditData.SelectedCollection items)
	{
		p->PointCount = p->FaceCount = 0;
		MQCObject* obj = doc == null ? null : doc->GetObject(doc->GetCurrentObjectIndex());
		if (obj == null)
			return;
		for (int f = 0; f < obj->GetFaceCount(); ++f)
		{
			int item = FaceItemIndex(doc, obj, f, items);
			int n = obj->GetFacePointCount(f);
			if (item < 0 || n < 3)
				continue;
			p->PointCapacity = Reserve(ref p->Points, p->PointCapacity, p->PointCount + n);
			int faceCapacity = Reserve(ref p->FacePointCounts, p->FaceCapacity, p->FaceCount + 1);
			if (faceCapacity != p->FaceCapacity)
			{
				Resize(ref p->FaceItemIndices, faceCapacity);
				p->FaceCapacity = faceCapacity;
			}
			p->FacePointCounts[p->FaceCount] = n;
			p->FaceItemIndices[p->FaceCount] = item;
			p->FaceCount++;

			EditData data = items[item];
			MQCoordinate* uv = stackalloc MQCoordinate[n];
			obj->GetFaceCoordinateArray(f, uv);
			for (int i = 0; i < n; ++i)
			{
				UVTransformedBuffer.Point* pt = p->Points + p->PointCount++;
				pt->U = uv[i].u;
				pt->V = uv[i].v;
				pt->TransU = TransformCoordinate(uv[i].u, data.MoveU, data.ScaleU, data.Padding);
				pt->TransV = TransformCoordinate(uv[i].v, data.MoveV, data.ScaleV, data.Padding);
				pt->Color = obj->GetFaceVertexColor(f, i);
			}
		}
	}

	#endregion

	#region UV normal buffer (custom bake)

	/// <summary>Constructs a UVNormalTransformedBuffer in place: empty.</summary>
	internal static UVNormalTransformedBuffer* ConstructUVNormalTransformedBuffer(UVNormalTransformedBuffer* p)
	{
		*p = default(UVNormalTransformedBuffer);
		return p;
	}

	/// <summary>Destructs a UVNormalTransformedBuffer in place: frees its arrays.</summary>
	internal static void DestructUVNormalTransformedBuffer(UVNormalTransformedBuffer* p)
	{
		delete(p->Points);
		delete(p->FacePointCounts);
		delete(p->FaceNormals);
		*p = default(UVNormalTransformedBuffer);
	}

	/// <summary>Newell's normal of a polygon given by vertex indices, unit length (zero when degenerate).</summary>
	static OpenTK.Vector3 FaceNormal(MQCObject* obj, int* v, int n)
	{
		var normal = OpenTK.Vector3.Zero;
		for (int i = 0; i < n; ++i)
		{
			MQPoint a = obj->GetVertex(v[i]), b = obj->GetVertex(v[(i + 1) % n]);
			normal.X += (a.y - b.y) * (a.z + b.z);
			normal.Y += (a.z - b.z) * (a.x + b.x);
			normal.Z += (a.x - b.x) * (a.y + b.y);
		}
		return normal.LengthSquared > 0 ? normal.Normalized() : normal;
	}

	/// <summary>
	/// Fills the buffer with the current object's faces of the selected materials; a vertex normal
	/// is the mean of the normals of all the object's faces around that vertex.
	/// </summary>
	internal static void RebuildUVNormalTransformedBuffer(UVNormalTransformedBuffer* p, MQCDocument* doc, EditData.SelectedCollection items)
	{
		p->PointCount = p->FaceCount = 0;
		MQCObject* obj = doc == null ? null : doc->GetObject(doc->GetCurrentObjectIndex());
		if (obj == null)
			return;

		int faceCount = obj->GetFaceCount();
		var faceNormals = new OpenTK.Vector3[faceCount];
		var vertexNormals = new OpenTK.Vector3[obj->GetVertexCount()];
		for (int f = 0; f < faceCount; ++f)
		{
			int n = obj->GetFacePointCount(f);
			int* v = stackalloc int[n];
			obj->GetFacePointArray(f, v);
			faceNormals[f] = FaceNormal(obj, v, n);
			for (int i = 0; i < n; ++i)
				vertexNormals[v[i]] += faceNormals[f];
		}

		for (int f = 0; f < faceCount; ++f)
		{
			int n = obj->GetFacePointCount(f);
			if (FaceItemIndex(doc, obj, f, items) < 0 || n < 3)
				continue;
			p->PointCapacity = Reserve(ref p->Points, p->PointCapacity, p->PointCount + n);
			int faceCapacity = Reserve(ref p->FacePointCounts, p->FaceCapacity, p->FaceCount + 1);
			if (faceCapacity != p->FaceCapacity)
			{
				Resize(ref p->FaceNormals, faceCapacity * 3);
				p->FaceCapacity = faceCapacity;
			}
			p->FacePointCounts[p->FaceCount] = n;
			p->FaceNormals[p->FaceCount * 3] = faceNormals[f].X;
			p->FaceNormals[p->FaceCount * 3 + 1] = faceNormals[f].Y;
			p->FaceNormals[p->FaceCount * 3 + 2] = faceNormals[f].Z;
			p->FaceCount++;

			int* v = stackalloc int[n];
			MQCoordinate* uv = stackalloc MQCoordinate[n];
			obj->GetFacePointArray(f, v);
			obj->GetFaceCoordinateArray(f, uv);
			for (int i = 0; i < n; ++i)
			{
				var normal = vertexNormals[v[i]];
				if (normal.LengthSquared > 0)
					normal.Normalize();
				UVNormalTransformedBuffer.Point* pt = p->Points + p->PointCount++;
				pt->U = uv[i].u;
				pt->V = uv[i].v;
				pt->Color = obj->GetFaceVertexColor(f, i);
				pt->NX = normal.X;
				pt->NY = normal.Y;
				pt->NZ = normal.Z;
			}
		}
	}

	/// <summary>The buffer's faces as the faces a bake script works on.</summary>
	internal static ScriptMain.Face[] ToScriptFaces(UVNormalTransformedBuffer* p)
	{
		var faces = new ScriptMain.Face[p->FaceCount];
		UVNormalTransformedBuffer.Point* pt = p->Points;
		for (int f = 0; f < p->FaceCount; ++f)
		{
			var points = new ScriptMain.Face.Point[p->FacePointCounts[f]];
			for (int i = 0; i < points.Length; ++i, ++pt)
				points[i] = new ScriptMain.Face.Point(pt->U, pt->V, ColorFromPackedRgb(pt->Color), pt->NX, pt->NY, pt->NZ);
			float* normal = p->FaceNormals + f * 3;
			faces[f] = new ScriptMain.Face((uint)f, normal[0], normal[1], normal[2], points);
		}
		return faces;
	}

	/// <summary>
	/// Unpacks vc as alpha in bits 24–31, red in bits 0–7, green in bits 8–15 and blue in bits
	/// 16–23, the host's vertex colour layout.
	/// </summary>
	internal static System.Drawing.Color ColorFromPackedRgb(uint vc)
	{
		return System.Drawing.Color.FromArgb((int)(vc >> 24), (int)(vc & 0xFF), (int)((vc >> 8) & 0xFF), (int)((vc >> 16) & 0xFF));
	}

	#endregion

	#region OpenGL

	/// <summary>
	/// Runs draw into an offscreen RGBA framebuffer of the given size, in the current GL context,
	/// and returns what it drew. The viewport covers the image; GL's bottom row becomes the image's
	/// top row, so clip space y -1 (or v 0 under Ortho(0, 1, 0, 1)) is the top of the image.
	/// </summary>
	internal static System.Drawing.Bitmap RenderOffscreen(int width, int height, Action draw)
	{
		int framebuffer = GL.GenFramebuffer();
		int renderbuffer = GL.GenRenderbuffer();
		try
		{
			GL.BindRenderbuffer(RenderbufferTarget.Renderbuffer, renderbuffer);
			GL.RenderbufferStorage(RenderbufferTarget.Renderbuffer, RenderbufferStorage.Rgba8, width, height);
			GL.BindFramebuffer(FramebufferTarget.Framebuffer, framebuffer);
			GL.FramebufferRenderbuffer(FramebufferTarget.Framebuffer, FramebufferAttachment.ColorAttachment0, RenderbufferTarget.Renderbuffer, renderbuffer);
			GL.Viewport(0, 0, width, height);
			draw();
			GL.Finish();

			var image = new System.Drawing.Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			var data = image.LockBits(new System.Drawing.Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.WriteOnly, image.PixelFormat);
			try
			{
				GL.PixelStore(PixelStoreParameter.PackAlignment, 4);
				GL.ReadPixels(0, 0, width, height, PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
			}
			finally
			{
				image.UnlockBits(data);
			}
			return image;
		}
		finally
		{
			GL.BindFramebuffer(FramebufferTarget.Framebuffer, 0);
			GL.DeleteFramebuffer(framebuffer);
			GL.DeleteRenderbuffer(renderbuffer);
		}
	}

	/// <summary>The clip space position of a UV: the 0..1 square fills the viewport.</summary>
	static void UVVertex(OpenTK.Vector2 uv)
	{
		GL.Vertex2(uv.X * 2 - 1, uv.Y * 2 - 1);
	}

	/// <summary>
	/// Draws faces in UV space with their vertex colours through the pass-through shader program.
	/// With a border above 0, the outline edges (those of one face) and their corners are first
	/// drawn border pixels wide on each side, so colour spreads out of the faces.
	/// </summary>
	internal static void DrawBakeFaces(int program, Drawing.FaceBuffer faces, float border)
	{
		GL.UseProgram(program);
		try
		{
			if (0 < border)
			{
				GL.LineWidth(border * 2);
				GL.PointSize(border * 2);
				foreach (var mode in new[] { PrimitiveType.Lines, PrimitiveType.Points })
				{
					GL.Begin(mode);
					foreach (var edge in faces.Edges)
					{
						if (edge.OwnerCount != 1) continue;
						GL.Color4(edge.BeginPointColor);
						UVVertex(edge.BeginPoint);
						GL.Color4(edge.EndPointColor);
						UVVertex(edge.EndPoint);
					}
					GL.End();
				}
				GL.LineWidth(1);
				GL.PointSize(1);
			}
			foreach (var face in faces.Faces)
			{
				GL.Begin(PrimitiveType.TriangleFan);
				foreach (var point in face.Points)
				{
					GL.Color4(point.Color);
					UVVertex(point.Coordinate);
				}
				GL.End();
			}
		}
		finally
		{
			GL.UseProgram(0);
		}
	}

	/// <summary>
	/// The bake image: faces in their vertex colours on the base colour (ARGB), with the border,
	/// rendered through the pass-through shader program in the current GL context.
	/// </summary>
	internal static System.Drawing.Bitmap BakeImage(int program, Drawing.FaceBuffer faces, int width, int height, int baseColor, float border)
	{
		return RenderOffscreen(width, height, () =>
		{
			GL.ClearColor(System.Drawing.Color.FromArgb(baseColor));
			GL.Clear(ClearBufferMask.ColorBufferBit);
			DrawBakeFaces(program, faces, border);
		});
	}

	/// <summary>The faces of the current object's selected materials with their colours, for a bake.</summary>
	internal static Drawing.FaceBuffer GetBakeFaces(MQCDocument* doc, EditData.SelectedCollection items)
	{
		var buffer = (UVNormalTransformedBuffer*)@new(sizeof(UVNormalTransformedBuffer));
		try
		{
			ConstructUVNormalTransformedBuffer(buffer);
			RebuildUVNormalTransformedBuffer(buffer, doc, items);
			return new Drawing.FaceBuffer(ToScriptFaces(buffer));
		}
		finally
		{
			DestructUVNormalTransformedBuffer(buffer);
			delete(buffer);
		}
	}

	#endregion
}
