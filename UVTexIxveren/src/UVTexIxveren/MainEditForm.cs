/*
 * Defines the UV batch-edit dialog: the settings payload, the per-material EditData, and a
 * SelectedCollection that reads and writes many EditData objects at once. The form's constructor
 * sets up the tab order, hover hints, collapsible groups, grid choices and all event wiring, and
 * tries to create an OpenGL context on the paint panel. Host notifications store the document
 * pointer in m_doc and pass the work to the DocumentData in m_docData. Control events go through
 * m_docData as well, mostly by way of OnInputChanged or RefreshDialog. The grid helpers turn the
 * mouse position on the square paint panel into cells of the chosen grid resolution and back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using OpenTK.Graphics.OpenGL;

using MQStationPlugin;

namespace UVTexIxveren
{
    //----------------------------------------------------------------
    /// <summary>UVバッチ操作設定用ダイアログ</summary>
    public partial class MainEditForm : MainForm
    {
        /// <summary>UVバッチ操作設定項目</summary>
        public class PayloadFormat
        {
            /// <summary>オブジェクトを複製してから変換結果を書き込むか</summary>
            public bool isCloneTrans;
            /// <summary>カレントオブジェクトの子階層のオブジェクトを再帰的に変換するか</summary>
            public bool isRecursiveTrans;
            /// <summary>転写前に変換先マテリアルの模様テクスチャを指定色でクリアするか</summary>
            public bool isClrTextureOnIxverente;
            /// <summary>変換時に変換先マテリアルに元マテリアルの模様テクスチャを転写するか</summary>
            public bool isIxverenteTexture;
            /// <summary>転写前に変換先マテリアルの透明テクスチャを指定色でクリアするか</summary>
            public bool isClrAlphaOnIxverente;
            /// <summary>変換時に変換先マテリアルに元マテリアルの透明テクスチャを転写するか</summary>
            public bool isIxverenteAlpha;
            /// <summary>転写前に変換先マテリアルの凸凹テクスチャを指定色でクリアするか</summary>
            public bool isClrBumpOnIxverente;
            /// <summary>変換時に変換先マテリアルに元マテリアルの凸凹テクスチャを転写するか</summary>
            public bool isIxverenteBump;
            /// <summary>模様テクスチャをクリアする色ARGB</summary>
            public int textureClearColor;
            /// <summary>透明テクスチャをクリアする色ARGB</summary>
            public int alphaClearColor;
            /// <summary>凸凹テクスチャをクリアする色ARGB</summary>
            public int bumpClearColor;
            /// <summary>UV変換設定の編集対象リスト</summary>
            public List<EditData> editDataList;

            /// <summary>既定値で初期化</summary>
            public PayloadFormat()
            {
                // Cloning and recursive transform start enabled, and every texture transfer and
                // clear starts disabled.
                this.isCloneTrans = true;
                this.isRecursiveTrans = true;
                this.isIxverenteTexture = false;
                this.isClrTextureOnIxverente = false;
                this.isIxverenteAlpha = false;
                this.isClrAlphaOnIxverente = false;
                this.isIxverenteBump = false;
                this.isClrBumpOnIxverente = false;

                // -1 has all 32 bits set, shown as FFFFFFFF in hex by the color text boxes.
                this.textureClearColor = -1;
                this.alphaClearColor = -1;
                this.bumpClearColor = -1;

                // The list exists from the start; DocumentData still recreates it if it is later
                // set to null.
                this.editDataList = new List<EditData>();
            }
        }//PayloadFormat:クラス

        /// <summary>マテリアル毎のUV変換設定</summary>
        public class EditData
        {
            /// <summary>マテリアルのuid</summary>
            public uint uid;
            /// <summary>マテリアル名バッファ</summary>
            public string matName;
            /// <summary>UV変換処理対象のマテリアルか</summary>
            public bool isTransExecute;
            /// <summary>変換によってマテリアルを変更する場合の変更先uid</summary>
            public uint toMatID;
            /// <summary>変換によってマテリアルを変更する場合の変更先マテリアル名</summary>
            public string toMatName;
            /// <summary>UVスケールUの設定値</summary>
            public float sclU;
            /// <summary>UVスケールVの設定値</summary>
            public float sclV;
            /// <summary>UV移動量Uの設定値</summary>
            public float movU;
            /// <summary>UV移動量Vの設定値</summary>
            public float movV;
            /// <summary>UV変換時の端からの余白</summary>
            public float padding;

            /// <summary>変換を実行できる設定状態か</summary>
            public bool isTransExecutableStatus
            {
                get
                {
                    // NaN or infinite scale or move values make a setting not executable; padding
                    // is not checked here.
                    bool isValid = (!float.IsNaN(sclU) && !float.IsNaN(sclV) && !float.IsNaN(movU) && !float.IsNaN(movV)
                        && !float.IsInfinity(sclU) && !float.IsInfinity(sclV) && !float.IsInfinity(movU) && !float.IsInfinity(movV));
                    // A zero scale also disqualifies a setting. EditData(uid, name) sets the
                    // execute flag true but leaves both scales 0, so a new setting is not
                    // executable until scales are stored.
                    bool v = (isValid && isTransExecute && (0.0f != sclU) && (0.0f != sclV));
                    return v;
                }//get
            }//isTransExecutableStatus:プロパティ

            /// <summary>マテリアル情報の初期化</summary>
            /// <param name="uid_">マテリアルのuid</param>
            /// <param name="name">マテリアル名バッファ</param>
            public EditData(uint uid_, string name)
            {
                Clear(uid_, name);
                return;
            }//EditData():関数

            /// <summary>マテリアル情報の初期化</summary>
            public EditData()
            {
                // uint.MaxValue as uid marks a setting tied to no material; OnInputChanged uses
                // such an object only to hold parsed numbers.
                Clear(uint.MaxValue, null);
                return;
            }//EditData():関数

            /// <summary>情報をリセットする</summary>
            public void Reset()
            {
                // uid is kept, so ItemFromID still finds a reset setting. matName becomes null, so
                // ItemFromName no longer finds it.
                this.isTransExecute = false;
                this.matName = null;
                this.toMatID = uint.MaxValue;
                this.toMatName = null;
                this.sclU = 0.0f;
                this.sclV = 0.0f;
                this.movU = 0.0f;
                this.movV = 0.0f;
                this.padding = 0.0f;
                return;
            }//Reset():関数

            /// <summary>情報を消去して初期化</summary>
            /// <param name="uid_">マテリアルのuid</param>
            /// <param name="name">マテリアル名バッファ</param>
            private void Clear(uint uid_, string name)
            {
                // Reset runs first because it sets the flag false and the name null. The values
                // set after it then win.
                Reset();

                this.uid = uid_;
                this.matName = name;
                this.isTransExecute = true;
                return;
            }//Clear():関数

            /// <summary>選択されたマテリアル設定をまとめて操作するコレクション</summary>
            public class SelectedCollection : IEnumerable, IEnumerable<EditData>
            {
                /// <summary>元データのコレクション</summary>
                ReadOnlyCollection<EditData> m_src;

                /// <summary>
                /// Returns a boxed bool when every item agrees and null when they differ or the
                /// collection is empty. The setter ignores null, so writing back a mixed value
                /// changes nothing.
                /// </summary>
                public ValueType isTransExecute
                {
                    get
                    {
                        //最初の要素で代表値を作成
                        if ((m_src == null) || (0 >= m_src.Count))
                        {
                            return null;
                        }
                        bool v = m_src[0].isTransExecute;

                        foreach (EditData m in m_src)
                        {
                            if (v != m.isTransExecute)
                            {
                                return null;
                            }
                        }
                        return v;
                    }//get
                    set
                    {
                        if ((m_src == null) || (null == value))
                        {
                            return;
                        }
                        foreach (EditData m in m_src)
                        {
                            m.isTransExecute = (bool)value;
                        }
                        return;
                    }//set
                }//isTransExecute:プロパティ

                /// <summary>
                /// Returns uint.MaxValue when the collection is empty or the targets differ, the
                /// same value a cleared target holds. The setter writes every item.
                /// </summary>
                public uint toMatID
                {
                    get
                    {
                        //最初の要素で代表値を作成
                        if ((m_src == null) || (0 >= m_src.Count))
                        {
                            return uint.MaxValue;
                        }
                        uint v = m_src[0].toMatID;

                        foreach (EditData m in m_src)
                        {
                            if (v != m.toMatID)
                            {
                                return uint.MaxValue;
                            }
                        }
                        return v;
                    }//get
                    set
                    {
                        if (m_src == null)
                        {
                            return;
                        }
                        foreach (EditData m in m_src)
                        {
                            m.toMatID = value;
                        }
                        return;
                    }//set
                }//toMatID:プロパティ

                /// <summary>
                /// string.Compare treats two nulls as equal, so items that all have no target name
                /// yield null, the same result as mixed names.
                /// </summary>
                public string toMatName
                {
                    get
                    {
                        string s0 = null;
                        string sn;
                        //最初の要素で代表値を作成
                        if ((m_src == null) || (0 >= m_src.Count))
                        {
                            return null;
                        }
                        s0 = m_src[0].toMatName;

                        foreach (EditData m in m_src)
                        {
                            sn = m.toMatName;
                            if (0 != string.Compare(s0, sn))
                            {
                                return null;
                            }
                        }
                        return s0;
                    }//get
                    set
                    {
                        if (m_src == null)
                        {
                            return;
                        }
                        foreach (EditData m in m_src)
                        {
                            m.toMatName = value;
                        }
                        return;
                    }//set
                }//toMatName:プロパティ

                public float movU
                {
                    get
                    {
                        //最初の要素で代表値を作成
                        if ((m_src == null) || (0 >= m_src.Count))
                        {
                            return float.NaN;
                        }
                        // The first item is compared against itself too, so a NaN in it gives NaN,
                        // because NaN never equals itself. Values 0.5 and 0.5 give 0.5, while 0.5
                        // and 0.25 give NaN; movV, sclU, sclV and padding follow the same rule.
                        float n0 = m_src[0].movU;

                        foreach (EditData m in m_src)
                        {
                            if (n0 != m.movU)
                            {
                                return float.NaN;
                            }
                        }
                        return n0;
                    }//get
                    set
                    {
                        if (m_src == null)
                        {
                            return;
                        }
                        foreach (EditData m in m_src)
                        {
                            m.movU = value;
                        }
                        return;
                    }//set
                }//movU:プロパティ

                public float movV
                {
                    get
                    {
                        //最初の要素で代表値を作成
                        if ((m_src == null) || (0 >= m_src.Count))
                        {
                            return float.NaN;
                        }
                        float n0 = m_src[0].movV;

                        foreach (EditData m in m_src)
                        {
                            if (n0 != m.movV)
                            {
                                return float.NaN;
                            }
                        }
                        return n0;
                    }//get
                    set
                    {
                        if (m_src == null)
                        {
                            return;
                        }
                        foreach (EditData m in m_src)
                        {
                            m.movV = value;
                        }
                        return;
                    }//set
                }//movV:プロパティ

                public float sclU
                {
                    get
                    {
                        //最初の要素で代表値を作成
                        if ((m_src == null) || (0 >= m_src.Count))
                        {
                            return float.NaN;
                        }
                        float n0 = m_src[0].sclU;

                        foreach (EditData m in m_src)
                        {
                            if (n0 != m.sclU)
                            {
                                return float.NaN;
                            }
                        }
                        return n0;
                    }//get
                    set
                    {
                        if (m_src == null)
                        {
                            return;
                        }
                        foreach (EditData m in m_src)
                        {
                            m.sclU = value;
                        }
                        return;
                    }//set
                }//sclU:プロパティ

                public float sclV
                {
                    get
                    {
                        //最初の要素で代表値を作成
                        if ((m_src == null) || (0 >= m_src.Count))
                        {
                            return float.NaN;
                        }
                        float n0 = m_src[0].sclV;

                        foreach (EditData m in m_src)
                        {
                            if (n0 != m.sclV)
                            {
                                return float.NaN;
                            }
                        }
                        return n0;
                    }//get
                    set
                    {
                        if (m_src == null)
                        {
                            return;
                        }
                        foreach (EditData m in m_src)
                        {
                            m.sclV = value;
                        }
                        return;
                    }//set
                }//sclV:プロパティ

                public float padding
                {
                    get
                    {
                        //最初の要素で代表値を作成
                        if ((m_src == null) || (0 >= m_src.Count))
                        {
                            return float.NaN;
                        }
                        float n0 = m_src[0].padding;

                        foreach (EditData m in m_src)
                        {
                            if (n0 != m.padding)
                            {
                                return float.NaN;
                            }
                        }
                        return n0;
                    }//get
                    set
                    {
                        if (m_src == null)
                        {
                            return;
                        }
                        foreach (EditData m in m_src)
                        {
                            // Stores the value as given. OnInputChanged passes the absolute value,
                            // so negatives only arrive from other callers.
                            m.padding = value;
                        }
                        return;
                    }//set
                }//padding:プロパティ

                /// <summary>
                /// An index outside 0 to Count-1 returns null instead of throwing.
                /// </summary>
                public EditData this[int index]
                {
                    get
                    {
                        if ((null != m_src) && (0 <= index) && (index < m_src.Count))
                        {
                            return m_src[index];
                        }
                        else
                        {
                            return null;
                        }
                    }//get
                }//this[int index]

                public int Count
                {
                    get
                    {
                        if (null != m_src)
                        {
                            return m_src.Count;
                        }
                        else
                        {
                            return 0;
                        }
                    }//get
                }//Count

                /// <summary>コンストラクタ</summary>
                /// <param name="src">MainEditForm.EditDataの配列</param>
                public SelectedCollection(ReadOnlyCollection<EditData> src)
                {
                    // Keeps the given collection, whose items are the same EditData objects as in
                    // DocumentData's list, so every setter changes the stored settings directly.
                    m_src = src;
                    return;
                }//SelectedCollection():関数

                /// <summary>
                /// Depends on m_src being non-null; ItemsOnSelected always supplies a collection,
                /// which SelectedMaterialsReset relies on when it calls MoveNext.
                /// </summary>
                public virtual IEnumerator GetEnumerator()
                {
                    if (null != m_src)
                    {
                        return m_src.GetEnumerator();
                    }
                    else
                    {
                        return null;
                    }
                }//GetEnumerator():メソッド

                public virtual IEnumerator<EditData> GetGenericEnumerator()
                {
                    if (null != m_src)
                    {
                        return m_src.GetEnumerator();
                    }
                    else
                    {
                        return null;
                    }
                }//GetGenericEnumerator():メソッド

                /// <summary>
                /// Explicit interface member. foreach over a SelectedCollection variable binds to
                /// the public non-generic GetEnumerator and yields object, which is why callers
                /// cast to EditData.
                /// </summary>
                IEnumerator<EditData> IEnumerable<EditData>.GetEnumerator()
                {
                    return GetGenericEnumerator();
                }//GetEnumerator():メソッド

            }//SelectedCollection:クラス

        }//EditData:クラス

        //メンバ変数---------------------------------------------
        //スタティック

        /// <summary>グリッド描画の分割数の要素</summary>
        private static ReadOnlyCollection<uint> m_gridResolutions = null;

        //固有
        /// <summary>親プラグイン</summary>
        private Plugin m_ownerPlugin = null;

        /// <summary>Documentのライフサイクル把握用フラグ</summary>
        private bool m_isFirstActivate = true;
        /// <summary>マウスでUVを範囲選択中かフラグ</summary>
        private bool m_isMouseRangeSelecting = false;
        /// <summary>マウス操作がキャンセルされたかフラグ</summary>
        private bool m_isMouseCanceled = false;
        /// <summary>テクスチャ焼き込みの下地色ARGB</summary>
        public int BakeTextureBaseColor;
        /// <summary>テクスチャ焼き込み時に三角形の輪郭を太らせる量</summary>
        public float BakeTextureBorder;
        /// <summary>最後にファイル保存に使ったファイルパス</summary>
        public string BakeTextureLastFilePath;
        /// <summary>最後にファイル保存に使ったディレクトリパス</summary>
        public string BakeTextureLastDirectoryPath;
        /// <summary>焼き込むテクスチャの幅</summary>
        public int BakeTextureW;
        /// <summary>焼き込むテクスチャの高さ</summary>
        public int BakeTextureH;
        /// <summary>テクスチャ設定フォームのサイズ</summary>
        public Size TexSetFormSize;

        /// <summary>状態参照用のロック</summary>
        private object m_lock = null;
        /// <summary>対象のドキュメント</summary>
        unsafe private MQCDocument* m_doc = null;
        /// <summary>UV設定・描画するマテリアル情報</summary>
        private DocumentData m_docData = null;

        /// <summary>UV表示スペースの背景パターン</summary>
        private StreamedReadonlyImageItem m_checkerBack = null;


        /// <summary>マウスが表示スペース上にあるときのグリッド座標位置</summary>
        private Point m_mousePosition;
        /// <summary>マウス左ドラッグ開始地点のグリッド座標位置</summary>
        private Point m_mouseDragStartPosition;
        /// <summary>タブ移動対象のコントロールリスト</summary>
        private List<Control> m_TabControlList = null;

        /// <summary>コントロールホバー時説明ディクショナリ</summary>
        private Dictionary<Control, string> m_ctrlHint = null;

        /// <summary>表示・非表示を切り替える見出しとグループ</summary>
        private Dictionary<Label, TableLayoutPanel> m_displayGroup = null;

        #region OpenGL描画用

        /// <summary>
        /// Held while pnlPaintOuter_glPaint clears and swaps buffers, so those OpenGL calls do not
        /// overlap.
        /// </summary>
        private object m_drawLock;
        /// <summary>
        /// The window info and context belong to pnlPaint. Both stay null when creation in the
        /// constructor fails, and pnlPaintOuter_Layout checks the context for null.
        /// </summary>
        private OpenTK.Platform.IWindowInfo m_glWndInfo;
        private OpenTK.Graphics.GraphicsContext m_glContext;

        private int m_glShaderProgram;
        #endregion
        //---------------------------------------------

        /// <summary>グリッド分割数の選択肢</summary>
        public static ReadOnlyCollection<uint> GridResolutions
        {
            get
            {
                // Built on first read and shared by all forms. The constructor fills cmbResolution
                // in this order, so a combo index matches the same position here.
                if (m_gridResolutions == null)
                {
                    m_gridResolutions = Array.AsReadOnly(new uint[]
                    {
                        8,
                        10,
                        12,
                        14,
                        16,
                        24,
                        32,
                        48,
                        64,
                    });
                }
                return m_gridResolutions;
            }
        }

        /// <summary>空のマウス(範囲選択)位置を示す</summary>
        public static Point EmptyPosition
        {
            get
            {
                // (-1, -1) lies outside every grid, since cells start at 0, and each read returns
                // a new Point.
                Point v = new Point(-1, -1);
                return v;
            }//get
        }

        /// <summary>空の矩形を示す</summary>
        public static RectangleF EmptyRectangleF
        {
            get
            {
                // NaN in all four parts marks no rectangle. Test for it with IsEmptyRectangleF,
                // because NaN never equals itself and == comparisons fail.
                RectangleF v = new RectangleF(float.NaN, float.NaN, float.NaN, float.NaN);
                return v;
            }//get
        }
        
        /// <summary>矩形が空状態かチェック</summary>
        /// <returns>判定結果</returns>
        public static bool IsEmptyRectangleF(RectangleF rc)
        {
            // True when any part is NaN, so (NaN, 0, 10, 10) counts as empty.
            bool v = !(!float.IsNaN(rc.Left) && !float.IsNaN(rc.Top) && !float.IsNaN(rc.Width) && !float.IsNaN(rc.Height));
            return v;
        }//IsEmptyRectangleF():関数

        /// <summary>コンストラクタ</summary>
        unsafe public MainEditForm()
        {
            m_lock = new object();
            m_drawLock = new object();

            m_checkerBack = new StreamedReadonlyImageItem((System.Reflection.Assembly)null, "check2x2.png");
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;

            // A width of 0 in MaximumSize sets no width limit, so only the heights are capped to
            // match the neighbouring controls.
            btnBakeVColor.MaximumSize = new Size(0, txtBakeVColorBorder.Height);
            Size size = new Size(0, Math.Min(chkSelMatTrans.Height, btnMatClr.Height));
            chkSelMatTrans.MaximumSize = size;
            btnMatClr.MaximumSize = size;

            //OpenGL描画コンテキストの作成(失敗時は使わない)
            try
            {
                // Reading pnlPaint.Handle creates the window handle if needed. Any failure
                // disposes what was made and leaves both fields null, and the form then runs
                // without this context.
                m_glWndInfo = OpenTK.Platform.Utilities.CreateWindowsWindowInfo(pnlPaint.Handle);
                m_glContext = new OpenTK.Graphics.GraphicsContext(OpenTK.Graphics.GraphicsMode.Default, m_glWndInfo);
            }
            catch (Exception)
            {
                if (null != m_glWndInfo)
                {
                    m_glWndInfo.Dispose();
                }
                if (null != m_glContext)
                {
                    m_glContext.Dispose();
                }
                m_glWndInfo = null;
                m_glContext = null;
            }

            // The order of this list is handed to Module1.HandleTabNavigation on every KeyDown.
            m_TabControlList = new List<Control>(new Control[]
            {
                cmbSelMat,
                chkSelMatTrans,
                btnMatClr,
                btnToMatClr,
                cmbToMat,
                txtSclU,
                txtSclV,
                txtMovU,
                txtMovV,
                txtPadding,
                chkClone,
                chkRecursive,
                chkCmbTex,
                chkCmbTexClear,
                txtCmbTexClearColor,
                chkCmbAlpha,
                chkCmbAlphaClear,
                txtCmbAlphaClearColor,
                chkCmbBump,
                chkCmbBumpClear,
                txtCmbBumpClearColor,
                btnTrans,
                txtBakeVColorW,
                txtBakeVColorH,
                txtBakeVColorClear,
                txtBakeVColorBorder,
                btnBakeVColor,
                btnPilotSwitch,
                cmbResolution,
                chkDisplayTransparent,
                chkDisplayGrid,
                chkDisplayFill,
                chkDisplayBorder,
                chkDisplayPoly,
            });
            m_doc = null;
            btnToMatClr.MaximumSize = new Size(0, cmbToMat.Height);

            // Mouse state starts empty, and the form counts as not yet activated.
            m_isFirstActivate = true;
            m_isMouseRangeSelecting = false;
            m_isMouseCanceled = false;
            m_mousePosition = EmptyPosition;
            m_mouseDragStartPosition = EmptyPosition;
            m_docData = new DocumentData();

            //表示グループの見出し
            m_displayGroup = new Dictionary<Label, TableLayoutPanel>();
            // Each heading label maps to its table. The m_isDisplay properties cast the label's
            // Tag to bool.
            m_displayGroup.Add(lblObjectTrans, tblObjectTrans);
            m_displayGroup.Add(lblCmbTex, tblCmbTex);
            m_displayGroup.Add(lblBakeVColor, tblBakeVColor);
            EventHandler h = new EventHandler(lblDisplayGoup_Click);
            foreach (Label lbl in m_displayGroup.Keys)
            {
                if (null != lbl)
                {
                    lbl.Click += h;
                }
            }

            //コントロールの説明
            string s;
            // Dictionary.Add throws on a duplicate key, so each control may appear only once.
            // Controls that share a text reuse s.
            m_ctrlHint = new Dictionary<Control, string>();
            m_ctrlHint.Add(chkSelMatTrans, "チェックしてUV変換すると、カレントオブジェクトでこのマテリアルが割り当てられている面のUVが変換されます。");
            m_ctrlHint.Add(cmbToMat, "UV変換時に別のマテリアルに変更します。");
            s = "UV変換時のスケールを設定します。";
            m_ctrlHint.Add(lblScl, s);
            m_ctrlHint.Add(txtSclU, s);
            m_ctrlHint.Add(txtSclV, s);
            s = "UV変換時の移動量を設定します。";
            m_ctrlHint.Add(lblMov, s);
            m_ctrlHint.Add(txtMovU, s);
            m_ctrlHint.Add(txtMovV, s);
            s = "スケール・移動後のパディング（端からの余白）をセットします。";
            m_ctrlHint.Add(lblPadding, s);
            m_ctrlHint.Add(txtPadding, s);
            m_ctrlHint.Add(chkRecursive, "カレントオブジェクトの子階層をたどって複数のオブジェクトを再帰的に変換します。");
            m_ctrlHint.Add(chkClone, "オブジェクトを複製してから変換結果を書き込みます（変換するオブジェクトが変換前のまま残ります）。");
            m_ctrlHint.Add(lblObjectTrans, "オブジェクト変換設定を行います。");
            m_ctrlHint.Add(lblCmbTex, "変換でマテリアル変更する時、元テクスチャを先テクスチャに転写してテクスチャを自動統合します(これはまだオマケの試験的機能です)");
            m_ctrlHint.Add(chkCmbTex, "変換先マテリアルの模様テクスチャに元マテリアルの模様テクスチャをスケール移動して転写します（変換時のマテリアル変更が有効で、変更先マテリアルと元マテリアルに模様テクスチャが設定されている場合。対応形式*.bmp/*.png）");
            m_ctrlHint.Add(chkCmbAlpha, "変換先マテリアルの透明テクスチャに元マテリアルの透明テクスチャをスケール移動して転写します（変換時のマテリアル変更が有効で、変更先マテリアルと元マテリアルに透明テクスチャが設定されている場合。対応形式*.bmp/*.png）");
            m_ctrlHint.Add(chkCmbBump, "変換先マテリアルの凸凹テクスチャに元マテリアルの凸凹テクスチャをスケール移動して転写します（変換時のマテリアル変更が有効で、変更先マテリアルと元マテリアルに凸凹テクスチャが設定されている場合。対応形式*.bmp/*.png）");
            s = "有効にすると最初に転写する時、元々あった画像を指定の色でクリアします。";
            m_ctrlHint.Add(chkCmbTexClear, s);
            m_ctrlHint.Add(chkCmbAlphaClear, s);
            m_ctrlHint.Add(chkCmbBumpClear, s);
            s = "クリアする色（ARGB）";
            m_ctrlHint.Add(txtCmbTexClearColor, s);
            m_ctrlHint.Add(txtCmbAlphaClearColor, s);
            m_ctrlHint.Add(txtCmbBumpClearColor, s);
            s = "生成する画像のサイズを指定します。(px単位)";
            m_ctrlHint.Add(txtBakeVColorW, s);
            m_ctrlHint.Add(txtBakeVColorH, s);
            m_ctrlHint.Add(lblBakeVColorSize, s);
            s = "下地色を指定します（ARGB）";
            m_ctrlHint.Add(lblBakeVColorClear, s);
            m_ctrlHint.Add(txtBakeVColorClear, s);
            s = "0より大きい値をセットすると、三角形の輪郭を太らせます。";
            m_ctrlHint.Add(lblBakeVColorBorder, s);
            m_ctrlHint.Add(txtBakeVColorBorder, s);

            h = new EventHandler(ctrl_TryDisplayHint);
            // Hints show on hover for every listed control, and text boxes also show them on
            // Enter, so tabbing into one updates lblHint.
            foreach (Control ctrl in m_ctrlHint.Keys)
            {
                if (null != ctrl)
                {
                    ctrl.MouseHover += h;
                }
                if (ctrl is TextBox)
                {
                    ctrl.Enter += h;
                }
            }

            //グリッド分割数の選択肢
            foreach (uint r in GridResolutions)
            {
                // Items are stored as text, and gridResolution parses the selected item back into
                // a number.
                cmbResolution.Items.Add(r.ToString());
            }

            //イベント設定
            EventHandler v;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(dlg_FormClosing);

            this.KeyDown += new System.Windows.Forms.KeyEventHandler(dlg_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(dlg_KeyPress);

            pnlPaint.Paint += new PaintEventHandler(this.pnlPaint_Paint);
            // MouseDown shares the MouseMove handler.
            pnlPaint.MouseDown += new MouseEventHandler(this.pnlPaint_MouseMove);
            pnlPaint.MouseMove += new MouseEventHandler(this.pnlPaint_MouseMove);
            pnlPaintOuter.Paint += new PaintEventHandler(this.pnlPaintOuter_glPaint);
            pnlPaintOuter.Layout += new LayoutEventHandler(this.pnlPaintOuter_Layout);

            btnTrans.Click += new EventHandler(this.btnTrans_Click);
            btnMatClr.Click += new EventHandler(this.btnMatClr_Click);
            btnToMatClr.Click += new EventHandler(this.btnToMatClr_Click);
            btnPilotSwitch.Click += new EventHandler(this.btnPilotSwitch_Click);
            btnBakeVColor.Click += new EventHandler(this.btnBakeVColor_Click);

            // Escape and Enter handling covers the five transform texts and the three clear-color
            // texts, but not the bake texts.
            KeyEventHandler k = new KeyEventHandler(txt_KeyUp);
            txtSclU.KeyUp += k;
            txtSclV.KeyUp += k;
            txtMovU.KeyUp += k;
            txtMovV.KeyUp += k;
            txtPadding.KeyUp += k;
            txtCmbTexClearColor.KeyUp += k;
            txtCmbAlphaClearColor.KeyUp += k;
            txtCmbBumpClearColor.KeyUp += k;

            // Each text box gets one Validating handler that matches its format: decimal, hex ARGB
            // or a non-negative integer.
            CancelEventHandler c = new CancelEventHandler(txt_FloatValidating);
            txtSclU.Validating += c;
            txtSclV.Validating += c;
            txtMovU.Validating += c;
            txtMovV.Validating += c;
            txtPadding.Validating += c;
            txtBakeVColorBorder.Validating += c;

            c = new CancelEventHandler(txt_ColorValidating);
            txtCmbTexClearColor.Validating += c;
            txtCmbAlphaClearColor.Validating += c;
            txtCmbBumpClearColor.Validating += c;
            txtBakeVColorClear.Validating += c;

            c = new CancelEventHandler(txt_AbsIntValidating);
            txtBakeVColorW.Validating += c;
            txtBakeVColorH.Validating += c;

            // Validated follows Validating, and none of these Validating handlers sets e.Cancel,
            // so text edits always reach OnInputChanged when focus leaves. Check boxes and
            // cmbToMat call it directly on change.
            v = new EventHandler(pluginData_InputChanged);
            txtMovU.Validated += v;
            txtMovV.Validated += v;
            txtSclU.Validated += v;
            txtSclV.Validated += v;
            txtPadding.Validated += v;
            cmbToMat.SelectedIndexChanged += v;
            chkRecursive.CheckedChanged += v;
            chkClone.CheckedChanged += v;
            chkCmbTex.CheckedChanged += v;
            chkCmbTexClear.CheckedChanged += v;
            txtCmbTexClearColor.Validated += v;
            chkCmbAlpha.CheckedChanged += v;
            chkCmbAlphaClear.CheckedChanged += v;
            txtCmbAlphaClearColor.Validated += v;
            chkCmbBump.CheckedChanged += v;
            chkCmbBumpClear.CheckedChanged += v;
            txtCmbBumpClearColor.Validated += v;
            txtBakeVColorBorder.Validated += v;
            txtBakeVColorClear.Validated += v;
            txtBakeVColorW.Validated += v;
            txtBakeVColorH.Validated += v;

            // chkSelMatTrans also ends in OnInputChanged after adjusting ThreeState, while
            // cmbSelMat refreshes the dialog for the chosen index.
            chkSelMatTrans.CheckedChanged += new EventHandler(this.chkSelMatTrans_CheckedChanged);
            chkDisplayTransparent.CheckedChanged += new EventHandler(this.chkDisplayTransparent_CheckedChanged);
            cmbSelMat.SelectedIndexChanged += new EventHandler(this.cmbSelMat_SelectedIndexChanged);
            cmbResolution.SelectedIndexChanged += new EventHandler(this.cmbResolution_SelectedIndexChanged);

            // Display-only options just repaint. cmbResolution also has its selection handler,
            // which resets the mouse state.
            v = new EventHandler(pnlPaint_CallInvalidate);
            chkDisplayGrid.CheckedChanged += v;
            chkDisplayFill.CheckedChanged += v;
            chkDisplayBorder.CheckedChanged += v;
            chkDisplayPoly.CheckedChanged += v;
            rdbDisplayNormal.CheckedChanged += v;
            rdbDisplayVColorPreview.CheckedChanged += v;
            cmbResolution.DropDownClosed += v;
        }//MainEditForm():コンストラクタ

        /// <summary>グリッドの分割数(未選択時は0)</summary>
        public int gridResolution
        {
            get
            {
                int g = 0;
                // With no selection the result is 0, and a failed parse also leaves 0. Callers
                // treat 0 or less as no grid.
                if (0 <= cmbResolution.SelectedIndex)
                {
                    int.TryParse(cmbResolution.SelectedItem.ToString(), out g);
                }
                return g;
            }//get
        }

        /// <summary>マウスカーソルがあるグリッド座標を返す</summary>
        /// <returns>グリッド座標(カーソルが表示スペースに入っていない時は(-1,-1)が返る)</returns>
        public Point mousePosition
        {
            get
            {
                int grid = gridResolution;

                if (0 >= grid)
                {
                    return EmptyPosition;
                }
                Point mp, p = Cursor.Position;
                mp = pnlPaint.PointToClient(p);
                Rectangle rc = new Rectangle(0, 0, pnlPaint.Width, pnlPaint.Height);
                if (rc.Contains(mp))
                {
                    // Integer division maps pixels to cells. With grid 16 on a 400-pixel panel, x
                    // = 399 gives 16*399/400 = 15 and x = 0 gives 0. Contains excludes the right
                    // and bottom edges, so the result never reaches grid.
                    Point v = new Point(grid * mp.X / pnlPaint.Width, grid * mp.Y / pnlPaint.Height);
                    return v;
                }
                else
                {
                    return EmptyPosition;
                }
            }//get
        }//mousePosition:プロパティ

        /// <summary>グリッド座標から該当範囲の描画領域を返す</summary>
        /// <param name="pt">判定させたいグリッドの位置</param>
        /// <returns>該当のグリッドの領域</returns>
        public RectangleF GetGridCursorRectangle(Point pt)
        {
            float grid = (float)gridResolution;
            if (0 >= grid)//グリッドなしの場合は空を返す
            {
                return EmptyRectangleF;
            }
            // Cells outside 0 to grid-1, such as EmptyPosition, give the empty rectangle.
            if (false == (new Rectangle(0, 0, (int)grid, (int)grid)).Contains(pt))
            {
                return EmptyRectangleF;
            }

            // Edges come from cell index times size divided by grid, so neighbouring cells share
            // edges with no gap. With grid 16, width 400 and X 3, left is 75 and right is 100.
            float l = (float)pnlPaint.Width * (float)pt.X / grid;
            float r = (float)pnlPaint.Width * (float)(pt.X + 1) / grid;
            float t = (float)pnlPaint.Height * (float)pt.Y / grid;
            float b = (float)pnlPaint.Height * (float)(pt.Y + 1) / grid;
            RectangleF v = new RectangleF(l, t, r - l, b - t);

            return v;
        }//GetGridCursorRectangle

        /// <summary>アクティベートされてるかチェック</summary>
        /// <returns>0:されてない 1:されてる</returns>
        unsafe public int IsActivated()
        {
            using(MQCLI.Lock lc = new MQCLI.Lock(m_lock))
            {
                // Checked under m_lock. While m_isFirstActivate is true the form reports 0
                // whatever Visible says.
                if (m_isFirstActivate)
                {
                    return 0;
                }
                return (this.Visible ? 1 : 0);
            }//lc:usingオブジェクト
        }//IsActivated():関数

        /// <summary>ドキュメント変更検出：終了</summary>
        unsafe public void OnEndDocument()
        {
            // The pointer is cleared first. OnMQOLoaded then gets a null doc with op 0, the same
            // call btnPilotSwitch_Click uses to clear the list.
            m_doc = null;
            m_docData.OnMQOLoaded(null, this, 0);
            return;
        }//OnEndDocument():関数

        /// <summary>ドキュメント変更検出：マテリアルに変更があった</summary>
        /// <param name="doc">対象のドキュメント</param>
        unsafe public void OnMaterialModified(MQCDocument* doc)
        {
            m_doc = doc;
            m_docData.OnMQOModified(doc, this);
            return;
        }//OnMaterialModified():関数

        /// <summary>ドキュメント変更検出：読み込まれた</summary>
        /// <param name="doc">対象のドキュメント</param>
        /// <param name="filename">読まれたファイル</param>
        /// <param name="param">読み込み状態</param>
        unsafe public void OnNewDocument(MQCDocument* doc, sbyte* filename, NEW_DOCUMENT_PARAM* param)
        {
            m_doc = doc;
            // param is dereferenced without a check, so the host must pass a valid pointer.
            m_docData.OnMQOLoaded(doc, this, param->Op);
            return;
        }//OnNewDocument():関数

        /// <summary>ドキュメント変更検出：保存された</summary>
        /// <param name="doc">対象のドキュメント</param>
        /// <param name="filename">保存されたファイル</param>
        /// <param name="param">保存状態</param>
        unsafe public void OnSaveDocument(MQCDocument* doc, sbyte* filename, SAVE_DOCUMENT_PARAM* param)
        {
            m_doc = doc;
            // An Op of 0 skips the save handler, though m_doc is still updated.
            if (0 != param->Op)
            {
                m_docData.OnMQOSave(this, param->Op);
            }
            return;
        }//OnSaveDocument():関数

        /// <summary>再描画</summary>
        public void Repaint()
        {
            pnlPaint.Invalidate();
            return;
        }//Repaint():関数

        /// <summary>オブジェクト変換設定を表示するか</summary>
        private bool m_isDisplayObjcetTransMenu
        {
            get
            {
                bool v = (bool)Module1.GetControlTag(lblObjectTrans);
                return v;
            }//get
        }//m_isDisplayObjcetTransMenu

        /// <summary>テクスチャ統合設定を表示するか</summary>
        private bool m_isDisplayCmbTexMenu
        {
            get
            {
                bool v = (bool)Module1.GetControlTag(lblCmbTex);
                return v;
            }//get
        }//m_isDisplayCmbTexMenu

        /// <summary>テクスチャ焼き込み設定を表示するか</summary>
        private bool m_isDisplayBakeTexMenu
        {
            get
            {
                bool v = (bool)Module1.GetControlTag(lblBakeVColor);
                return v;
            }//get
        }//m_isDisplayBakeTexMenu

        /// <summary>表示設定変更時の再描画</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void pnlPaint_CallInvalidate(object sender, EventArgs e)
        {
            pnlPaint.Invalidate();
            return;
        }//pnlPaint_CallInvalidate():メソッド

        /// <summary>ユーザーが閉じた時は破棄せずに非表示にする</summary>
        /// <param name="_">送信元</param>
        /// <param name="e">イベント引数</param>
        unsafe private void dlg_FormClosing(object _, FormClosingEventArgs e)
        {
            // A user close is cancelled and Activate(m_doc, 0) is called instead, so the form is
            // kept rather than destroyed. Other close reasons proceed normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Activate(m_doc, 0);
            }
            return;
        }//dlg_FormClosing():関数

        /// <summary>タブキーによるフォーカス移動</summary>
        /// <param name="_">KeyDownメッセージの送信元</param>
        /// <param name="e">イベント引数</param>
        private void dlg_KeyDown(object _, KeyEventArgs e)
        {
            Module1.HandleTabNavigation(e, m_TabControlList);
            return;
        }//dlg_KeyDown():関数

        /// <summary>タブ文字の入力抑制</summary>
        /// <param name="_">KeyPressメッセージの送信元</param>
        /// <param name="e">イベント引数</param>
        private void dlg_KeyPress(object _, KeyPressEventArgs e)
        {
            // The tab character is consumed so text boxes do not receive it; focus moves are
            // handled in dlg_KeyDown.
            if (e.KeyChar == 0x09)
            {
                e.Handled = true;
            }
            return;
        }//dlg_KeyPress():関数

        /// <summary>マテリアルデータの読み込み・クリア</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        unsafe private void btnPilotSwitch_Click(object sender, EventArgs e)
        {
            // Works as a toggle. An empty list is filled by calling OnMQOModified with true and is
            // checked again, showing a message if it is still empty. A non-empty list is cleared
            // only after the user confirms.
            if (m_docData.isEmpty)
            {
                //全マテリアルデータを新規に読み込む
                m_docData.OnMQOModified(m_doc, this, true);
                if (m_docData.isEmpty)
                {
                    MessageBox.Show("有効なマテリアルデータがありません");
                }
                return;
            }
            // Clearing goes through OnMQOLoaded with op 0 but keeps the current document pointer.
            if (DialogResult.OK == MessageBox.Show(this, "データをクリアしますか？", string.Empty, MessageBoxButtons.OKCancel))
            {
                //全マテリアルデータを消去する
                m_docData.OnMQOLoaded(m_doc, this, 0);
            }
            return;
        }//btnPilotSwitch_Click():関数

        /// <summary>選択マテリアル設定リセット</summary>
        /// <param name="s">送信元</param>
        /// <param name="e">イベント引数</param>
        unsafe private void btnMatClr_Click(object s, EventArgs e)
        {
            m_docData.SelectedMaterialsReset(m_doc, this);
            return;
        }//btnMatClr_Click():関数

        /// <summary>選択マテリアル変更先クリア</summary>
        /// <param name="s">送信元</param>
        /// <param name="e">イベント引数</param>
        unsafe private void btnToMatClr_Click(object s, EventArgs e)
        {
            // If the combo had a selection, setting -1 raises SelectedIndexChanged and so
            // OnInputChanged, which keeps the targets because the index is -1. The call after it
            // then clears them.
            cmbToMat.SelectedIndex = -1;
            m_docData.SelectedMaterialsToMatClear(m_doc, this);
            return;
        }//btnToMatClr_Click():関数

        /// <summary>バッチ変換実行</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        unsafe private void btnTrans_Click(object sender, EventArgs e)
        {
            m_docData.TryTrans(m_doc, this);
            return;
        }//btnTrans_Click():関数

        /// <summary>編集マテリアルの再選択時UI調整</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        unsafe private void cmbSelMat_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_docData.RefreshDialog(m_doc, this, cmbSelMat.SelectedIndex);
            return;
        }//cmbSelMat_SelectedIndexChanged():関数

        /// <summary>コントロールの説明を表示</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void ctrl_TryDisplayHint(object sender, EventArgs e)
        {
            Control c = null;
            if (null == m_ctrlHint)
            {
                return;
            }
            c = (sender as Control);
            if (m_ctrlHint.ContainsKey(c))
            {
                lblHint.Text = m_ctrlHint[c].ToString();
            }
            return;
        }//ctrl_TryDisplayHint():メソッド

        /// <summary>表示スペースを正方形に配置し直す</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void pnlPaintOuter_Layout(object sender, LayoutEventArgs e)
        {
            pnlPaintOuter.SuspendLayout();
            try
            {
                Size size = pnlPaintOuter.Size;
                // Centres a square whose side is the shorter dimension. Outer 300×500 gives y =
                // 500 - 100 - 300 = 100 and a size of 300×300. With an odd difference, such as
                // 300×501, the extra pixel goes above, giving y = 101.
                if (size.Width == size.Height)
                {
                    pnlPaint.SetBounds(0, 0, size.Width, size.Height);
                }
                else if (size.Width < size.Height)
                {
                    pnlPaint.SetBounds(0, size.Height - ((size.Height - size.Width) / 2) - size.Width, size.Width, size.Width);
                }
                else if (size.Width > size.Height)
                {
                    pnlPaint.SetBounds(size.Width - ((size.Width - size.Height) / 2) - size.Height, 0, size.Height, size.Height);
                }

                // The GL context must be updated after the panel is resized. If context creation
                // failed, m_glContext is null and there is nothing to update.
                if (null != m_glContext) m_glContext.Update(m_glWndInfo);
                pnlPaint.Invalidate();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs in finally, so layout resumes even when the resize throws.
                pnlPaintOuter.ResumeLayout();
            }
            return;
        }//pnlPaintOuter_Layout():メソッド

        /// <summary>OpenGL描画：画面クリア</summary>
        /// <param name="_">送信元</param>
        /// <param name="e">イベント引数</param>
        private void pnlPaintOuter_glPaint(object _, PaintEventArgs e)
        {
            Exception ex = null;
            using(MQCLI.Lock lc = new MQCLI.Lock(m_drawLock))
            {
                try
                {
                    // Clears the outer panel to its BackColor and swaps buffers while m_drawLock
                    // is held. A successful pass returns before the message box.
                    pnlPaintOuter.MakeCurrent();

                    GL.ClearColor(pnlPaintOuter.BackColor);
                    GL.Clear(ClearBufferMask.ColorBufferBit);
                    pnlPaintOuter.SwapBuffers();
                    return;
                }
                catch (Exception e0)
                {
                    ex = e0;
                }
                // Reached only when clearing failed, and it runs while the draw lock is still
                // held.
                MessageBox.Show(ex.ToString());
            }//lc:usingオブジェクト
            return;
        }//pnlPaintOuter_glPaint():メソッド

        /// <summary>UI情報更新：Escで取り消し、Enterで確定</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        unsafe private void txt_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox c = null;

            // Escape calls RefreshDialog. Enter applies the input through OnInputChanged at once
            // instead of waiting for focus to leave.
            if (e.KeyCode == Keys.Escape)
            {
                m_docData.RefreshDialog(m_doc, this);
            }
            else if (e.KeyCode == Keys.Enter)
            {
                c = (sender as TextBox);
                if (null != c)
                {
                    pluginData_InputChanged(sender, null);
                }
            }
            return;
        }//txt_KeyUp():関数

        /// <summary>UI情報更新：小数値の書式化</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        unsafe private void txt_FloatValidating(object sender, CancelEventArgs e)
        {
            Control c = null;
            c = (sender as Control);
            if (null == c)
            {
                return;
            }
            float n;

            // The parsed value is rewritten using the control's Tag as a format string, so a Tag
            // of 0.000 turns 1.5 into 1.500. A format that throws falls back to plain ToString.
            if (float.TryParse(c.Text, out n))
            {
                if (null != c.Tag)
                {
                    try
                    {
                        // Returning here skips the plain ToString fallback below.
                        c.Text = n.ToString(c.Tag.ToString());//書式化できない時は既定の書式
                        return;
                    }
                    catch (Exception)
                    {
                    }//try
                }
                c.Text = n.ToString();
            }
            else
            {
                // Unparsable text calls RefreshDialog. e.Cancel stays false, so focus still moves
                // and Validated still runs.
                m_docData.RefreshDialog(m_doc, this);
            }
            return;
        }//txt_FloatValidating():関数

        /// <summary>UI情報更新：正の整数値の書式化</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        unsafe private void txt_AbsIntValidating(object sender, CancelEventArgs e)
        {
            Control c = null;
            c = (sender as Control);
            if (null == c)
            {
                return;
            }
            int n;
            if (int.TryParse(c.Text, out n))
            {
                // Negative values become positive, so -256 is shown as 256.
                n = Math.Abs(n);
                if (null != c.Tag)
                {
                    try
                    {
                        c.Text = n.ToString(c.Tag.ToString());//書式化できない時は既定の書式
                        return;
                    }
                    catch (Exception)
                    {
                    }//try
                }
                c.Text = n.ToString();
            }
            else
            {
                m_docData.RefreshDialog(m_doc, this);
            }
            return;
        }//txt_AbsIntValidating():関数

        /// <summary>UI情報更新：色(16進数ARGB)</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        unsafe private void txt_ColorValidating(object sender, CancelEventArgs e)
        {
            Control c = null;
            c = (sender as Control);
            if (null == c)
            {
                return;
            }
            int n;

            // Hex is read without a prefix, so ff parses as 255, while text starting with 0x
            // fails.
            if (int.TryParse(c.Text, NumberStyles.AllowHexSpecifier, null, out n))
            {
                if (null != c.Tag)
                {
                    try
                    {
                        c.Text = n.ToString(c.Tag.ToString());//書式化できない時は既定の書式
                        return;
                    }
                    catch (Exception)
                    {
                    }//try
                }
                // With no Tag, eight upper-case hex digits are shown, so 255 becomes 000000FF and
                // -1 becomes FFFFFFFF.
                c.Text = n.ToString("X8");
            }
            else
            {
                m_docData.RefreshDialog(m_doc, this);
            }
            return;
        }//txt_ColorValidating():関数

        /// <summary>変換対象チェックの変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void chkSelMatTrans_CheckedChanged(object sender, EventArgs e)
        {
            //確定状態になったら3ステートを解除
            if (CheckState.Indeterminate != chkSelMatTrans.CheckState)
            {
                // Once a definite state is chosen, clicks only toggle between checked and
                // unchecked. The multi-selection branch of OnInputChanged then applies that state
                // to every selected setting.
                chkSelMatTrans.ThreeState = false;
            }
            pluginData_InputChanged(sender, e);
            return;
        }//chkSelMatTrans_CheckedChanged():メソッド

        /// <summary>入力変更通知</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        unsafe private void pluginData_InputChanged(object sender, EventArgs e)
        {
            // A null m_doc makes OnInputChanged return without changes.
            m_docData.OnInputChanged(m_doc, this);
            return;
        }//pluginData_InputChanged():メソッド

        /// <summary>透明部分の背景パターン表示切替</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void chkDisplayTransparent_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDisplayTransparent.Checked && (null != m_checkerBack))
            {
                // Shows the checker pattern behind transparent areas when checked and its image is
                // available; otherwise the background is removed.
                pnlPaint.BackgroundImage = m_checkerBack.img;
            }
            else
            {
                pnlPaint.BackgroundImage = null;
            }
            return;
        }//chkDisplayTransparent_CheckedChanged():メソッド

        /// <summary>グリッド分割数の変更</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void cmbResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            //マウス状態をリセット
            m_mousePosition = EmptyPosition;
            // Grid positions mean different cells at a new resolution, so the hover cell, the drag
            // start and range selection are all reset.
            m_mouseDragStartPosition = EmptyPosition;
            m_isMouseRangeSelecting = false;
            return;
        }//cmbResolution_SelectedIndexChanged():関数
    }//MainEditForm:クラス
    //----------------------------------------------------------------
}
