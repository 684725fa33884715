using System.Runtime.InteropServices;
using MQCLI;

namespace MQCLI
{
    public interface IBasePlugin { unsafe MQBasePlugin* basePlugin { get; } }
}

namespace MQCLI
{
    public interface IInitialize
    {
        int Initialize();   // int主体
    }
    public interface IExit
    {
        void Exit();        // void 型
    }
}

namespace MQCLI
{
    /// <summary>
    /// プラグインをロードしたとき、
    /// またはプラグインをアクティベートしたときに呼ばれます。
    /// </summary>
    public interface IActivate
    {
        /// <summary>
        /// Takes the host document and an activation flag, and returns an int status to the host.
        /// </summary>
        unsafe int Activate(MQCDocument* doc, int flag);
    }
    /// <summary>
    /// プラグインをアクティベートしているか調べます。
    /// </summary>
    public interface IIsActivated
    {
        unsafe int IsActivated(MQCDocument* doc);
    }
    /// <summary>
    /// プラグインをロックします。
    /// </summary>
    public interface IOnMinimize
    {
        unsafe void OnMinimize(MQCDocument* doc, int flag);
    }
}

namespace MQCLI
{
    public interface IEnumFileType
    {
        unsafe sbyte* EnumFileType(int index);
    }
    public interface IExportFile
    {
        unsafe int ExportFile(int index, sbyte* filename, MQCDocument* doc);
    }
    public interface IImportFile
    {
        unsafe int ImportFile(int index, sbyte* filename, MQCDocument* doc);
    }
    public interface IEnumFileExt
    {
        unsafe sbyte* EnumFileExt(int index);
    }
}

namespace MQCLI
{
    /// <summary>
    /// 新規ドキュメントを作成した直後に呼ばれます。
    /// </summary>
    public interface IOnNewDocument
    {
        unsafe void OnNewDocument(MQCDocument* doc, sbyte* filename, MQStationPlugin.NEW_DOCUMENT_PARAM* param);
    }
    /// <summary>
    /// ドキュメントを保存する直前に呼ばれます。
    /// </summary>
    public interface IOnSaveDocument
    {
        unsafe void OnSaveDocument(MQCDocument* doc, sbyte* filename, MQStationPlugin.SAVE_DOCUMENT_PARAM* param);
    }
    /// <summary>
    /// ドキュメントを閉じる直前に呼ばれます。
    /// </summary>
    public interface IOnEndDocument
    {
        unsafe void OnEndDocument(MQCDocument* doc);
    }
}

namespace MQCLI
{
    /// <summary>
    /// アンドゥできる命令を実行した直後に呼ばれます。
    /// </summary>
    public interface IOnObjectModified
    {
        unsafe void OnObjectModified(MQCDocument* doc);
    }
    /// <summary>
    /// 現在選択されているオブジェクトが変更されたあとに呼ばれます。
    /// </summary>
    public interface IOnObjectSelected
    {
        unsafe void OnObjectSelected(MQCDocument* doc);
    }
    /// <summary>
    /// オブジェクト一覧が選択されたり、オブジェクト一覧の表示が更新されたりしたときに呼ばれます。
    /// </summary>
    public interface IOnUpdateObjectList
    {
        unsafe void OnUpdateObjectList(MQCDocument* doc);
    }
}

namespace MQCLI
{
    /// <summary>
    /// アンドゥできる命令を実行した直後に呼ばれます。
    /// </summary>
    public interface IOnMaterialModified
    {
        unsafe void OnMaterialModified(MQCDocument* doc);
    }
    public interface IOnUpdateMaterialList
    {
        unsafe void OnUpdateMaterialList(MQCDocument* doc);
    }
}

namespace MQCLI
{
    /// <summary>
    /// 画面の表示が更新されたり、視点を示すウィンドウがアクティブになったときに呼ばれます。
    /// </summary>
    public interface IOnUpdateScene
    {
        unsafe void OnUpdateScene(MQCDocument* doc, MQCScene* scene);
    }
    /// <summary>
    /// OnUpdateScene が呼ばれたあとに呼ばれます。
    /// OnUpdateScene は３次元描画の前に呼ばれます。
    /// OnDraw は３次元描画の後に呼ばれます。
    /// </summary>
    public interface IOnDraw
    {
        unsafe void OnDraw(MQCDocument* doc, MQCScene* scene, int width, int height);
    }
}

