#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
#if WithMetasequoia
using Metasequoia;
#endif
using DotNetEx.CustomControls;
using UVTexIxveren;
using UVTexIxveren.Scripting;
using UVTexIxveren.CustomControls.Properties;

#endregion //Using Directives

namespace UVTexIxveren.CustomControls
{
    public partial class MainEditForm_Base : Form
    {
        #region Static Constructor
        static MainEditForm_Base()
        {
            DotNetEx.CounterKey.FinalizedWithoutExplicitDispose += FinalizedWithoutExplicitDispose;
            DotNetEx.CounterKey.OverPop += OverPop;
        }
        #endregion StaticConstructor

        #region Constructor
        public MainEditForm_Base()
        {
            m_exceptionCatcher = new ExceptionCatcher();
            m_tblEditEnabled = true;
            m_tblMaterialEditEnabled = true;
            m_consoleEnabled = false;
            m_canvasClosed = false;
            m_canvasRestoreWidth = -1;

            try
            {
                this.InitializeComponent();

                this.SuspendLayout();

                this.btnBakeVColor.MaximumSize
                    = new Size(0, this.txtBakeVColorBorder.Height);
                var btnHeight = Math.Min(this.btnMatClr.Height,
                    this.chkSelMatTrans.Height);
                this.chkSelMatTrans.MaximumSize
                    = this.btnMatClr.MaximumSize = new Size(0, btnHeight);
                this.btnToMatClr.MaximumSize
                    = new Size(0, this.cmbToMat.Height);

                int w = this.lblSelectedObject.Width;
                w += this.lblSelectedObject.Padding.Left
                    + this.lblSelectedObject.Padding.Right;
                w += this.lblSelectedObject.Margin.Left
                    + this.lblSelectedObject.Margin.Right;
                w += this.tblEdit.Padding.Left + this.tblEdit.Padding.Right;
                w += this.tblEdit.Margin.Left + this.tblEdit.Margin.Right;
                this.m_initialPanel1Width = w;
                this.splitter.Panel1MinSize = w;
                this.splitter.SplitterDistance = w;
                this.MinimumSize = Size.Empty;
                this.ResumeLayout();

                this.m_TabControlList = new Control[] {
                    btnPilotSwitch,
                    chkRecursive,
                    cmbSelMat, chkSelMatTrans, btnMatClr,
                    btnToMatClr, cmbToMat,
                    txtSclU, txtSclV,
                    txtMovU, txtMovV, txtPadding,
                    chkClone, btnTrans,
                    chkCmbTex, chkCmbTexClear, txtCmbTexClearColor,
                    chkCmbAlpha, chkCmbAlphaClear, txtCmbAlphaClearColor,
                    chkCmbBump, chkCmbBumpClear, txtCmbBumpClearColor,
                    txtBakeVColorW, txtBakeVColorH, txtBakeVColorClear,
                        txtBakeVColorBorder, btnBakeVColor,
                    cmbResolution,
                    chkDisplayTransparent, chkDisplayGrid, chkDisplayFill,
                        chkDisplayBorder,chkDisplayPoly
                };

                //---------------------------------
                // Labelを押下したらTableLayoutを表示/非表示にするイベント処理
                this.m_displayGroup = new Dictionary<Label, TableLayoutPanel>();
                this.m_displayGroup.Add(this.lblSelectedObject, this.tblSelectedObject);
                this.m_displayGroup.Add(this.lblMaterialEdit, this.tblMaterialEdit);
                this.m_displayGroup.Add(this.lblObjectTrans, this.tblObjectTrans);
                this.m_displayGroup.Add(this.lblCmbTex, this.tblCmbTex);
                this.m_displayGroup.Add(this.lblBakeVColor, this.tblBakeVColor);
                EventHandler clickDisplayGoup = lblDisplayGoup_Click;
                foreach (var lbl in this.m_displayGroup.Keys)
                {
                    if (lbl != null)
                    {
                        lbl.Tag = lbl.Visible;
                        lbl.Click += clickDisplayGoup;
                    }
                }

                //---------------------------------
                // Hint対象のコントロールとHint文章の対応テーブルをセット
                this.m_ctrlHint = new Dictionary<Control, string>();

                var hint = "メタセコイアで現在選択中のオブジェクト。";
                this.m_ctrlHint.Add(this.lblSelectedObject, hint);
                this.m_ctrlHint.Add(this.lblCurObjName, hint);
                this.m_ctrlHint.Add(this.chkRecursive,
                    "チェックすると、"
                    + "選択中のオブジェクトの子階層のオブジェクトも変換対象に含めます。");

                this.m_ctrlHint.Add(this.lblMaterialEdit,
                    "マテリアル情報ごとに変換するデータを編集します。");

                hint = "編集するマテリアルを選択します。"
                    + "メタセコイアのマテリアルパネルでも選択状態を変更できます。";
                this.m_ctrlHint.Add(this.lblSelMat, hint);
                this.m_ctrlHint.Add(this.cmbSelMat, hint);
                this.m_ctrlHint.Add(this.chkSelMatTrans,
                    "チェックすると、"
                    + "選択オブジェクトでこのマテリアルが割り当てられている面のUVが処理されます。"
                    + "チェックしない時は、"
                    + "マテリアルに変換データが設定されていても、変換時に無視されます。");
                this.m_ctrlHint.Add(this.btnMatClr,
                    "このマテリアルに関する変換情報をクリアします。"
                    + "クリアされるとこのマテリアルは変換時に無視されます。");

                hint = "設定すると、"
                    + "選択オブジェクトでこのマテリアルが割り当てられている面のマテリアル設定を"
                    + "別のマテリアル設定に変更します。";
                this.m_ctrlHint.Add(this.lblToMat, hint);
                this.m_ctrlHint.Add(this.cmbToMat, hint);
                this.m_ctrlHint.Add(this.btnToMatClr,
                    "このマテリアルの「変換時のマテリアル変更」の設定をクリアします。");

                hint = "UV変換時のスケールを設定します。"
                    + "直接入力も出来ますが、カンバス上でドラッグ＆ドロップ操作しても設定できます。";
                this.m_ctrlHint.Add(this.lblScl, hint);
                this.m_ctrlHint.Add(this.txtSclU, hint);
                this.m_ctrlHint.Add(this.txtSclV, hint);
                hint = "UV変換時の移動量を設定します。"
                    + "直接入力も出来ますが、カンバス上でドラッグ＆ドロップ操作しても設定できます。";
                this.m_ctrlHint.Add(this.lblMov, hint);
                this.m_ctrlHint.Add(this.txtMovU, hint);
                this.m_ctrlHint.Add(this.txtMovV, hint);
                hint = "スケール・移動後のパディング（端からの余白）をセットします。";
                this.m_ctrlHint.Add(this.lblPadding, hint);
                this.m_ctrlHint.Add(this.txtPadding, hint);

                hint = "編集したマテリアル変換データをもとに"
                    + "オブジェクトのUV情報を変換します。";
                this.m_ctrlHint.Add(this.lblObjectTrans, hint);
                this.m_ctrlHint.Add(this.btnTrans, hint);
                this.m_ctrlHint.Add(this.chkClone,
                    "オブジェクトを複製してから変換結果を書き込みます。"
                    + "変換するオブジェクトが変換前のまま残るので安全です。");

                hint = "変換でマテリアル変更する時、元テクスチャを先テクスチャに転写して"
                    + "テクスチャを自動統合します(試験実装)";
                this.m_ctrlHint.Add(this.lblCmbTex, hint);
                this.m_ctrlHint.Add(this.chkCmbTex,
                    "変換先マテリアルの模様テクスチャに"
                    + "元マテリアルの模様テクスチャをスケール移動して転写します"
                    + "（変換時のマテリアル変更が有効で、変更先マテリアルと元マテリアルに"
                    + "模様テクスチャが設定されている場合。対応形式*.bmp/*.png）");
                this.m_ctrlHint.Add(this.chkCmbAlpha,
                    "変換先マテリアルの透明テクスチャに"
                    + "元マテリアルの透明テクスチャをスケール移動して転写します"
                    + "（変換時のマテリアル変更が有効で、変更先マテリアルと元マテリアルに"
                    + "透明テクスチャが設定されている場合。対応形式*.bmp/*.png）");
                this.m_ctrlHint.Add(this.chkCmbBump,
                    "変換先マテリアルの凸凹テクスチャに"
                    + "元マテリアルの凸凹テクスチャをスケール移動して転写します"
                    + "（変換時のマテリアル変更が有効で、変更先マテリアルと元マテリアルに"
                    + "凸凹テクスチャが設定されている場合。対応形式*.bmp/*.png）");
                hint = "有効にすると最初に転写する時、"
                    + "元々あった画像を指定の色でクリアします。";
                this.m_ctrlHint.Add(this.chkCmbTexClear, hint);
                this.m_ctrlHint.Add(this.chkCmbAlphaClear, hint);
                this.m_ctrlHint.Add(this.chkCmbBumpClear, hint);
                hint = "クリアする色（ARGB）";
                this.m_ctrlHint.Add(this.txtCmbTexClearColor, hint);
                this.m_ctrlHint.Add(this.txtCmbAlphaClearColor, hint);
                this.m_ctrlHint.Add(this.txtCmbBumpClearColor, hint);

                hint = "生成する画像のサイズを指定します。(px単位)";
                this.m_ctrlHint.Add(this.txtBakeVColorW, hint);
                this.m_ctrlHint.Add(this.txtBakeVColorH, hint);
                this.m_ctrlHint.Add(this.lblBakeVColorSize, hint);
                hint = "下地色を指定します（ARGB）";
                this.m_ctrlHint.Add(this.lblBakeVColorClear, hint);
                this.m_ctrlHint.Add(this.txtBakeVColorClear, hint);
                hint = "0より大きい値をセットすると、三角形の輪郭を太らせます。";
                this.m_ctrlHint.Add(this.lblBakeVColorBorder, hint);
                this.m_ctrlHint.Add(this.txtBakeVColorBorder, hint);

                this.m_ctrlHint.Add(this.lblBakeVColor,
                    "頂点色を焼き込みます。OpenGLが使用可能なPCで作動します。");
                this.m_ctrlHint.Add(this.btnCustomBake,
                    "プログラム可能なカスタムベイク処理を起動します。");
                this.m_ctrlHint.Add(this.btnBakeVColor,
                    "現在の設定で頂点色ベイク画像をファイルに保存します。");

                //---------------------------------
                // Hint欄を表示するイベント処理
                EventHandler tryDisplayHint = ctrl_TryDisplayHint;
                foreach (var ctrl in this.m_ctrlHint.Keys)
                {
                    if (ctrl != null)
                        ctrl.MouseHover += tryDisplayHint;
                    if (ctrl is TextBox)
                        ctrl.Enter += tryDisplayHint; //コントロールに最初に入ってきた時にも表示
                }
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        #endregion //Constructor

        #region Destructor
        protected override void Dispose(bool disposing)
        {
            if (this.m_exceptionCatcher != null)
            {
                this.m_exceptionCatcher.Dispose();
                this.m_exceptionCatcher = null;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion //Destructor

        #region Field
        private bool m_tblEditEnabled;
        private bool m_tblMaterialEditEnabled;
        private bool m_consoleEnabled;
        private bool m_canvasClosed;
        private int m_canvasRestoreWidth;
        private int m_initialPanel1Width;

        private System.ComponentModel.IContainer components;
        private ExceptionCatcher m_exceptionCatcher;
        private Control[] m_TabControlList;
        private Dictionary<Label, TableLayoutPanel> m_displayGroup;
        private Dictionary<Control, String> m_ctrlHint;
        #endregion //Field

        #region Method
        //---------------------------------------------------------------------
        // イベントハンドラ

        private void ctrl_TryDisplayHint(Object sender, EventArgs e)
        {
            if (this.m_ctrlHint == null)
                return;
            Control c = sender as Control;
            if (c != null)
            {
                if (this.m_ctrlHint.ContainsKey(c))
                {
                    this.lblHint.Text = this.m_ctrlHint[c];
                }
            }
        }

        private void lblDisplayGoup_Click(Object sender, EventArgs e)
        {
            Label l = sender as Label;
            if (l != null)
            {
                if (this.m_displayGroup.ContainsKey(l))
                {
                    try
                    {
                        this.SuspendLayout();
                        TableLayoutPanel p = this.m_displayGroup[l];
                        bool x = !p.Visible;
                        p.Visible = x;
                        l.Tag = x;
                    }
                    finally
                    {
                        this.ResumeLayout();
                    }
                }
            }
        }

        private void chkDisplayTransparent_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.chkDisplayTransparent.Checked)
            {
                this.pnlGL.GLBackgroundImage = Resources.check2x2;
            }
            else
            {
                this.pnlGL.GLBackgroundImage = null;
            }
        }

        private static void OverPop(Object sender, EventArgs e)
        {
            TextLogFile.AppendLine("warning : CounterKey - over pop");
        }

        private static void FinalizedWithoutExplicitDispose(Object sender, EventArgs e)
        {
            TextLogFile.AppendLine("warning : CounterKey - finalized without explicit dispose");
        }

        private void dlg_KeyDown(Object sender, KeyEventArgs e)
        {
            Extention.TabFocusMoveProxy(e, this.m_TabControlList);
        }

        private void dlg_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\t')
            {
                e.Handled = true;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (this.m_canvasClosed)
                //なぜか、常に、splitterが区切り位置を0に移動しようとする
                //すると、GLPanelが白からcheckに戻るので
                //常に区切り位置閉じる状態
                this.splitter.SplitterDistance = this.splitter.Size.Width;
        }

        private void btnCanvasSwitch_Click(Object sender, EventArgs e)
        {
            if (this.m_canvasClosed)
                this.CanvasOpen();
            else
                this.CanvasClose(-1);
        }

        protected void CanvasClose(int canvasRestoreWidth)
        {
            if (this.m_canvasClosed)
                return;
            try
            {
                this.splitter.Panel1.SuspendLayout();
                if (canvasRestoreWidth <= 0)
                {
                    this.m_canvasRestoreWidth
                        = this.splitter.Width - this.splitter.Panel1.Width;
                }
                this.pnlGL.GLPaintSuspend = true;
                this.m_canvasClosed = true;
                this.MinimumSize = Size.Empty;
                if (canvasRestoreWidth <= 0)
                {
                    this.Width -= this.m_canvasRestoreWidth;
                }
                else
                {
                    this.m_canvasRestoreWidth = canvasRestoreWidth;
                }
                this.splitter.Panel2Collapsed = true;
                this.btnBakeVColor.Enabled = this.pnlGL.Visible = this.pnlGL.Enabled = false;
                this.btnCanvasSwitch.BackgroundImage = Resources.fold_right_h;
            }
            finally
            {
                this.splitter.Panel1.ResumeLayout();
            }
        }

        protected void CanvasOpen()
        {
            if (!this.m_canvasClosed)
            {
                this.m_canvasRestoreWidth = -1;
                return;
            }
            int w = -1;
            try
            {
                this.splitter.Panel1.SuspendLayout();
                this.btnCanvasSwitch.BackgroundImage = Resources.fold_left_h;
                if (0 < this.m_canvasRestoreWidth)
                {
                    w = this.splitter.Panel1.Width;
                    this.Width += this.m_canvasRestoreWidth;
                    this.splitter.Width += this.m_canvasRestoreWidth;
                }
                this.m_canvasClosed = false;
                if (0 < this.m_canvasRestoreWidth)
                {
                    this.splitter.SplitterDistance = w;
                }
                this.pnlGL.Enabled = this.pnlGL.Visible = this.btnBakeVColor.Enabled = true;
                this.splitter.Panel2Collapsed = false;
                this.pnlGL.GLPaintSuspend = false;
                this.m_canvasRestoreWidth = -1;
                this.splitter.Panel1MinSize = this.m_initialPanel1Width;
                this.MinimumSize = Size.Empty;
            }
            finally
            {
                this.splitter.Panel1.ResumeLayout();
            }
            this.pnlGL.Invalidate();
        }

        public override Size MinimumSize
        {
            get
            {
                return base.MinimumSize;
            }
            set
            {
                Size pn1Min = this.SplitterMinSize;
                pn1Min.Width += this.splitter.Padding.Left + this.splitter.Padding.Right;
                pn1Min.Width += this.splitter.Margin.Left + this.splitter.Margin.Right;
                value.Width = Math.Max(pn1Min.Width, value.Width);
                value.Height = Math.Max(pn1Min.Height, value.Height);
                base.MinimumSize = value;
            }
        }

        public Size SplitterMinSize
        {
            get
            {
                int w = m_initialPanel1Width;
                if (!this.m_canvasClosed)
                {
                    if (!this.splitter.Panel2Collapsed)
                        w += this.splitter.Panel2MinSize + this.splitter.SplitterWidth;
                }
                return new Size(w, 0);
            }
        }

        protected MenuGroupVisibleAccessor MenuGroupVisibles
        {
            get
            {
                return new MenuGroupVisibleAccessor(this);
            }
        }

        protected class MenuGroupVisibleAccessor
        {
            private MainEditForm_Base m_owner;
            public MenuGroupVisibleAccessor(MainEditForm_Base owner)
            {
                this.m_owner = owner;
            }
            public bool this[String controlName]
            {
                get
                {
                    bool ret = false;
                    foreach (Control c in this.m_owner.m_displayGroup.Keys)
                    {
                        if (c.Name == controlName)
                        {
                            try
                            {
                                ret = (bool)c.Tag;
                            }
                            catch
                            {
                                c.Tag = ret = c.Visible;
                            }
                            break;
                        }
                    }
                    return ret;
                }
                set
                {
                    foreach (Control c in this.m_owner.m_displayGroup.Keys)
                    {
                        if (c.Name == controlName)
                        {
                            c.Tag = this.m_owner.m_displayGroup[(Label)c].Visible = value;
                            break;
                        }
                    }
                }
            }
        }

        protected bool tblEditEnabled
        {
            get
            {
                return this.m_tblEditEnabled;
            }
            set
            {
                if (this.m_tblEditEnabled != value)
                {
                    this.m_tblEditEnabled = value;
                    foreach (var tbl in this.m_displayGroup.Values)
                    {
                        if (tbl == this.tblMaterialEdit)
                        {
                            if (this.tblMaterialEdit.Enabled
                                != (this.m_tblMaterialEditEnabled ? value : false))
                            {
                                this.tblMaterialEdit.Enabled
                                    = this.m_tblMaterialEditEnabled ? value : false;
                            }
                        }
                        else
                        {
                            tbl.Enabled = value;
                        }
                    }
                }
            }
        }

        protected bool tblMaterialEditEnabled
        {
            get
            {
                return this.m_tblMaterialEditEnabled;
            }
            set
            {
                if (this.m_tblMaterialEditEnabled != value)
                {
                    this.m_tblMaterialEditEnabled = value;
                    if (this.tblMaterialEdit.Enabled
                        != (this.m_tblEditEnabled ? value : false))
                    {
                        this.tblMaterialEdit.Enabled
                            = this.m_tblEditEnabled ? value : false;
                    }
                }
            }
        }

        public TextLogForm Console
        {
            get
            {
                if (!this.ConsoleEnabled)
                    return null;

                TextLogForm ret = null;
                foreach (Form f in this.OwnedForms)
                {
                    ret = f as TextLogForm;
                    if (ret != null && !ret.IsDisposed)
                    {
                        return ret;
                    }
                }
                ret = new TextLogForm(this);
                ret.Show();
                return ret;
            }
        }

        public bool ConsoleEnabled
        {
            get
            {
                return this.m_consoleEnabled;
            }
            set
            {
                if (!(this.m_consoleEnabled = value))
                {
                    foreach (Form f in this.OwnedForms)
                    {
                        TextLogForm t = f as TextLogForm;
                        if (t != null)
                        {
                            t.Close();
                            break;
                        }
                    }
                }
            }
        }
        public int CanvasRestoreWidth
        {
            get { return this.m_canvasRestoreWidth; }
        }
        private static void UnhandledException(Object sender,
            System.UnhandledExceptionEventArgs e)
        {
            TextLogFile.AppendException(e.ExceptionObject);
        }
        private static void ThreadException(Object sender,
            System.Threading.ThreadExceptionEventArgs e)
        {
            TextLogFile.AppendException(e.Exception);
        }
        #endregion //Method
    }
} //UVTexIxveren.CustomControls
