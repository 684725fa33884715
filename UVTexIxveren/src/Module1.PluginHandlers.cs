using System;
using System.Text;
using System.Runtime.InteropServices;

internal partial class Module1
{
    #region Document access
    /// <summary>
    /// Returns the object count that DocumentGetObjectCount reports for doc. This method and the
    /// next three come in pairs: a count, then an indexed getter (GetDocumentObject,
    /// GetDocumentMaterial) that passes doc and index straight through.
    /// </summary>
    internal static unsafe int GetDocumentCount(MQ0x.j.prv_impl.j.rx* obj, MQCDocument* doc)
    {
        return DocumentGetObjectCount(doc);
    }
    internal static unsafe MQCObject* GetDocumentObject(MQ0x.j.prv_impl.j.rw* obj, MQCDocument* doc, int index)
    {
        return DocumentGetObject(doc, index);
    }
    internal static unsafe int GetDocumentMaterialCount(MQ0x.j.prv_impl.j.rz* obj, MQCDocument* doc)
    {
        return DocumentGetMaterialCount(doc);
    }
    internal static unsafe MQCMaterial* GetDocumentMaterial(MQ0x.j.prv_impl.j.ry* obj, MQCDocument* doc, int index)
    {
        return DocumentGetMaterial(doc, index);
    }
    /// <summary>
    /// Passes doc, buffer, buffer_size and base_name to cds unchanged and in the same order.
    /// WriteDocumentName below does the same with cdp, so neither wrapper alters the buffer or its
    /// size.
    /// </summary>
    internal static unsafe void WriteDocumentPath(MQCDocument* doc, sbyte* buffer, int buffer_size, sbyte* base_name)
    {
        cds(doc, buffer, buffer_size, base_name);
    }
    internal static unsafe void WriteDocumentName(MQCDocument* doc, sbyte* buffer, int buffer_size, sbyte* base_name)
    {
        cdp(doc, buffer, buffer_size, base_name);
    }
    #endregion

    /// <summary>
    /// Stores plugin in the first pointer-sized slot of handle, overwriting whatever was there. It
    /// then returns the same handle pointer, so the call can be used directly as an expression.
    /// </summary>
    internal static unsafe MQ0x.SettingProxy.Handle* SetPluginHandle(MQ0x.SettingProxy.Handle* handle, MQBasePlugin* plugin)
    {
        *(MQBasePlugin**)handle = plugin;
        return handle;
    }

    /// <summary>
    /// The float is widened to double for Math.Ceiling and then narrowed back. For example, 2.1f
    /// gives 3, -2.1f gives -2, and 3.0f stays 3.
    /// </summary>
    internal static float RoundUpValue(float src)
    {
        return (float)Math.Ceiling(src);
    }

    #region Plugin release
    /// <summary>
    /// ReleaseStationPluginBase calls this method, and this method calls ReleaseStationPluginState.
    /// The casts between the pointer types reinterpret the same address without adjusting it, so
    /// each entry point in the chain ends in one bzy call on that address.
    /// </summary>
    internal static unsafe void ReleaseStationPlugins(MQCLI.Plugins.sn* obj)
    {
        ReleaseStationPluginState((MQCLI.Plugins.so*)obj);
    }
    internal static unsafe void ReleaseStationPluginBase(MQCLI.Plugins.sm* obj)
    {
        ReleaseStationPlugins((MQCLI.Plugins.sn*)obj);
    }
    /// <summary>
    /// This is the same bzy call that ReleaseCommandPluginState makes, so releasing a station
    /// plugin state and a command plugin state share one code path.
    /// </summary>
    internal static unsafe void ReleaseStationPluginState(MQCLI.Plugins.so* obj)
    {
        bzy((MQCommandPlugin*)obj);
    }
    /// <summary>
    /// The address is handed to coj as MQ0x.sp, the type that GetProductInfo and GetProductName
    /// read at fixed byte offsets.
    /// </summary>
    internal static unsafe void DisposeStationPluginsUnmanaged(MQCLI.Plugins.StationPluginsUnmanaged* obj)
    {
        coj((MQ0x.sp*)obj);
    }
    internal static unsafe void DisposeStationPluginHost(MQCLI.Plugins.sq* obj)
    {
        byx((MQStationPlugin*)obj);
    }
    #endregion

