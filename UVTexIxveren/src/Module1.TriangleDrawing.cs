/*
 * Holds three groups of helpers. Plugin callbacks take a raw `ss*` host pointer: some pass it on,
 * cast, to base command-plugin helpers, and the rest drop it and call the static
 * `PluginMainHolder` entry points. Two GDI+ routines, one for integer points and one for float
 * points, paint a triangle with a gradient border band on each edge and round solid caps at the
 * corners. A temporary clip region stops the caps from painting over the bands. The remaining
 * helpers work on a raw container of 16-byte `FillTriangleLineFillInfo` elements: three 32-bit
 * pointers sit at byte offsets +4, +8 and +12 and the allocator at +16, alongside allocate, free
 * and pointer-view helpers for several other record types.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

unsafe internal partial class Module1
{
	/// <summary>
	/// Converts the base hit test's bool to 1 or 0, since the callback reports an int to native
	/// code.
	/// </summary>
	internal static unsafe int HitTest(MQCLI.Plugins.ss* self, MQCScene* scene, tagPOINT p, MQCommandPlugin.HIT_TEST_PARAM* param)
	{
		return BaseHitTest((MQCommandPlugin*)self, scene, p, param) ? 1 : 0;
	}
	/// <summary>
	/// `GetCursor`, `SetCursor` and `SetPluginString` only reinterpret `self` as
	/// `MQCommandPlugin*`, so the host object must begin with that layout.
	/// </summary>
	internal static unsafe HICON__* GetCursor(MQCLI.Plugins.ss* self, MQCommandPlugin.MQCURSOR_TYPE cursor_type)
	{
		return BaseGetCursor((MQCommandPlugin*)self, cursor_type);
	}
	internal static unsafe void SetCursor(MQCLI.Plugins.ss* self, HICON__* cursor)
	{
		BaseSetCursor((MQCommandPlugin*)self, cursor);
	}
	internal static unsafe void SetPluginString(MQCLI.Plugins.ss* self, sbyte* str)
	{
		BaseSetPluginString((MQCommandPlugin*)self, str);
	}
	/// <summary>
	/// From here on each callback ignores `self` and forwards to static `PluginMainHolder` methods,
	/// so any plugin state lives there and not in the host object.
	/// </summary>
	internal static unsafe int Initialize(MQCLI.Plugins.ss* self)
	{
		return MQCLI.Plugins.PluginMainHolder.Initialize();
	}
	/// <summary>
	/// `U1` marshalling makes the bool a single byte on the native side.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ExecuteCallback(MQCLI.Plugins.ss* self, MQCDocument* doc, void* option)
	{
		return MQCLI.Plugins.PluginMainHolder.ExecuteCallback(doc, option);
	}
	internal static unsafe void Exit(MQCLI.Plugins.ss* self)
	{
		MQCLI.Plugins.PluginMainHolder.Exit();
	}
	internal static unsafe int Activate(MQCLI.Plugins.ss* self, MQCDocument* doc, int flag)
	{
		return MQCLI.Plugins.PluginMainHolder.Activate(doc, flag);
	}
	internal static unsafe int IsActivated(MQCLI.Plugins.ss* self, MQCDocument* doc)
	{
		return MQCLI.Plugins.PluginMainHolder.IsActivated(doc);
	}
	internal static unsafe void OnMinimize(MQCLI.Plugins.ss* self, MQCDocument* doc, int flag)
	{
		MQCLI.Plugins.PluginMainHolder.OnMinimize(doc, flag);
	}
	internal static unsafe int OnReceiveUserMessage(MQCLI.Plugins.ss* self, MQCDocument* doc, uint src_product, uint src_id, sbyte* description, void* message)
	{
		return MQCLI.Plugins.PluginMainHolder.OnReceiveUserMessage(doc, src_product, src_id, description, message);
	}
	internal static unsafe void OnDraw(MQCLI.Plugins.ss* self, MQCDocument* doc, MQCScene* scene, int width, int height)
	{
		MQCLI.Plugins.PluginMainHolder.OnDraw(doc, scene, width, height);
	}
	internal static unsafe void OnNewDocument(MQCLI.Plugins.ss* self, MQCDocument* doc, sbyte* filename, MQStationPlugin.NEW_DOCUMENT_PARAM* param)
	{
		MQCLI.Plugins.PluginMainHolder.OnNewDocument(doc, filename, param);
	}
	internal static unsafe void OnEndDocument(MQCLI.Plugins.ss* self, MQCDocument* doc)
	{
		MQCLI.Plugins.PluginMainHolder.OnEndDocument(doc);
	}
	internal static unsafe void OnSaveDocument(MQCLI.Plugins.ss* self, MQCDocument* doc, sbyte* filename, MQStationPlugin.SAVE_DOCUMENT_PARAM* param)
	{
		MQCLI.Plugins.PluginMainHolder.OnSaveDocument(doc, filename, param);
	}
	internal static unsafe int OnUndo(MQCLI.Plugins.ss* self, MQCDocument* doc, int undo_state)
	{
		return MQCLI.Plugins.PluginMainHolder.OnUndo(doc, undo_state);
	}
	internal static unsafe int OnRedo(MQCLI.Plugins.ss* self, MQCDocument* doc, int redo_state)
	{
		return MQCLI.Plugins.PluginMainHolder.OnRedo(doc, redo_state);
	}
	internal static unsafe void OnUpdateUndo(MQCLI.Plugins.ss* self, MQCDocument* doc, int undo_state, int undo_size)
	{
		MQCLI.Plugins.PluginMainHolder.OnUpdateUndo(doc, undo_state, undo_size);
	}
	internal static unsafe void OnObjectModified(MQCLI.Plugins.ss* self, MQCDocument* doc)
	{
		MQCLI.Plugins.PluginMainHolder.OnObjectModified(doc);
	}
	internal static unsafe void OnObjectSelected(MQCLI.Plugins.ss* self, MQCDocument* doc)
	{
		MQCLI.Plugins.PluginMainHolder.OnObjectSelected(doc);
	}
	internal static unsafe void OnUpdateObjectList(MQCLI.Plugins.ss* self, MQCDocument* doc)
	{
		MQCLI.Plugins.PluginMainHolder.OnUpdateObjectList(doc);
	}
	internal static unsafe void OnMaterialModified(MQCLI.Plugins.ss* self, MQCDocument* doc)
	{
		MQCLI.Plugins.PluginMainHolder.OnMaterialModified(doc);
	}
	internal static unsafe void OnUpdateMaterialList(MQCLI.Plugins.ss* self, MQCDocument* doc)
	{
		MQCLI.Plugins.PluginMainHolder.OnUpdateMaterialList(doc);
	}
	internal static unsafe void OnUpdateScene(MQCLI.Plugins.ss* self, MQCDocument* doc, MQCScene* scene)
	{
		MQCLI.Plugins.PluginMainHolder.OnUpdateScene(doc, scene);
	}
	/// <summary>
	/// Both conversions are plain pointer casts: the returned address equals `self`, with no offset
	/// applied.
	/// </summary>
	internal static unsafe MQBasePlugin* ToBasePlugin(MQ0x.sp* self)
	{
		return (MQBasePlugin*)self;
	}
	internal static unsafe MQBasePlugin* ToBasePluginAlt(MQ0x.sr* self)
	{
		return (MQBasePlugin*)self;
	}
	/// <summary>
	/// Reads the first four bytes of `self` as a signed int and returns them as uint;
	/// `WriteStateValue` is the matching store.
	/// </summary>
	internal static unsafe uint ReadStateValue(MQ0x.st* self)
	{
		return (uint)(*(int*)self);
	}
	/// <summary>
	/// Fills a triangle's edges with gradient bands `border_radius` wide and caps each corner with
	/// a solid disc in that vertex's color. Each edge is pushed outward from the centroid into a
	/// quad, painted as two gradient triangles, and cut out of a clip region. The caps are then
	/// painted through that region so they only fill the corner gaps. Nothing is drawn unless both
	/// arrays hold at least three items, and items past the third are ignored. The caller's clip is
	/// restored before return, even after an exception.
	/// </summary>
	internal static void DrawBorderedTriangle(global::System.Drawing.Graphics g, global::System.Drawing.Point[] points, global::System.Drawing.Color[] colors, float border_radius, [MarshalAs(UnmanagedType.U1)] bool isExcludeInside)
	{
		int i;
		global::System.Drawing.Point[] quad;
		global::System.Drawing.Color[] quadColors;
		int next;
		global::System.Drawing.Color[] triColors;
		global::System.Drawing.Point[] tri;
		int vertex;
		double offsetY;
		double offsetX;
		int index;
		double centerY, centerX;
		float radius;
		int count;
		global::System.Drawing.Drawing2D.GraphicsPath quadPath;
		global::System.Drawing.Region outside;
		global::System.Drawing.Drawing2D.GraphicsPath trianglePath;
		double scale;
		global::System.Drawing.SolidBrush brush;
		global::System.Drawing.Region originalClip = null;
		trianglePath = null;
		outside = null;
		quad = null;
		quadColors = null;
		quadPath = null;
		tri = null;
		triColors = null;
		brush = null;
		if (g == null || points == null || colors == null)
		{
			return;
		}
		// With 5 points and 3 colors, count is 3; with 2 points, count is 2 and the method returns
		// without drawing.
		count = Math.Min(Math.Min(points.Length, colors.Length), 3);
		if (count != 3)
		{
			return;
		}
		// Taking the absolute value lets a negative radius draw the same band as a positive one.
		radius = abs(border_radius);
		originalClip = g.Clip;
		centerX = 0.0;
		centerY = 0.0;
		index = 0;
		while (index < count)
		{
			// Sums the coordinates so the centroid can be used later to decide which side of each
			// edge is outward.
			centerX = centerX + (double)points[index].X;
			centerY = centerY + (double)points[index].Y;
			index = index + 1;
		}
		centerX = centerX / 3.0;
		centerY = centerY / 3.0;
		trianglePath = new global::System.Drawing.Drawing2D.GraphicsPath();
		trianglePath.AddPolygon(points);
		trianglePath.CloseFigure();
		// `outside` starts as the caller's clip minus the triangle interior, and each edge quad is
		// removed from it in the loop below.
		outside = (global::System.Drawing.Region)originalClip.Clone();
		outside.Exclude(trianglePath);
		trianglePath.Dispose();
		IDisposable disposable;
		double length, dy, dx;
		quad = new global::System.Drawing.Point[4];
		try
		{
			i = 0;
			while (i < count)
			{
				double toCenterX = centerX - (double)points[i].X;
				double toCenterY = centerY - (double)points[i].Y;
				int following;
				// The last edge wraps around, so the three edges are 0→1, 1→2 and 2→0.
				if (i < count - 1)
				{
					following = i + 1;
				}
				else
				{
					following = 0;
				}
				next = following;
				dx = (double)points[next].X - (double)points[i].X;
				dy = (double)points[next].Y - (double)points[i].Y;
				// Any positive length passes the `Epsilon` test; a zero-length edge keeps scale 0,
				// so its quad collapses onto the edge and paints nothing.
				length = sqrt(dx * dx + dy * dy);
				scale = 0.0;
				if (double.Epsilon <= length)
				{
					scale = (double)radius / length;
				}
				// `(dy, -dx)` is perpendicular to the edge and scaled to length `radius`. For
				// points (0,0),(10,0),(0,10) with radius 2, edge 0→1 gives dx=10, dy=0, scale 0.2,
				// offset (0,-2).
				offsetX = dy * scale;
				offsetY = -dx * scale;
				// A positive dot product means the offset points toward the centroid, so it is
				// flipped outward. In the example the vector to the centroid is (3.33,3.33), the
				// dot is -6.67, and no flip happens.
				if ((double)0 < toCenterX * offsetX + toCenterY * offsetY)
				{
					offsetX = -offsetX;
					offsetY = -offsetY;
				}
				// The offset corners are truncated toward zero by the int casts, so bands can be
				// up to a pixel narrower than in the float variant. The example quad is
				// (0,-2),(10,-2),(10,0),(0,0).
				quad[0] = new global::System.Drawing.Point((int)((double)points[i].X + offsetX), (int)((double)points[i].Y + offsetY));
				quad[1] = new global::System.Drawing.Point((int)((double)points[next].X + offsetX), (int)((double)points[next].Y + offsetY));
				quad[2] = points[next];
				quad[3] = points[i];
				// Corners at vertex i take `colors[i]` and corners at `next` take `colors[next]`,
				// so each band shades along the edge.
				quadColors = new global::System.Drawing.Color[4];
				quadColors[0] = colors[i];
				quadColors[1] = colors[next];
				quadColors[2] = colors[next];
				quadColors[3] = colors[i];
				quadPath = new global::System.Drawing.Drawing2D.GraphicsPath();
				quadPath.AddPolygon(quad);
				quadPath.CloseFigure();
				// Removing the band keeps the corner discs from painting over it.
				outside.Exclude(quadPath);
				quadPath.Dispose();
				tri = new global::System.Drawing.Point[3];
				triColors = new global::System.Drawing.Color[3];
				tri[0] = quad[0];
				triColors[0] = quadColors[0];
				tri[1] = quad[1];
				triColors[1] = quadColors[1];
				tri[2] = quad[2];
				triColors[2] = quadColors[2];
				// The quad is split along its q0–q2 diagonal into (q0,q1,q2) and (q0,q3,q2); the
				// second call reuses `tri`, changing only the middle corner.
				FillGradientTriangle(g, tri, triColors);
				tri[1] = quad[3];
				triColors[1] = quadColors[3];
				FillGradientTriangle(g, tri, triColors);
				i = i + 1;
			}
			// The discs below can now only touch pixels outside both the triangle and every band,
			// which leaves the rounded corner wedges.
			g.Clip = outside;
			vertex = 0;
			while (vertex < count)
			{
				brush = new global::System.Drawing.SolidBrush(colors[vertex]);
				// The bounding box is centered on the vertex with sides of 2×radius, so each disc
				// has that radius.
				g.FillEllipse(brush, (float)((double)points[vertex].X - (double)radius), (float)((double)points[vertex].Y - (double)radius), (float)(radius * 2.0), (float)(radius * 2.0));
				brush.Dispose();
				vertex = vertex + 1;
			}
			return;
		}
		catch (global::System.Exception)
		{
			// The catch only rethrows; cleanup happens in the `finally` block.
			throw;
		}
		finally
		{
			// Puts back the clip captured on entry, then disposes that captured region and the
			// working region.
			g.Clip = originalClip;
			originalClip.Dispose();
			disposable = outside;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
	}
	/// <summary>
	/// Same algorithm as `DrawBorderedTriangle`, but on `PointF`, so offset corners keep their
	/// fractional positions and use `FillGradientTriangleF`.
	/// </summary>
	internal static void DrawBorderedTriangleF(global::System.Drawing.Graphics g, global::System.Drawing.PointF[] points, global::System.Drawing.Color[] colors, float border_radius, [MarshalAs(UnmanagedType.U1)] bool isExcludeInside)
	{
		int i;
		global::System.Drawing.PointF[] quad;
		global::System.Drawing.Color[] quadColors;
		int next;
		global::System.Drawing.Color[] triColors;
		global::System.Drawing.PointF[] tri;
		int vertex;
		double offsetY;
		double offsetX;
		int index;
		double centerY, centerX;
		float radius;
		int count;
		global::System.Drawing.Drawing2D.GraphicsPath quadPath;
		global::System.Drawing.Region outside;
		global::System.Drawing.Drawing2D.GraphicsPath trianglePath;
		double scale;
		global::System.Drawing.SolidBrush brush;
		global::System.Drawing.Region originalClip = null;
		trianglePath = null;
		outside = null;
		quad = null;
		quadColors = null;
		quadPath = null;
		tri = null;
		triColors = null;
		brush = null;
		if (g == null || points == null || colors == null)
		{
			return;
		}
		count = Math.Min(Math.Min(points.Length, colors.Length), 3);
		if (count != 3)
		{
			return;
		}
		radius = abs(border_radius);
		originalClip = g.Clip;
		centerX = 0.0;
		centerY = 0.0;
		index = 0;
		while (index < count)
		{
			centerX = centerX + (double)points[index].X;
			centerY = centerY + (double)points[index].Y;
			index = index + 1;
		}
		centerX = centerX / 3.0;
		centerY = centerY / 3.0;
		trianglePath = new global::System.Drawing.Drawing2D.GraphicsPath();
		trianglePath.AddPolygon(points);
		trianglePath.CloseFigure();
		outside = (global::System.Drawing.Region)originalClip.Clone();
		outside.Exclude(trianglePath);
		trianglePath.Dispose();
		IDisposable disposable;
		double length, dy, dx;
		quad = new global::System.Drawing.PointF[4];
		try
		{
			i = 0;
			while (i < count)
			{
				double toCenterX = centerX - (double)points[i].X;
				double toCenterY = centerY - (double)points[i].Y;
				int following;
				if (i < count - 1)
				{
					following = i + 1;
				}
				else
				{
					following = 0;
				}
				next = following;
				dx = (double)points[next].X - (double)points[i].X;
				dy = (double)points[next].Y - (double)points[i].Y;
				length = sqrt(dx * dx + dy * dy);
				scale = 0.0;
				if (double.Epsilon <= length)
				{
					scale = (double)radius / length;
				}
				offsetX = dy * scale;
				offsetY = -dx * scale;
				if ((double)0 < toCenterX * offsetX + toCenterY * offsetY)
				{
					offsetX = -offsetX;
					offsetY = -offsetY;
				}
				// The float casts keep sub-pixel offsets, so the example edge still gives corners
				// (0,-2) and (10,-2), but non-axis edges are not truncated.
				quad[0] = new global::System.Drawing.PointF((float)((double)points[i].X + offsetX), (float)((double)points[i].Y + offsetY));
				quad[1] = new global::System.Drawing.PointF((float)((double)points[next].X + offsetX), (float)((double)points[next].Y + offsetY));
				quad[2] = points[next];
				quad[3] = points[i];
				quadColors = new global::System.Drawing.Color[4];
				quadColors[0] = colors[i];
				quadColors[1] = colors[next];
				quadColors[2] = colors[next];
				quadColors[3] = colors[i];
				quadPath = new global::System.Drawing.Drawing2D.GraphicsPath();
				quadPath.AddPolygon(quad);
				quadPath.CloseFigure();
				outside.Exclude(quadPath);
				quadPath.Dispose();
				tri = new global::System.Drawing.PointF[3];
				triColors = new global::System.Drawing.Color[3];
				tri[0] = quad[0];
				triColors[0] = quadColors[0];
				tri[1] = quad[1];
				triColors[1] = quadColors[1];
				tri[2] = quad[2];
				triColors[2] = quadColors[2];
				FillGradientTriangleF(g, tri, triColors);
				tri[1] = quad[3];
				triColors[1] = quadColors[3];
				FillGradientTriangleF(g, tri, triColors);
				i = i + 1;
			}
			g.Clip = outside;
			vertex = 0;
			while (vertex < count)
			{
				brush = new global::System.Drawing.SolidBrush(colors[vertex]);
				g.FillEllipse(brush, (float)((double)points[vertex].X - (double)radius), (float)((double)points[vertex].Y - (double)radius), (float)(radius * 2.0), (float)(radius * 2.0));
				brush.Dispose();
				vertex = vertex + 1;
			}
			return;
		}
		catch (global::System.Exception)
		{
			throw;
		}
		finally
		{
			g.Clip = originalClip;
			originalClip.Dispose();
			disposable = outside;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
	}
	/// <summary>
	/// Stores `seed` as an int in the first four bytes and returns `self`, so calls can be chained.
	/// </summary>
	internal static unsafe MQ0x.st* WriteStateValue(MQ0x.st* self, uint seed)
	{
		*(int*)self = (int)seed;
		return self;
	}
	/// <summary>
	/// The size comes from the pointers at +8 and +4: their byte difference shifted right by 4, one
	/// element per 16 bytes. For begin 0x1000 and end 0x1030 the size is 3.
	/// </summary>
	internal static unsafe uint GetElementCount(std.sw* self)
	{
		return (uint)(*(int*)((nint)self + 8) - *(int*)((nint)self + 4) >> 4);
	}
	/// <summary>
	/// Releases the storage and leaves the container empty, with all three pointers zero.
	/// </summary>
	internal static unsafe void ClearElements(std.sw* self)
	{
		// A zero begin pointer means nothing was allocated, so destruction and deallocation are
		// skipped.
		if (*(int*)((nint)self + 4) != 0)
		{
			// Iterators are orphaned before the elements are destroyed, so none of them still
			// refers to the freed buffer.
			OrphanAllIterators((std._Container_base12*)self);
			DestroyRange(self, *(MQCLI.FillTriangleLineFillInfo**)((nint)self + 4), *(MQCLI.FillTriangleLineFillInfo**)((nint)self + 8));
			// The element count handed to deallocation is the capacity (+12 minus +4), not the
			// size.
			DeallocateBuffer((std.sx*)((nint)self + 16), *(MQCLI.FillTriangleLineFillInfo**)((nint)self + 4), (uint)(*(int*)((nint)self + 12) - *(int*)((nint)self + 4) >> 4));
		}
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		*(int*)((nint)self + 12) = 0;
	}
	internal static unsafe std.sx* GetAllocatorSelf(std.sx* self)
	{
		return self;
	}
	[SpecialName]
	internal static unsafe std.sx* AssignAllocator(std.sx* self, std.sx* other)
	{
		return self;
	}
	internal static unsafe void ReleaseVectorBase(std.tc* self)
	{
		ReleaseIteratorBase((std.td*)self);
	}
	internal static unsafe void ReleaseIteratorBase(std.td* self)
	{
		ReleaseIterator((std.te*)self);
	}
	[SpecialName]
	internal static unsafe std.te* AssignIterator(std.te* self, std.te* other)
	{
		AssignIteratorBase((std._Iterator_base12*)self, (std._Iterator_base12*)other);
		return self;
	}
	internal static unsafe void ReleaseIterator(std.te* self)
	{
		DetachIteratorBase((std._Iterator_base12*)self);
	}
	internal static unsafe void DestroyRange(std.sw* self, MQCLI.FillTriangleLineFillInfo* _First, MQCLI.FillTriangleLineFillInfo* _Last)
	{
		DestroyElements(_First, _Last, (std.sx*)((nint)self + 16));
	}
	/// <summary>
	/// Makes room for `_Count` more elements past the current size, reallocating only when capacity
	/// is too small.
	/// </summary>
	internal static unsafe void ReserveElements(std.sw* self, uint _Count)
	{
		uint size;
		size = GetElementCount(self);
		// Compares `max - _Count` against `size` instead of adding `size + _Count`, so the sum
		// cannot wrap before the length error is raised.
		if (GetMaxSize(self) - _Count < size)
		{
			ThrowLengthError(self);
		}
		else
		{
			size = size + _Count;
			if (GetCapacity(self) < size)
			{
				// For size 5, _Count 3 and capacity 6, the required 8 exceeds 6, and
				// `GrowCapacity` returns 9.
				Reallocate(self, GrowCapacity(self, size));
			}
		}
	}
	/// <summary>
	/// The count argument is ignored; the whole block is released with `delete`.
	/// </summary>
	internal static unsafe void DeallocateBuffer(std.sx* self, MQCLI.FillTriangleLineFillInfo* _Ptr, uint _Unused)
	{
		delete((void*)_Ptr);
	}
	[SpecialName]
	internal static unsafe std.tc* AssignVector(std.tc* self, std.tc* other)
	{
		AssignConstIterator((std.td*)self, (std.td*)other);
		return self;
	}
	/// <summary>
	/// Capacity uses the same 16-byte arithmetic as the size, but measures from begin (+4) to the
	/// capacity end (+12).
	/// </summary>
	internal static unsafe uint GetCapacity(std.sw* self)
	{
		return (uint)(*(int*)((nint)self + 12) - *(int*)((nint)self + 4) >> 4);
	}
	internal static unsafe uint GetMaxSize(std.sw* self)
	{
		return MaxAllocationSize((std.sx*)((nint)self + 16));
	}
	/// <summary>
	/// Grows capacity by half again (4 becomes 6), but never below `_Count`. When the 1.5x step
	/// would pass the maximum, grown is 0 and the result falls back to exactly `_Count`. Capacity 0
	/// also yields `_Count`.
	/// </summary>
	internal static unsafe uint GrowCapacity(std.sw* self, uint _Count)
	{
		uint capacity;
		int grown;
		capacity = GetCapacity(self);
		if (GetMaxSize(self) - capacity / 2u < capacity)
		{
			grown = 0;
		}
		else
		{
			grown = (int)(capacity + capacity / 2u);
		}
		capacity = (uint)grown;
		if (capacity < _Count)
		{
			capacity = _Count;
		}
		return capacity;
	}
	[SpecialName]
	internal static unsafe std.tc* CopyVector(std.tc* self, MQCLI.FillTriangleLineFillInfo* _Parg, std._Container_base12* _Pvector)
	{
		InitConstIterator((std.td*)self, _Parg, _Pvector);
		return self;
	}
	internal static unsafe std.tc* AdvanceVector(std.tc* self, int _Off)
	{
		AdvanceConstIterator((std.td*)self, _Off);
		return self;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqualIterator(std.td* self, std.td* _Right)
	{
		return !EqualIterator(self, _Right);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool LessThanIterator(std.td* self, std.td* _Right)
	{
		// Both iterators must pass the compatibility check before their element pointers at +8 are
		// compared as unsigned addresses.
		CheckIteratorCompatibility(self, _Right);
		return (uint)(*(int*)((nint)self + 8)) < (uint)(*(int*)((nint)_Right + 8));
	}
	internal static unsafe MQCLI.FillTriangleLineFillInfo* AllocateArray(std.sx* self, uint _Count)
	{
		return AllocateFillInfoArray(_Count, 0);
	}
	internal static unsafe uint MaxAllocationSize(std.sx* self)
	{
		// Dividing the largest uint by the 16-byte element size gives 268435455, the most elements
		// whose byte total fits in 32 bits.
		uint count = unchecked((uint)(-1) / 16u);
		uint limit;
		if (0u < count)
		{
			limit = count;
		}
		else
		{
			limit = 1u;
		}
		return limit;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualIterator(std.td* self, std.td* _Right)
	{
		CheckIteratorCompatibility(self, _Right);
		return *(int*)((nint)self + 8) == *(int*)((nint)_Right + 8);
	}
	internal static unsafe std.te* InitIterator(std.te* self)
	{
		InitIteratorBase((std._Iterator_base12*)self);
		return self;
	}
	internal static int IdentityInt(int src)
	{
		return src;
	}
	internal static unsafe void FillUninitialized(MQCLI.FillTriangleLineFillInfo* _First, uint _Count, MQCLI.FillTriangleLineFillInfo* _Pval, std.sx* _Al)
	{
		// The tag is a default value used only to pick the tagged overload; the null pointer fills
		// that overload's extra argument.
		std._Nonscalar_ptr_iterator_tag tag = MakeIteratorTag(_First, _First);
		FillUninitializedTagged(_First, _Count, _Pval, _Al, NullIterator(_First), tag);
	}
	internal static unsafe std.eh* InitExceptionHolder(std.eh* self, std.sx* allocator)
	{
		return self;
	}
	internal static unsafe MQCLI.FillTriangleLineFillInfo* CopyRange(MQCLI.FillTriangleLineFillInfo* _First, MQCLI.FillTriangleLineFillInfo* _Last, MQCLI.FillTriangleLineFillInfo* _Dest)
	{
		std._Nonscalar_ptr_iterator_tag tag = MakeIteratorTag(_First, _Dest);
		return CopyRangeTagged(_First, _Last, _Dest, tag);
	}
	internal static unsafe void DestroyElements(MQCLI.FillTriangleLineFillInfo* _First, MQCLI.FillTriangleLineFillInfo* _Last, std.sx* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = MakeIteratorTag(_First, _Last);
		DestroyElementsTagged(_First, _Last, _Al, tag);
	}
	internal static unsafe MQCLI.FillTriangleLineFillInfo* UninitializedCopyRange(std.sw* self, MQCLI.FillTriangleLineFillInfo* _First, MQCLI.FillTriangleLineFillInfo* _Last, MQCLI.FillTriangleLineFillInfo* _Ptr)
	{
		return UninitializedCopyWithAllocator(_First, _Last, _Ptr, (std.sx*)((nint)self + 16));
	}
	internal static unsafe MQCLI.FillTriangleLineFillInfo* NullIterator(MQCLI.FillTriangleLineFillInfo* item)
	{
		return null;
	}
	internal static unsafe std._Nonscalar_ptr_iterator_tag MakeIteratorTag(MQCLI.FillTriangleLineFillInfo* first, MQCLI.FillTriangleLineFillInfo* second)
	{
		std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
		return tag;
	}
	/// <summary>
	/// Destroys each element from `_First` up to `_Last`, stepping 16 bytes at a time, so `_Last`
	/// must lie on the same 16-byte grid.
	/// </summary>
	internal static unsafe void DestroyElementsTagged(MQCLI.FillTriangleLineFillInfo* _First, MQCLI.FillTriangleLineFillInfo* _Last, std.sx* _Al, std._Nonscalar_ptr_iterator_tag _Unused)
	{
		while (_First != _Last)
		{
			DestroyElement(_Al, _First);
			_First = (MQCLI.FillTriangleLineFillInfo*)((nint)_First + 16);
		}
	}
	internal static unsafe MQCLI.FillTriangleLineFillInfo* UninitializedCopyWithAllocator(MQCLI.FillTriangleLineFillInfo* _First, MQCLI.FillTriangleLineFillInfo* _Last, MQCLI.FillTriangleLineFillInfo* _Dest, std.sx* _Al)
	{
		std._Nonscalar_ptr_iterator_tag tag = MakeIteratorTag(_First, _Dest);
		return UninitializedCopyTagged(_First, _Last, _Dest, _Al, NullIterator(_First), tag);
	}
	/// <summary>
	/// Each `Get*Value` or `Get*Pointer` helper returns a view of the object stored 4 bytes into
	/// its record, reinterpreted by a plain cast with no copy.
	/// </summary>
	internal static unsafe void* GetPointerValue(std.tr1.tp* self)
	{
		return GetRxPointer((std.tr1.tu*)((nint)self + 4));
	}
	internal static unsafe std.tj* GetTjAllocator(std.tj* self)
	{
		return self;
	}
	[SpecialName]
	internal static unsafe std.tj* AssignTjAllocator(std.tj* self, std.tj* other)
	{
		return self;
	}
	/// <summary>
	/// Each `Allocate*` helper ignores its allocator argument and forwards the count to a
	/// type-specific array allocation, passing 0 as the second argument.
	/// </summary>
	internal static unsafe std.tr1.tp* AllocateTr1Pointer(std.tj* self, uint _Count)
	{
		return AllocateTpArray(_Count, 0);
	}
	internal static unsafe void* GetTr1Value(std.tr1.tq* self)
	{
		return GetRwPointer((std.tr1.tw*)((nint)self + 4));
	}
	internal static unsafe std.tk* GetTkAllocator(std.tk* self)
	{
		return self;
	}
	[SpecialName]
	internal static unsafe std.tk* AssignTkAllocator(std.tk* self, std.tk* other)
	{
		return self;
	}
	internal static unsafe std.tr1.tq* AllocateTkBuffer(std.tk* self, uint _Count)
	{
		return AllocateTqArray(_Count, 0);
	}
	internal static unsafe void* GetTrValue(std.tr1.tr* self)
	{
		return GetRzPointer((std.tr1.ty*)((nint)self + 4));
	}
	internal static unsafe std.tl* GetTlAllocator(std.tl* self)
	{
		return self;
	}
	[SpecialName]
	internal static unsafe std.tl* AssignTlAllocator(std.tl* self, std.tl* other)
	{
		return self;
	}
	internal static unsafe std.tr1.tr* AllocateTlBuffer(std.tl* self, uint _Count)
	{
		return AllocateTrArray(_Count, 0);
	}
	internal static unsafe void* GetTsValue(std.tr1.ts* self)
	{
		return GetRyPointer((std.tr1.ua*)((nint)self + 4));
	}
	internal static unsafe std.tn* GetTnAllocator(std.tn* self)
	{
		return self;
	}
	[SpecialName]
	internal static unsafe std.tn* AssignTnAllocator(std.tn* self, std.tn* other)
	{
		return self;
	}
	internal static unsafe std.tr1.ts* AllocateTnBuffer(std.tn* self, uint _Count)
	{
		return AllocateTsArray(_Count, 0);
	}
	internal static unsafe MQ0x.j.prv_impl.j.rx* GetRxPointer(std.tr1.tu* self)
	{
		return (MQ0x.j.prv_impl.j.rx*)self;
	}
	/// <summary>
	/// The `Free*Buffer` helpers release the block with `delete` and ignore the count.
	/// </summary>
	internal static unsafe void FreeTpBuffer(std.tj* self, std.tr1.tp* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}
	internal static unsafe MQ0x.j.prv_impl.j.rw* GetRwPointer(std.tr1.tw* self)
	{
		return (MQ0x.j.prv_impl.j.rw*)self;
	}
	internal static unsafe void FreeTqBuffer(std.tk* self, std.tr1.tq* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}
	internal static unsafe MQ0x.j.prv_impl.j.rz* GetRzPointer(std.tr1.ty* self)
	{
		return (MQ0x.j.prv_impl.j.rz*)self;
	}
	internal static unsafe void FreeTrBuffer(std.tl* self, std.tr1.tr* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}
	internal static unsafe MQ0x.j.prv_impl.j.ry* GetRyPointer(std.tr1.ua* self)
	{
		return (MQ0x.j.prv_impl.j.ry*)self;
	}
	internal static unsafe void FreeTsBuffer(std.tn* self, std.tr1.ts* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}
	internal static unsafe void ConstructElement(std.sx* _Alval, MQCLI.FillTriangleLineFillInfo* _Pdest, MQCLI.FillTriangleLineFillInfo* _Src)
	{
		ConstructFillInfo(_Alval, _Pdest, IdentityFillInfo(_Src));
	}
	internal static unsafe void DestroyElement(std.sx* _Alval, MQCLI.FillTriangleLineFillInfo* _Pdest)
	{
		DestroyAndFree(_Alval, _Pdest);
	}
	internal static unsafe MQCLI.FillTriangleLineFillInfo* AddressOf(MQCLI.FillTriangleLineFillInfo* _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Dereferences the document pointer through `ReturnDocumentRef` and returns `GetDocumentCount`
	/// for that document, with `self` viewed as `rx`.
	/// </summary>
	internal static unsafe int FindDocumentIndex(std.tr1.tt* self, MQCDocument** _Ax0)
	{
		return GetDocumentCount(AsRxPointer((std.tr1.tu*)self), *ReturnDocumentRef(_Ax0));
	}
	internal static unsafe void ReleaseTpPointer(std.tj* _Alval, std.tr1.tp* _Pdest)
	{
		ReleaseTpBuffer(_Alval, _Pdest);
	}
	/// <summary>
	/// Both the document and the index are dereferenced before the call, so both pointers must be
	/// valid.
	/// </summary>
	internal static unsafe MQCObject* GetObjectByIndex(std.tr1.tv* self, MQCDocument** _Ax0, int* _Ax1)
	{
		return GetDocumentObject(AsRwView((std.tr1.tw*)self), *ReturnDocumentRef(_Ax0), *ReturnIndexRef(_Ax1));
	}
	internal static unsafe void ReleaseTqPointer(std.tk* _Alval, std.tr1.tq* _Pdest)
	{
		ReleaseTqBuffer(_Alval, _Pdest);
	}
	internal static unsafe int CountDocumentItems(std.tr1.tx* self, MQCDocument** _Ax0)
	{
		return GetDocumentMaterialCount(AsRzView((std.tr1.ty*)self), *ReturnDocumentRef(_Ax0));
	}
	internal static unsafe void ReleaseTrPointer(std.tl* _Alval, std.tr1.tr* _Pdest)
	{
		ReleaseTrBuffer(_Alval, _Pdest);
	}
	/// <summary>
	/// Works like `GetObjectByIndex`, but forwards to `GetDocumentMaterial` through the `ry` view.
	/// </summary>
	internal static unsafe MQCMaterial* GetMaterialByIndex(std.tr1.tz* self, MQCDocument** _Ax0, int* _Ax1)
	{
		return GetDocumentMaterial(AsRyView((std.tr1.ua*)self), *ReturnDocumentRef(_Ax0), *ReturnIndexRef(_Ax1));
	}
	internal static unsafe void ReleaseTsPointer(std.tn* _Alval, std.tr1.ts* _Pdest)
	{
		ReleaseTsBuffer(_Alval, _Pdest);
	}
	/// <summary>
	/// Element destruction ends here with a forward to `NoOpFillInfoRelease`; the allocator
	/// argument is not used.
	/// </summary>
	internal static unsafe void DestroyAndFree(std.sx* self, MQCLI.FillTriangleLineFillInfo* _Ptr)
	{
		NoOpFillInfoRelease(_Ptr);
	}
	internal static unsafe MQ0x.j.prv_impl.j.rx* AsRxPointer(std.tr1.tu* self)
	{
		return (MQ0x.j.prv_impl.j.rx*)self;
	}
}