namespace MQCLI
{
    /// <summary>
    /// Metasequoia4 SDK 
    /// MQCommandPlugin interface 仕様
    /// 
    /// マウス状態 (MOUSE_BUTTON_STATE）
    /// 
    /// variant		description	type		
    /// left		現在、左ボタンが押されているか	
    /// middle	現在、真ん中ボタンが押されているか	
    /// right		現在、右ボタンが押されているか	
    /// shift_key	Shiftキーが押されているか	
    /// ctrl_key	Ctrlキーが押されているか	
    /// left_edge	現在、左ボタンが押された瞬間か	
    /// middle_edge	現在、真ん中ボタンが押された瞬間か	
    /// right_edge	現在、右ボタンが押された瞬間か	
    /// prev_left	以前、左ボタンが押されていたか	
    /// prev_middle	以前、真ん中ボタンが押されていたか	
    /// prev_right	以前、右ボタンが押されていたか	
    /// cur			マウスの座標	POINT構造体
    /// prev		以前（左ボタンが押された瞬間か、直前）の座標	POINT構造体
    /// tracking	カーソルがウィンドウ上に存在（cf. hover）するか	bool
    /// hover		カーソルがウィンドウ上に一定時間滞在しているか	bool
    /// wheel		マウスホイールの回転量	
    /// orbit		「視点軌道」（ツール：視点コントロール）を使用するか	
    /// pan			「視点移動」（ツール：視点コントロール）を使用するか	
    /// dolly		「ズーム移動」（ツール：視点コントロール）を使用するか	
    /// roll		「視点回転」（ツール：視点コントロール）を使用するか	
    /// ignore_gizmo	UIオブジェクトを無視して動作するか	
    /// 
    /// オーバーライドされうるメソッド
    /// 
    /// まずは、キー押下および其の離放を補足するメソッドから。
    /// onKeyDown, onKeyUp 
    /// 
    /// マウス左ボタン
    /// onLeftButtonDown, onLeftButtonMove, onLeftButtonUp 
    /// マウス真ん中ボタン
    /// onMiddleButtonDown, onMiddleButtonMove, onMiddleButtonUp 
    /// マウス右ボタン
    /// onRightButtonDown, onRightButtonMove, onRightButtonUp 
    /// その他のマウスっぽい入力（全般）
    /// onMouseMove, onMouseWheel 
    /// </summary>
    public interface IOnKeyDown
    {
        unsafe int OnKeyDown(MQCDocument* doc, MQCScene* scene, int key, MQCommandPlugin.MOUSE_BUTTON_STATE* state);
    }
    public interface IOnLeftButtonDown
    {
        unsafe int OnLeftButtonDown(MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state);
    }
    public interface IOnMiddleButtonDown
    {
        unsafe int OnMiddleButtonDown(MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state);
    }
    public interface IOnRightButtonDown
    {
        unsafe int OnRightButtonDown(MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state);
    }
    public interface IOnKeyUp
    {
        unsafe int OnKeyUp(MQCDocument* doc, MQCScene* scene, int key, MQCommandPlugin.MOUSE_BUTTON_STATE* state);
    }
    public interface IOnLeftButtonUp
    {
        unsafe int OnLeftButtonUp(MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state);
    }
    public interface IOnMiddleButtonUp
    {
        unsafe int OnMiddleButtonUp(MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state);
    }
    public interface IOnRightButtonUp
    {
        unsafe int OnRightButtonUp(MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state);
    }
    public interface IOnLeftButtonMove
    {
        unsafe int OnLeftButtonMove(MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state);
    }
    public interface IOnMiddleButtonMove
    {
        unsafe int OnMiddleButtonMove(MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state);
    }
    public interface IOnRightButtonMove
    {
        unsafe int OnRightButtonMove(MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state);
    }
    public interface IOnMouseMove
    {
        unsafe int OnMouseMove(MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state);
    }
    public interface IOnMouseWheel
    {
        unsafe int OnMouseWheel(MQCDocument* doc, MQCScene* scene, MQCommandPlugin.MOUSE_BUTTON_STATE* state);
    }
}

namespace MQCLI
{
    /// <summary>
    /// undo()を実行した直後に呼ばれます。
    /// undoコマンドは、CTRL + Zキーによって実行されます。
    /// 戻り値はint型ですが、現在のところ、
    /// Metasequoiaでは戻り値の値は使用していません。
    /// ただし、今後戻り値の値を使用する可能性がありますので
    /// 正しい値を戻すようにしてください。
    /// 
    /// redoを実行した直後に呼ばれます。
    /// redoコマンドは、CTRL + Xキーによって実行されます。
    /// 戻り値はint型ですが、現在のところ
    /// Metasequoiaでは戻り値の値は使用していません。
    /// ただし、今後戻り値の値を使用する可能性がありますので
    /// 正しい値を戻すようにしてください。
    /// </summary>
    public interface IOnUndo
    {
        unsafe int OnUndo(MQCDocument* doc, int undo_state);
    }
    public interface IOnRedo
    {
        unsafe int OnRedo(MQCDocument* doc, int redo_state);
    }
}

namespace MQCLI
{
    /// <summary>
    /// Undo/Redo のキューが追加/変更されたときに呼ばれます。
    /// 
    /// undo キューが追加または、削除されたときに呼ばれます。
    /// 
    /// Undo または Redo コマンドが実行されたときなどに呼ばれます。
    /// </summary>
    public interface IOnUpdateUndo
    {
        unsafe void OnUpdateUndo(MQCDocument* doc, int undo_state, int undo_size);
    }
}

namespace MQCLI
{
    /// <summary>
    /// メタセコイアとプラグイン間でデータ通信が行われたときに呼ばれます。
    /// </summary>
    public interface IOnReceiveUserMessage
    {
        /// <summary>
        /// The message pointer is untyped. Its layout is decided by the sender named by src_product
        /// and src_id.
        /// </summary>
        unsafe int OnReceiveUserMessage(MQCDocument* doc, uint src_product, uint src_id, sbyte* description, void* message);
    }
}

namespace MQCLI
{
    /// <summary>
    /// チェックボックスがクリックされたとき呼ばれます。
    /// チェックボックス をクリックしたとき実行される命令になります。
    /// </summary>
    public interface IExecute
    {
        unsafe int Execute(int index, MQCDocument* doc);
    }
    /// <summary>
    /// ダイアログボックスからコールバックされたときに呼ばれます。
    /// </summary>
    public interface IExecuteCallback
    {
        /// <summary>
        /// The bool is marshalled as one byte, to match a native single-byte bool rather than a
        /// four-byte BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe bool ExecuteCallback(MQCDocument* doc, void* option);
    }
}