    #region Command plugin events
    /// <summary>
    /// Only doc is forwarded. The result comes from the same PluginMainHolder.IsActivated call that
    /// IsPluginActivated uses, so command and station plugins report activation through one static
    /// holder.
    /// </summary>
    internal static unsafe int IsCommandActivated(MQCLI.Plugins.CommandPluginsUnmanaged* obj, MQCDocument* doc)
    {
        return MQCLI.Plugins.PluginMainHolder.IsActivated(doc);
    }
    /// <summary>
    /// Each mouse handler from here through HandleMouseWheel forwards doc, scene and state to the
    /// PluginMainHolder method of the same event. It returns that method's int unchanged.
    /// </summary>
    internal static unsafe int HandleLeftButtonDown(MQCLI.Plugins.CommandPluginsUnmanaged* obj, MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return MQCLI.Plugins.PluginMainHolder.OnLeftButtonDown(doc, scene, state);
    }
    internal static unsafe int HandleLeftButtonMove(MQCLI.Plugins.CommandPluginsUnmanaged* obj, MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return MQCLI.Plugins.PluginMainHolder.OnLeftButtonMove(doc, scene, state);
    }
    internal static unsafe int HandleLeftButtonUp(MQCLI.Plugins.CommandPluginsUnmanaged* obj, MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return MQCLI.Plugins.PluginMainHolder.OnLeftButtonUp(doc, scene, state);
    }
    internal static unsafe int HandleMiddleButtonDown(MQCLI.Plugins.CommandPluginsUnmanaged* obj, MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return MQCLI.Plugins.PluginMainHolder.OnMiddleButtonDown(doc, scene, state);
    }
    internal static unsafe int HandleMiddleButtonMove(MQCLI.Plugins.CommandPluginsUnmanaged* obj, MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return MQCLI.Plugins.PluginMainHolder.OnMiddleButtonMove(doc, scene, state);
    }
    internal static unsafe int HandleMiddleButtonUp(MQCLI.Plugins.CommandPluginsUnmanaged* obj, MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return MQCLI.Plugins.PluginMainHolder.OnMiddleButtonUp(doc, scene, state);
    }
    internal static unsafe int HandleRightButtonDown(MQCLI.Plugins.CommandPluginsUnmanaged* obj, MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return MQCLI.Plugins.PluginMainHolder.OnRightButtonDown(doc, scene, state);
    }
    internal static unsafe int HandleRightButtonMove(MQCLI.Plugins.CommandPluginsUnmanaged* obj, MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return MQCLI.Plugins.PluginMainHolder.OnRightButtonMove(doc, scene, state);
    }
    internal static unsafe int HandleRightButtonUp(MQCLI.Plugins.CommandPluginsUnmanaged* obj, MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return MQCLI.Plugins.PluginMainHolder.OnRightButtonUp(doc, scene, state);
    }
    internal static unsafe int HandleMouseMove(MQCLI.Plugins.CommandPluginsUnmanaged* obj, MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return MQCLI.Plugins.PluginMainHolder.OnMouseMove(doc, scene, state);
    }
    internal static unsafe int HandleMouseWheel(MQCLI.Plugins.CommandPluginsUnmanaged* obj, MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return MQCLI.Plugins.PluginMainHolder.OnMouseWheel(doc, scene, state);
    }
    /// <summary>
    /// The key handlers follow the same pattern as the mouse handlers and also pass the key code,
    /// which sits between scene and state in the argument order.
    /// </summary>
    internal static unsafe int HandleKeyDown(MQCLI.Plugins.CommandPluginsUnmanaged* obj, MQCDocument* doc, MQCScene* scene, int key, MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return MQCLI.Plugins.PluginMainHolder.OnKeyDown(doc, scene, key, state);
    }
    internal static unsafe int HandleKeyUp(MQCLI.Plugins.CommandPluginsUnmanaged* obj, MQCDocument* doc, MQCScene* scene, int key, MQCommandPlugin.MOUSE_BUTTON_STATE* state)
    {
        return MQCLI.Plugins.PluginMainHolder.OnKeyUp(doc, scene, key, state);
    }
    /// <summary>
    /// The address is handed to cpd as MQ0x.sr, the type that GetPluginInfo and GetPluginName read
    /// at fixed byte offsets.
    /// </summary>
    internal static unsafe void DisposeCommandPluginsUnmanaged(MQCLI.Plugins.CommandPluginsUnmanaged* obj)
    {
        cpd((MQ0x.sr*)obj);
    }
    internal static unsafe void ReleaseCommandPluginState(MQCLI.Plugins.ss* obj)
    {
        bzy((MQCommandPlugin*)obj);
    }
    #endregion

    /// <summary>
    /// Treats info as an array of at least two ints. The second int is set to 0 and the first to
    /// width, so a width of 3 leaves {3, 0}. The two writes touch different slots, so their order
    /// does not affect the result.
    /// </summary>
    internal static unsafe void SetLineWidth(MQCLI.FillTriangleLineFillInfo* info, int width)
    {
        ((int*)info)[1] = 0;
        ((int*)info)[0] = width;
    }

    #region String
    /// <summary>
    /// The zero-count check comes first, so RepeatString(null, 0) returns an empty string rather
    /// than null. A null src or a negative ct returns null. The capacity is allocated up front:
    /// ("ab", 3) reserves 6 characters and yields "ababab".
    /// </summary>
    internal static string RepeatString(string src, int ct)
    {
        if (ct == 0)
        {
            return string.Empty;
        }
        if (src == null || ct < 0)
        {
            return null;
        }
        var builder = new StringBuilder(src.Length * ct);
        for (int i = 0; i < ct; i++)
        {
            builder.Append(src);
        }
        return builder.ToString();
    }

    /// <summary>
    /// A null value is printed as "Nothing". If value contains Environment.NewLine, a newline
    /// separates it from "name:"; otherwise it follows on the same line. For example, ("Message",
    /// "x") appends "Message:x". A null name is rendered as empty by string.Format.
    /// </summary>
    internal static void AppendNamedValue(MQCLI.String.IndentBuilder src, string name, string value, int indentDepth)
    {
        if (value == null)
        {
            value = "Nothing";
        }
        string separator = value.Contains(Environment.NewLine) ? Environment.NewLine : string.Empty;
        src.AppendLine(string.Format("{0}:{1}{2}", name, separator, value), indentDepth);
    }

    /// <summary>
    /// Returns without writing anything if src or ex is null. The lines are written in this order:
    /// TypeName, TypeFullName and Message, then the inner exception, then Source and StackTrace.
    /// The inner exception is expanded recursively one indent level deeper, so its block sits
    /// between Message and Source. The recursion stops at the first exception whose InnerException
    /// is null.
    /// </summary>
    internal static void AppendExceptionDetails(MQCLI.String.IndentBuilder src, Exception ex, int indentDepth)
    {
        if (src == null || ex == null)
        {
            return;
        }
        Type type = ex.GetType();
        AppendNamedValue(src, "TypeName", type.Name, indentDepth);
        AppendNamedValue(src, "TypeFullName", type.FullName, indentDepth);
        AppendNamedValue(src, "Message", ex.Message, indentDepth);
        if (ex.InnerException == null)
        {
            src.AppendLine("InnerException:Nothing", indentDepth);
        }
        else
        {
            src.AppendLine("InnerException:", indentDepth);
            AppendExceptionDetails(src, ex.InnerException, indentDepth + 1);
        }
        AppendNamedValue(src, "Source", ex.Source, indentDepth);
        // An exception that was never thrown has a null StackTrace, which AppendNamedValue prints
        // as "Nothing".
        AppendNamedValue(src, "StackTrace", ex.StackTrace, indentDepth);
    }

    /// <summary>
    /// A negative depth is clamped to zero, so a depth of -2 formats as depth 0. A new
    /// IndentBuilder is created with indentUnit on every call. A null ex therefore returns whatever
    /// an empty builder's ToString gives.
    /// </summary>
    internal static string FormatExceptionDetails(Exception ex, string indentUnit, int indentDepth)
    {
        var builder = new MQCLI.String.IndentBuilder(indentUnit);
        AppendExceptionDetails(builder, ex, Math.Max(0, indentDepth));
        return builder.ToString();
    }
    #endregion

    #region Drawing
    /// <summary>
    /// The Point and PointF overloads differ only in which border routine they reach. The U1
    /// attribute fixes isExcludeInside to a single byte whenever it crosses a native boundary.
    /// </summary>
    internal static void DrawRoundedPolygon(System.Drawing.Graphics g, System.Drawing.Point[] points, System.Drawing.Color[] colors, float border_radius, [MarshalAs(UnmanagedType.U1)] bool isExcludeInside)
    {
        DrawBorderedTriangle(g, points, colors, border_radius, isExcludeInside);
    }
    internal static void DrawRoundedPolygon(System.Drawing.Graphics g, System.Drawing.PointF[] points, System.Drawing.Color[] colors, float border_radius, [MarshalAs(UnmanagedType.U1)] bool isExcludeInside)
    {
        DrawBorderedTriangleF(g, points, colors, border_radius, isExcludeInside);
    }
    /// <summary>
    /// The integer-point overload goes to cta and the PointF overload goes to ctb. Both receive
    /// points and colors unchanged.
    /// </summary>
    internal static void FillPolygon(System.Drawing.Graphics g, System.Drawing.Point[] points, System.Drawing.Color[] colors)
    {
        cta(g, points, colors);
    }
    internal static void FillPolygon(System.Drawing.Graphics g, System.Drawing.PointF[] points, System.Drawing.Color[] colors)
    {
        ctb(g, points, colors);
    }
    #endregion

    #region Registration
    /// <summary>
    /// Both Register overloads go through the same PluginMainHolder.Regist method name, with the
    /// overload chosen by the plugin type. The bool result is marshalled as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool RegisterStationPlugin(MQCLI.Plugins.StationPlugin pluginBody)
    {
        return MQCLI.Plugins.PluginMainHolder.Regist(pluginBody);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool RegisterCommandPlugin(MQCLI.Plugins.CommandPlugin pluginBody)
    {
        return MQCLI.Plugins.PluginMainHolder.Regist(pluginBody);
    }
    /// <summary>
    /// Returns the pointer currently stored in the static PluginMainHolder.pluginMain field,
    /// without any check.
    /// </summary>
    internal static unsafe MQBasePlugin* GetPluginClass()
    {
        return MQCLI.Plugins.PluginMainHolder.pluginMain;
    }
    #endregion

    #region Command plugin base calls
    /// <summary>
    /// Each wrapper in this region reinterprets the sn pointer as MQCommandPlugin and calls one of
    /// cao through caw. The ss-based wrappers at the end reach the same cao through cas, so both
    /// wrapper types share those calls.
    /// </summary>
    internal static unsafe void BeginCommand(MQCLI.Plugins.sn* obj)
    {
        cao((MQCommandPlugin*)obj);
    }
    internal static unsafe void SetCommandScene(MQCLI.Plugins.sn* obj, MQCScene* scene)
    {
        cap((MQCommandPlugin*)obj, scene);
    }
    internal static unsafe void EndCommand(MQCLI.Plugins.sn* obj)
    {
        caq((MQCommandPlugin*)obj);
    }
    internal static unsafe void SetCommandEditOption(MQCLI.Plugins.sn* obj, MQCommandPlugin.EDIT_OPTION* option)
    {
        car((MQCommandPlugin*)obj, option);
    }
    /// <summary>
    /// f is passed to cas as its first argument, and the same pointer is returned. The caller
    /// therefore receives the buffer it supplied, not a new one.
    /// </summary>
    internal static unsafe MQPoint* GetStationSnapPoint(MQCLI.Plugins.sn* obj, MQPoint* f, MQCScene* scene, MQPoint* p, MQCommandPlugin.SNAP_GRID_TYPE type)
    {
        cas((MQCommandPlugin*)obj, f, scene, p, type);
        return f;
    }
    /// <summary>
    /// The bool returned by cat is turned into an int: true becomes 1 and false becomes 0.
    /// </summary>
    internal static unsafe int HitTestStation(MQCLI.Plugins.sn* obj, MQCScene* scene, tagPOINT p, MQCommandPlugin.HIT_TEST_PARAM* param)
    {
        return cat((MQCommandPlugin*)obj, scene, p, param) ? 1 : 0;
    }
    internal static unsafe HICON__* GetCommandCursor(MQCLI.Plugins.sn* obj, MQCommandPlugin.MQCURSOR_TYPE cursor_type)
    {
        return cau((MQCommandPlugin*)obj, cursor_type);
    }
    internal static unsafe void SetCommandCursor(MQCLI.Plugins.sn* obj, HICON__* cursor)
    {
        cav((MQCommandPlugin*)obj, cursor);
    }
    internal static unsafe void SetStatusText(MQCLI.Plugins.sn* obj, sbyte* str)
    {
        caw((MQCommandPlugin*)obj, str);
    }
    #endregion

    #region Command plugin defaults
    /// <summary>
    /// The defaults in this region behave as follows. QueryCommandIds leaves product and id
    /// untouched. The name and description getters return null. IsEnabled and CanExecuteCommand
    /// return 1 whatever doc and flag are. ResetCommand does nothing.
    /// </summary>
    internal static unsafe void QueryCommandIds(MQCLI.Plugins.so* obj, uint* product, uint* id)
    {
    }
    internal static unsafe sbyte* GetCommandName(MQCLI.Plugins.so* obj)
    {
        return null;
    }
    internal static unsafe sbyte* GetCommandDescription(MQCLI.Plugins.so* obj)
    {
        return null;
    }
    internal static unsafe int IsEnabled(MQCLI.Plugins.so* obj)
    {
        return 1;
    }
    internal static unsafe int CanExecuteCommand(MQCLI.Plugins.so* obj, MQCDocument* doc, int flag)
    {
        return 1;
    }
    internal static unsafe void ResetCommand(MQCLI.Plugins.so* obj)
    {
    }
    #endregion

    #region Station plugin
    /// <summary>
    /// Reads two consecutive uints at byte offsets 100 and 104 of obj. These reads depend on the
    /// memory layout of the object behind obj; if the fields there move, Product and ID will be
    /// read from the wrong bytes.
    /// </summary>
    internal static unsafe void GetProductInfo(MQ0x.sp* obj, uint* Product, uint* ID)
    {
        *Product = *(uint*)((byte*)obj + 100);
        *ID = *(uint*)((byte*)obj + 104);
    }
    /// <summary>
    /// The name and description are read as StringBuffer structures at byte offsets 36 and 68,
    /// which are 32 bytes apart. Each is converted through cbv. GetPluginName and
    /// GetPluginDescription use the same offsets on MQ0x.sr.
    /// </summary>
    internal static unsafe sbyte* GetProductName(MQ0x.sp* obj)
    {
        return cbv((StringBuffer*)((byte*)obj + 36));
    }
    internal static unsafe sbyte* GetProductDescription(MQ0x.sp* obj)
    {
        return cbv((StringBuffer*)((byte*)obj + 68));
    }

    /// <summary>
    /// obj is not passed on by this method or the forwarders that follow it. Every instance
    /// therefore routes into the same static PluginMainHolder, and the holder's return values come
    /// back unchanged.
    /// </summary>
    internal static unsafe int InitializePluginHost(MQCLI.Plugins.sq* obj)
    {
        return MQCLI.Plugins.PluginMainHolder.Initialize();
    }
    /// <summary>
    /// The bool from PluginMainHolder.ExecuteCallback is marshalled back to native code as a single
    /// byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ExecuteCallback(MQCLI.Plugins.sq* obj, MQCDocument* doc, void* option)
    {
        return MQCLI.Plugins.PluginMainHolder.ExecuteCallback(doc, option);
    }
    internal static unsafe void ExitPluginHost(MQCLI.Plugins.sq* obj)
    {
        MQCLI.Plugins.PluginMainHolder.Exit();
    }
    internal static unsafe int ActivatePlugin(MQCLI.Plugins.sq* obj, MQCDocument* doc, int flag)
    {
        return MQCLI.Plugins.PluginMainHolder.Activate(doc, flag);
    }
    internal static unsafe int IsPluginActivated(MQCLI.Plugins.sq* obj, MQCDocument* doc)
    {
        return MQCLI.Plugins.PluginMainHolder.IsActivated(doc);
    }
    internal static unsafe void OnMinimize(MQCLI.Plugins.sq* obj, MQCDocument* doc, int flag)
    {
        MQCLI.Plugins.PluginMainHolder.OnMinimize(doc, flag);
    }
    /// <summary>
    /// The source product and id, the description pointer and the opaque message pointer are all
    /// passed through without being read here.
    /// </summary>
    internal static unsafe int OnReceiveUserMessage(MQCLI.Plugins.sq* obj, MQCDocument* doc, uint src_product, uint src_id, sbyte* description, void* message)
    {
        return MQCLI.Plugins.PluginMainHolder.OnReceiveUserMessage(doc, src_product, src_id, description, message);
    }
    internal static unsafe void OnDraw(MQCLI.Plugins.sq* obj, MQCDocument* doc, MQCScene* scene, int width, int height)
    {
        MQCLI.Plugins.PluginMainHolder.OnDraw(doc, scene, width, height);
    }

    /// <summary>
    /// filename and param are forwarded as raw pointers, both here and in OnSaveDocument. Any
    /// conversion of them happens inside PluginMainHolder.
    /// </summary>
    internal static unsafe void OnNewDocument(MQCLI.Plugins.sq* obj, MQCDocument* doc, sbyte* filename, MQStationPlugin.NEW_DOCUMENT_PARAM* param)
    {
        MQCLI.Plugins.PluginMainHolder.OnNewDocument(doc, filename, param);
    }
    internal static unsafe void OnEndDocument(MQCLI.Plugins.sq* obj, MQCDocument* doc)
    {
        MQCLI.Plugins.PluginMainHolder.OnEndDocument(doc);
    }
    internal static unsafe void OnSaveDocument(MQCLI.Plugins.sq* obj, MQCDocument* doc, sbyte* filename, MQStationPlugin.SAVE_DOCUMENT_PARAM* param)
    {
        MQCLI.Plugins.PluginMainHolder.OnSaveDocument(doc, filename, param);
    }

    /// <summary>
    /// The undo and redo handlers return the holder's int result as is. OnUpdateUndo also passes
    /// undo_size.
    /// </summary>
    internal static unsafe int OnUndo(MQCLI.Plugins.sq* obj, MQCDocument* doc, int undo_state)
    {
        return MQCLI.Plugins.PluginMainHolder.OnUndo(doc, undo_state);
    }
    internal static unsafe int OnRedo(MQCLI.Plugins.sq* obj, MQCDocument* doc, int redo_state)
    {
        return MQCLI.Plugins.PluginMainHolder.OnRedo(doc, redo_state);
    }
    internal static unsafe void OnUpdateUndo(MQCLI.Plugins.sq* obj, MQCDocument* doc, int undo_state, int undo_size)
    {
        MQCLI.Plugins.PluginMainHolder.OnUpdateUndo(doc, undo_state, undo_size);
    }

    /// <summary>
    /// The object notifications pass only doc, so the holder must read what changed from the
    /// document itself.
    /// </summary>
    internal static unsafe void OnObjectModified(MQCLI.Plugins.sq* obj, MQCDocument* doc)
    {
        MQCLI.Plugins.PluginMainHolder.OnObjectModified(doc);
    }
    internal static unsafe void OnObjectSelected(MQCLI.Plugins.sq* obj, MQCDocument* doc)
    {
        MQCLI.Plugins.PluginMainHolder.OnObjectSelected(doc);
    }
    internal static unsafe void OnUpdateObjectList(MQCLI.Plugins.sq* obj, MQCDocument* doc)
    {
        MQCLI.Plugins.PluginMainHolder.OnUpdateObjectList(doc);
    }

    /// <summary>
    /// The material notifications mirror the object notifications and pass only doc.
    /// </summary>
    internal static unsafe void OnMaterialModified(MQCLI.Plugins.sq* obj, MQCDocument* doc)
    {
        MQCLI.Plugins.PluginMainHolder.OnMaterialModified(doc);
    }
    internal static unsafe void OnUpdateMaterialList(MQCLI.Plugins.sq* obj, MQCDocument* doc)
    {
        MQCLI.Plugins.PluginMainHolder.OnUpdateMaterialList(doc);
    }

    /// <summary>
    /// This is the only document notification that also carries the scene pointer.
    /// </summary>
    internal static unsafe void OnUpdateScene(MQCLI.Plugins.sq* obj, MQCDocument* doc, MQCScene* scene)
    {
        MQCLI.Plugins.PluginMainHolder.OnUpdateScene(doc, scene);
    }
    #endregion

    #region Command plugin
    /// <summary>
    /// Uses the same byte offsets, 100 and 104, as GetProductInfo. The layout behind MQ0x.sr must
    /// therefore match MQ0x.sp at these positions.
    /// </summary>
    internal static unsafe void GetPluginInfo(MQ0x.sr* obj, uint* Product, uint* ID)
    {
        *Product = *(uint*)((byte*)obj + 100);
        *ID = *(uint*)((byte*)obj + 104);
    }
    internal static unsafe sbyte* GetPluginName(MQ0x.sr* obj)
    {
        return cbv((StringBuffer*)((byte*)obj + 36));
    }
    internal static unsafe sbyte* GetPluginDescription(MQ0x.sr* obj)
    {
        return cbv((StringBuffer*)((byte*)obj + 68));
    }

    /// <summary>
    /// These are the ss-based counterparts of BeginCommand, SetCommandScene, EndCommand and
    /// SetCommandEditOption. They make the same cao, cap, caq and car calls after the same pointer
    /// reinterpretation.
    /// </summary>
    internal static unsafe void BeginCommandPlugin(MQCLI.Plugins.ss* obj)
    {
        cao((MQCommandPlugin*)obj);
    }
    internal static unsafe void SetCommandPluginScene(MQCLI.Plugins.ss* obj, MQCScene* scene)
    {
        cap((MQCommandPlugin*)obj, scene);
    }
    internal static unsafe void EndCommandPlugin(MQCLI.Plugins.ss* obj)
    {
        caq((MQCommandPlugin*)obj);
    }
    internal static unsafe void SetCommandPluginEditOption(MQCLI.Plugins.ss* obj, MQCommandPlugin.EDIT_OPTION* option)
    {
        car((MQCommandPlugin*)obj, option);
    }
    /// <summary>
    /// Like GetStationSnapPoint, this passes f to cas and returns the same f pointer.
    /// </summary>
    internal static unsafe MQPoint* GetCommandSnapPoint(MQCLI.Plugins.ss* obj, MQPoint* f, MQCScene* scene, MQPoint* p, MQCommandPlugin.SNAP_GRID_TYPE type)
    {
        cas((MQCommandPlugin*)obj, f, scene, p, type);
        return f;
    }
    #endregion
}
