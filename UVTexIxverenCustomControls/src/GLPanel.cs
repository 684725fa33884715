/*
 * Hosts an OpenTK GL control inside a user control, sizes and places it within the panel's client
 * area, and routes its painting through one guarded paint path. Property setters store settings
 * under m_paramsLock and either re-run ResetGLLayout, which fits the child to an aspect ratio with
 * optional letterboxing and a dock side, or change the child's styles and colours directly. Each
 * paint of the child goes through OnGLPaint, which runs the GLPrePaintOnce hook once and then
 * calls the GLPaint handlers, optionally capturing their drawing into a bitmap. When drawing is
 * suspended, the panel cannot take focus or no handler exists, OnGLPaint repaints that bitmap or
 * clears according to GLCantFocusRender. The panel hands focus, its own paints and mouse-down and
 * mouse-move subscriptions on to the child.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Drawing.Design;
using OpenTK;
using OpenTK.Platform;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace UVTexIxveren.CustomControls {
    /// <summary>
    /// OpenTKのGLControlを包んだカスタムコントロール
    /// </summary>
    public class GLPanel : UserControl {
        /// <summary>
        /// Paintハンドラの登録状況(Visible)とGLPanel.Focus()(TabStopにも依存)の試行結果から
        /// 描画方法を制御する為のEnum。
        /// デフォルトはGLPaintハンドラ不在、フォーカス失敗のような状態である
        /// BackColor。
        /// </summary>
        public enum CantFocusRenderMode {
            /// <summary>
            /// Invisible is the enum's zero value, but the panel starts in BackColor mode because
            /// the constructor assigns it; OnGLPaint uses these modes only when it has no stored
            /// frame to repaint.
            /// </summary>
            Invisible = 0,
            BackColor,
            DefaultBackground
        }

        /// <summary>
        /// スタイルの操作と背景描画を公開したGLControl
        /// </summary>
        class StylableGLControl : GLControl {
            /// <summary>
            /// The new modifier hides the protected base members with public ones so GLPanel can
            /// change the child's styles and paint its background; they are reached only through a
            /// reference typed as StylableGLControl, as the GLControl field is.
            /// </summary>
            new public void SetStyle(ControlStyles flag, bool value) {
                base.SetStyle(flag, value);
            }

            new public bool GetStyle(ControlStyles flag) {
                return base.GetStyle(flag);
            }

            /// <summary>
            /// Used by OnGLPaint to fill the back colour and background image before GLPaint
            /// handlers run, and by the DefaultBackground fallback.
            /// </summary>
            new public void OnPaintBackground(PaintEventArgs e) {
                base.OnPaintBackground(e);
            }
        }

        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The single GL child; every GL-prefixed property, event and method of the panel forwards
        /// to it or places it.
        /// </summary>
        StylableGLControl GLControl;

        protected override void Dispose(bool disposing) {
            if (disposing) { if (components != null) { components.Dispose(); } }
            // The stored frame is the panel's own bitmap.
            if (disposing && m_lastDrawFrame != null) m_lastDrawFrame.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child with placeholder bounds, which ResetGLLayout replaces on layout, and
        /// wires its Paint event to GLControl_Paint, the only entry into OnGLPaint.
        /// </summary>
        void InitializeComponent() {
            this.GLControl = new StylableGLControl();
            this.SuspendLayout();
            this.GLControl.BackColor = Color.Black;
            this.GLControl.Location = new Point(43, 54);
            this.GLControl.Name = "GLControl";
            this.GLControl.Size = new Size(81, 100);
            this.GLControl.TabIndex = 0;
            this.GLControl.VSync = false;
            this.GLControl.Paint += new PaintEventHandler(this.GLControl_Paint);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.Controls.Add(this.GLControl);
            this.ForeColor = Color.White;
            this.Name = "GLPanel";
            this.Size = new Size(164, 204);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Guards the property setters; Monitor locks are re-entrant, so a setter that calls
        /// another setter or ResetGLLayout while holding it does not block itself.
        /// </summary>
        readonly object m_paramsLock;
        /// <summary>
        /// Serialises OnGLPaint so two paints never replace or draw the stored frame bitmap at the
        /// same time.
        /// </summary>
        readonly object m_paintLock;
        Size m_glAspect;
        DockStyle m_glDock;
        CantFocusRenderMode m_glCantFocusRenderMode;
        bool m_glBackgroundSelfRender, m_glLetterBoxEnabled;
        /// <summary>
        /// When true, each completed GLPaint is drawn into m_lastDrawFrame and copied out, so the
        /// frame can be redrawn later when the handlers cannot run.
        /// </summary>
        bool m_lastFrameBuffer;
        /// <summary>
        /// Nesting count behind GLPaintSuspend; never below zero.
        /// </summary>
        int m_glPaintSuspendCount;
        /// <summary>
        /// Handler chain for GLPaint; null means no handler, which sends every paint to the
        /// fallback path.
        /// </summary>
        event PaintEventHandler m_glPaint;

        /// <summary>
        /// GLのレンダリングサイズを取得,設定します。
        /// 書き込みを有効にするには、GLDockをNone、GLAspectを無効な値に設定してください。
        /// </summary>
        [
            Description("GLのレンダリングサイズを取得,設定します。書き込みを有効にするには、GLDockをNone、GLAspectを無効な値に設定してください。")
        ]
        public Size GLSize {
            // Reports the child's actual size, which under docking or an aspect is the computed
            // one rather than the last value written.
            get {
                return GLControl.Size;
            }
            set {
                lock (m_paramsLock) {
                    // A write is ignored unless the child is undocked and the aspect is off, the
                    // same rule GLLocation uses; ResetGLLayout's None branch then applies the new
                    // size with the current location.
                    if (GLDock != DockStyle.None || GLAspectEnabled || GLControl.Size == value) return;
                    ResetGLLayout(null, value);
                }
            }
        }

        /// <summary>
        /// GLの背景色を取得,設定します。
        /// </summary>
        [
            Description("GLの背景色を取得,設定します。")
        ]
        public Color GLBackColor {
            get {
                return GLControl.BackColor;
            }
            set {
                lock (m_paramsLock) {
                    if (GLControl.BackColor == value) return;
                    GLControl.BackColor = value;
                }
            }
        }

        /// <summary>
        /// GLの背景画像を取得,設定します。
        /// </summary>
        [
            Description("GLの背景画像を取得,設定します。")
        ]
        public Image GLBackgroundImage {
            get {
                return GLControl.BackgroundImage;
            }
            set {
                lock (m_paramsLock) {
                    if (GLControl.BackgroundImage == value) return;
                    GLControl.BackgroundImage = value;
                }
            }
        }

        /// <summary>
        /// GLの背景のレイアウトスタイルを取得,設定します。
        /// </summary>
        [
           Description("GLの背景のレイアウトスタイルを取得,設定します。"),
           DefaultValue(ImageLayout.Tile)
        ]
        public ImageLayout GLBackgroundImageLayout {
            get {
                return GLControl.BackgroundImageLayout;
            }
            set {
                lock (m_paramsLock) {
                    if (GLControl.BackgroundImageLayout == value) return;
                    GLControl.BackgroundImageLayout = value;
                }
            }
        }

        /// <summary>
        /// GL描画不能時に最後に更新した時のフレームを再描画するか取得,設定します。
        /// 毎フレームバッファリングするので、処理速度が必要ないときに使用してください。
        /// この値がfalse(または過去の画像データが無い)ならCantFocusRenderプロパティが評価されます。
        /// </summary>
        [
            Description("GL描画不能時に最後に更新した時のフレームを再描画するか取得,設定します。毎フレームバッファリングするので、処理速度が必要ないときに使用してください。この値がfalse(または過去の画像データが無い)ならCantFocusRenderプロパティが評価されます。"),
            DefaultValue(false)
        ]
        public bool GLLastFrameBuffer {
            get {
                return m_lastFrameBuffer;
            }
            set {
                lock (m_paramsLock) {
                    // Read once at the start of each OnGLPaint, so a change takes effect from the
                    // next paint.
                    m_lastFrameBuffer = value;
                }
            }
        }

        /// <summary>
        /// GLのソフト側ダブルバッファの有効/無効を取得,設定します。
        /// Forms.ControlStyles.OptimizedDoubleBufferの設定を書き換えます。
        /// チラツキに効果がある時があります。
        /// GLBackgroundSelfRenderをfalseにする時はtrueにしてください。
        /// </summary>
        [
            Description("GLのソフト側ダブルバッファの有効/無効を取得,設定します。Forms.ControlStyles.OptimizedDoubleBufferの設定を書き換えます。チラツキに効果がある時があります。GLBackgroundSelfRenderをfalseにする時はtrueにしてください。"),
            DefaultValue(false)
        ]
        public bool GLSoftwareDoubleBuffer {
            get {
                return GLControl.GetStyle(ControlStyles.OptimizedDoubleBuffer);
            }
            set {
                lock (m_paramsLock) {
                    // Only the child's style changes here; no re-layout or repaint is requested.
                    if (GLControl.GetStyle(ControlStyles.OptimizedDoubleBuffer) == value) return;
                    GLControl.SetStyle(ControlStyles.OptimizedDoubleBuffer, value);
                }
            }
        }

        /// <summary>
        /// GLのControlStyles.UserMouseスタイルを取得,設定します。
        /// </summary>
        [
            Description("GLのControlStyles.UserMouseスタイルを取得,設定します。"),
            DefaultValue(false)
        ]
        public bool GLUserMouse {
            get {
                return GLControl.GetStyle(ControlStyles.UserMouse);
            }
            set {
                lock (m_paramsLock) {
                    if (GLControl.GetStyle(ControlStyles.UserMouse) == value) return;
                    GLControl.SetStyle(ControlStyles.UserMouse, value);
                }
            }
        }

        /// <summary>
        /// GLアスペクト調整時、長辺をコントロール内にフィットさせてレターボックスを表示するか、
        /// 短辺をコントロール内にフィットさせてオーバーフローさせるか取得,設定します。
        /// trueの時レターボックスが表示されます。
        /// </summary>
        [
        Description("GLアスペクト調整時、長辺をコントロール内にフィットさせてレターボックスを表示するか、短辺をコントロール内にフィットさせてオーバーフローさせるか取得,設定します。trueの時レターボックスが表示されます。"),
            DefaultValue(true)
        ]
        public bool GLLetterBoxEnabled {
            get {
                return m_glLetterBoxEnabled;
            }
            set {
                lock (m_paramsLock) {
                    if (m_glLetterBoxEnabled == value) return;
                    m_glLetterBoxEnabled = value;
                    // The letterbox flag matters only while the aspect is enabled, but the layout
                    // is recomputed either way.
                    ResetGLLayout(null,null);
                }
            }
        }

        /// <summary>
        /// GLアスペクトを設定します。
        /// 要素にゼロまたはマイナスを設定するとアスペクト維持を停止します。
        /// </summary>
        [
            Description("GLのアスペクト比を設定します。要素にゼロまたはマイナスを設定するとアスペクト維持を停止します。"),
            DefaultValue(typeof(Size), "1, 1")
        ]
        public Size GLAspect {
            get {
                return m_glAspect;
            }
            set {
                // Negative parts are clamped to zero before the comparison, so (-1, 5) and (0, 5)
                // are stored the same and both switch aspect fitting off through GLAspectEnabled.
                value.Width = Math.Max(0, value.Width);
                value.Height = Math.Max(0, value.Height);
                lock (m_paramsLock) {
                    if (m_glAspect == value) return;
                    else {
                        m_glAspect = value;
                        ResetGLLayout(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// GLPaintイベントが未登録、あるいはGLをMakeCurrentしてフォーカスできない場合のクリア動作を指定します。
        /// Invisible-一時的にVisibleを落とします。/BackColor-背景色でクリアします。/DefaultBackground-背景色と画像を使った標準のクリア処理を行います。
        /// </summary>
        [
            Description("GLPaintイベントが未登録、あるいはGLをMakeCurrentしてフォーカスできない場合のクリア動作を指定します。Invisible-一時的にVisibleを落とします。/BackColor-背景色でクリアします。/DefaultBackground-背景色と画像を使った標準のクリア処理を行います。"),
            DefaultValue(CantFocusRenderMode.BackColor)
        ]
        public CantFocusRenderMode GLCantFocusRender {
            get {
                return m_glCantFocusRenderMode;
            }
            set {
                lock (m_paramsLock) {
                    if (m_glCantFocusRenderMode == value) return;
                    m_glCantFocusRenderMode = value;
                    // Repaints the child so a new fallback mode shows at once if painting is
                    // currently falling back.
                    GLControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// GLのDockスタイルを取得,設定します。
        /// </summary>
        [
            Description("GLのDockスタイルを取得,設定します。"),
            DefaultValue(DockStyle.None)
        ]
        public DockStyle GLDock {
            get {
                return m_glDock;
            }
            set {
                lock (m_paramsLock) {
                    if (m_glDock == value) return;
                    // Docking is computed by ResetGLLayout itself; the child's own Dock property
                    // is never set.
                    m_glDock = value;
                    ResetGLLayout(null, null);
                }
            }
        }

        /// <summary>
        /// GLのレンダリングの左上端の位置を取得,設定します。
        /// 書き込みを有効にするには、GLDockをNone、GLAspectを無効な値に設定してください。
        /// </summary>
        [
            Description("GLのレンダリングの左上端の位置を取得,設定します。書き込みを有効にするには、GLDockをNone、GLAspectを無効な値に設定してください。")
        ]
        public Point GLLocation {
            get {
                return GLControl.Location;
            }
            set {
                lock (m_paramsLock) {
                    if (GLDock != DockStyle.None || GLAspectEnabled || GLControl.Location == value) return;
                    ResetGLLayout(value, null);
                }
            }
        }

        /// <summary>
        /// GLを使ってレンダリングを行うには、このイベントにメソッドを追加します。
        /// senderはGLPanelではなくOpenTK.GLControlがセットされます。
        /// </summary>
        [
            Description("GLを使ってレンダリングを行うには、このイベントにメソッドを追加します。senderはGLPanelではなくOpenTK.GLControlがセットされます。")
        ]
        public event PaintEventHandler GLPaint {
            // OnGLPaint invokes the whole chain stored here with the child as sender.
            add { m_glPaint = (PaintEventHandler)Delegate.Combine(m_glPaint, value); }
            remove { m_glPaint = (PaintEventHandler)Delegate.Remove(m_glPaint, value); }
        }

        protected void OnGLPaint(PaintEventArgs e) {
            lock (m_paintLock) {
                bool caught = false;
                // Taken once so the capture branch and the fallback branch agree on buffering even
                // if the property changes during this paint.
                bool lastFrameBuffer = m_lastFrameBuffer;
                // GLPaint runs only when the suspend counter is zero, this panel's CanFocus is
                // true and a handler exists; otherwise the paint goes to the fallback below.
                if (!GLPaintSuspend && CanFocus && m_glPaint != null) {
                    // An earlier Invisible fallback may have hidden the child, so it is shown and
                    // enabled again before drawing.
                    if (!GLControl.Visible) GLControl.Visible = true;
                    if (!GLControl.Enabled) GLControl.Enabled = true;
                    // The hook runs on the first paint that gets here; a cancel leaves the status
                    // Canceled for good, since only NotAlready enters this block, and every later
                    // paint then takes the fallback.
                    if (GLPrePaintStatus == PrePaintStatus.NotAlready) {
                        var prePaintArgs = new System.ComponentModel.CancelEventArgs();
                        OnGLPrePaintOnce(prePaintArgs);
                        GLPrePaintStatus = prePaintArgs.Cancel ? PrePaintStatus.Canceled : PrePaintStatus.Complete;
                    }
                    if (GLPrePaintStatus == PrePaintStatus.Complete) {
                        PaintEventArgs eOrg = null;
                        // Without buffering the old frame is dropped, so turning buffering back on
                        // leaves nothing to redraw until the next completed paint.
                        if (!lastFrameBuffer) {
                            if (m_lastDrawFrame != null) m_lastDrawFrame.Dispose();
                            m_lastDrawFrame = null;
                        } else {
                            // The bitmap is rebuilt only when the clip size or the target DPI
                            // differs; a 300x200 clip at the same DPI reuses it frame after frame.
                            if (m_lastDrawFrame == null || m_lastDrawFrame.Width != e.ClipRectangle.Size.Width || m_lastDrawFrame.Height != e.ClipRectangle.Size.Height || m_lastDrawFrame.HorizontalResolution != e.Graphics.DpiX || m_lastDrawFrame.VerticalResolution != e.Graphics.DpiY) {
                                if (m_lastDrawFrame != null) m_lastDrawFrame.Dispose();
                                m_lastDrawFrame = new Bitmap(e.ClipRectangle.Size.Width, e.ClipRectangle.Size.Height, e.Graphics);
                            }
                            eOrg = e;
                            // Handlers draw into the bitmap instead of the window while keeping
                            // the original clip rectangle.
                            e = new PaintEventArgs(Graphics.FromImage(m_lastDrawFrame), eOrg.ClipRectangle);
                        }
                        // Unless the handlers clear the background themselves, the back colour and
                        // image are painted first onto whichever surface e now targets.
                        if (!GLBackgroundSelfRender) GLControl.OnPaintBackground(e);
                        m_glPaint(GLControl, e);
                        if (eOrg != null) {
                            System.Drawing.Drawing2D.CompositingMode commode = eOrg.Graphics.CompositingMode;
                            System.Drawing.Drawing2D.InterpolationMode interpolation = eOrg.Graphics.InterpolationMode;
                            try {
                                // SourceCopy makes the bitmap's pixels replace the target's, alpha
                                // included, and NearestNeighbor avoids smoothing; both are
                                // restored in finally so later drawing on the window's Graphics is
                                // unaffected.
                                if (commode != System.Drawing.Drawing2D.CompositingMode.SourceCopy) {
                                    eOrg.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                                }
                                if (interpolation != System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor) {
                                    eOrg.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                                }
                                eOrg.Graphics.DrawImage(m_lastDrawFrame, eOrg.ClipRectangle);
                            } finally {
                                if (eOrg.Graphics.CompositingMode != commode) {
                                    eOrg.Graphics.CompositingMode = commode;
                                }
                                if (eOrg.Graphics.InterpolationMode != interpolation) {
                                    eOrg.Graphics.InterpolationMode = interpolation;
                                }
                                // The buffer's own Graphics is released with its paint arguments.
                                e.Graphics.Dispose();
                                e.Dispose();
                                // e goes back to the window's arguments once the temporary ones
                                // are released.
                                e = eOrg;
                            }
                        }
                        // Set only when the handlers actually ran; a Canceled pre-paint leaves it
                        // false.
                        caught = true;
                    }
                }
                if (!caught) {
                    // The stored frame is stretched to the current clip rectangle, which may
                    // differ in size from the one it was captured at.
                    if (lastFrameBuffer && m_lastDrawFrame != null) {
                        System.Drawing.Drawing2D.CompositingMode commode = e.Graphics.CompositingMode;
                        System.Drawing.Drawing2D.InterpolationMode interpolation = e.Graphics.InterpolationMode;
                        try {
                            if (commode != System.Drawing.Drawing2D.CompositingMode.SourceCopy) {
                                e.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                            }
                            if (interpolation != System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor) {
                                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                            }
                            e.Graphics.DrawImage(m_lastDrawFrame, e.ClipRectangle);
                        } finally {
                            if (e.Graphics.CompositingMode != commode) {
                                e.Graphics.CompositingMode = commode;
                            }
                            if (e.Graphics.InterpolationMode != interpolation) {
                                e.Graphics.InterpolationMode = interpolation;
                            }
                        }
                    } else {
                        // With buffering off or no stored frame, the mode decides: Invisible hides
                        // the child without drawing, BackColor fills with the child's back colour,
                        // DefaultBackground runs the standard background paint with colour and
                        // image.
                        switch (GLCantFocusRender){
                        case CantFocusRenderMode.Invisible:
                            if (GLControl.Visible) GLControl.Visible = false;
                            break;
                        case CantFocusRenderMode.BackColor:
                            if (!GLControl.Visible) GLControl.Visible = true;
                            e.Graphics.Clear(GLControl.BackColor);
                            break;
                        case CantFocusRenderMode.DefaultBackground:
                            if (!GLControl.Visible) GLControl.Visible = true;
                            GLControl.OnPaintBackground(e);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// GLPaintが最初に呼び出される前に一度だけ実行されます。
        /// senderはGLPanelではなくOpenTK.GLControlがセットされます。
        /// </summary>
        [
            Description("GLPaintが最初に呼び出される前に一度だけ実行されます。senderはGLPanelではなくOpenTK.GLControlがセットされます。")
        ]
        public event System.ComponentModel.CancelEventHandler GLPrePaintOnce;

        /// <summary>
        /// NotAlready until the first eligible paint runs GLPrePaintOnce; then Complete, or
        /// Canceled if Cancel was left set.
        /// </summary>
        public enum PrePaintStatus { NotAlready, Canceled, Complete };

        /// <summary>
        /// Only the constructor and OnGLPaint set it; nothing resets it to NotAlready.
        /// </summary>
        [Browsable(false)]
        public PrePaintStatus GLPrePaintStatus {
            get;
            private set;
        }

        /// <summary>
        /// All handlers get the child as sender and share one CancelEventArgs, so any of them can
        /// set or clear Cancel; the value left after the last one is what OnGLPaint reads.
        /// </summary>
        protected void OnGLPrePaintOnce(System.ComponentModel.CancelEventArgs e) {
            if (GLPrePaintOnce != null) {
                lock (GLPrePaintOnce) GLPrePaintOnce(GLControl, e);
            }
        }

        /// <summary>
        /// GLPaint抑止カウンタが非ゼロの時、GLPaintイベントは呼び出されず、
        /// 最後のフレームの再描画またはGLCantFocusRenderに従ったクリア処理が行われます。
        /// trueを設定するとカウンタを加算し、falseを設定すると減算します。
        /// </summary>
        [Browsable(false)]
        public bool GLPaintSuspend {
            get {
                return 0 < m_glPaintSuspendCount;
            }
            set {
                // Each true adds one and each false removes one, floored at zero: true twice and
                // then false once leaves painting suspended.
                int increase = value ? 1 : -1;
                lock (m_paramsLock) {
                    m_glPaintSuspendCount = Math.Max(m_glPaintSuspendCount + increase, 0);
                }
            }
        }

        /// <summary>
        /// GL描画前のクリア処理を自分で行うかどうか取得,設定します。
        /// 背景を自動で処理させず、GLPaintイベント内で全て実装する時は、trueにして下さい。
        /// </summary>
        [
            Description("GL描画前のクリア処理を自分で行うかどうか取得,設定します。背景を自動で処理させず、GLPaintイベント内で全て実装する時は、trueにして下さい。"),
            DefaultValue(false)
        ]
        public bool GLBackgroundSelfRender { 
            get {
                return m_glBackgroundSelfRender;
            }
            set {
                lock (m_paramsLock) {
                    if (m_glBackgroundSelfRender == value) return;
                    m_glBackgroundSelfRender = value;
                    // Turning self-render off also turns the software double buffer on; turning it
                    // on leaves that setting as it was. The nested setter takes the same lock
                    // again, which Monitor allows.
                    if (!value) GLSoftwareDoubleBuffer = true;
                }
            }
        }
        [Browsable(false)]
        public IGraphicsContext GLContext {
            // Exposes the child's context so callers can use it outside GLPaint.
            get {
                return GLControl.Context;
            }
        }
        [Browsable(false)]
        public IWindowInfo GLWindowInfo {
            get {
                return GLControl.WindowInfo;
            }
        }

        /// <summary>
        /// Converts against the child's client area, which is offset from the panel's by the
        /// computed layout.
        /// </summary>
        public Point GLPointToClient(Point screenPosition) {
            return GLControl.PointToClient(screenPosition);
        }

        public Point GLPointToScreen(Point localPosition) {
            return GLControl.PointToScreen(localPosition);
        }

        event EventHandler m_glLayout;

        public event EventHandler GLLayout {
            add { m_glLayout = (EventHandler)Delegate.Combine(m_glLayout, value); }
            remove { m_glLayout = (EventHandler)Delegate.Remove(m_glLayout, value); }
        }

        /// <summary>
        /// Raised at the end of every ResetGLLayout with the child as sender, whether or not the
        /// bounds changed, so handlers can pick up GLSize, for example for a viewport.
        /// </summary>
        protected void OnGLLayout(EventArgs e) {
            if (m_glLayout != null) {
                lock (m_glLayout) m_glLayout(GLControl, e);
            }
        }

        /// <summary>
        /// Subscribes directly on the child, so handlers see the child as sender and coordinates
        /// relative to the child's client area.
        /// </summary>
        public event MouseEventHandler GLMouseDown {
            add {
                GLControl.MouseDown += value;
            }
            remove {
                GLControl.MouseDown -= value;
            }
        }

        public event MouseEventHandler GLMouseMove {
            add {
                GLControl.MouseMove += value;
            }
            remove {
                GLControl.MouseMove -= value;
            }
        }

        /// <summary>
        /// Owned by the panel: replaced and disposed in OnGLPaint, disposed in Dispose, and null
        /// until a buffered paint completes.
        /// </summary>
        Bitmap m_lastDrawFrame;

        public GLPanel() {
            // The locks and layout settings are given values before InitializeComponent because
            // the setters and ResetGLLayout read them.
            m_paramsLock = new object();
            m_paintLock = new object();
            m_glAspect = new Size(1, 1);
            m_glCantFocusRenderMode = CantFocusRenderMode.BackColor;
            m_glDock = DockStyle.None;
            m_glBackgroundSelfRender = false;
            m_glLetterBoxEnabled = true;
            GLPrePaintStatus = PrePaintStatus.NotAlready;

            InitializeComponent();
            // Set after InitializeComponent because the setter reads the style of GLControl, which
            // exists only from then on. Off, because the software buffer is copied to the window
            // after the paint and would cover what GL drew.
            GLSoftwareDoubleBuffer = false;
        }

        protected override void OnGotFocus(EventArgs e) {
            base.OnGotFocus(e);
            // Focus on the panel is handed to the GL child so keyboard input goes to it.
            GLControl.Focus();
        }

        protected override void OnLayout(LayoutEventArgs e) {
            base.OnLayout(e);
            // Any layout of the panel, resizes included, re-fits the child.
            ResetGLLayout(null, null);
        }

        bool GLAspectEnabled {
            get {
                // Both parts must be positive; since GLAspect's setter clamps negatives, a zero in
                // either part turns fitting off.
                return 0 < m_glAspect.Width && 0 < m_glAspect.Height;
            }
        }

        /// <summary>
        /// GLControlのDockなどを調整。AspectEnabledを尊重。
        /// </summary>
        void ResetGLLayout(Point? location, Size? size) {
            // Explicit arguments override the current bounds; GLSize and GLLocation pass them only
            // when undocked with the aspect off, which lands in the None branch below.
            Point glLocation = GLControl.Location;
            Size glSize = GLControl.Size;
            if (location != null) glLocation = (Point)location;
            if (size != null) glSize = (Size)size;
            // Layout is suspended while the child moves so the changes are applied together;
            // ResumeLayout in finally runs even if a GLLayout handler throws.
            SuspendLayout();
            try {
                if (GLAspectEnabled) {
                    // With letterbox on, the client side that binds the aspect is used, so the fitted
                    // rectangle stays inside the panel and touches two of its edges; otherwise the
                    // other side is used and the rectangle covers the panel and overflows, with a
                    // negative offset when centred. Multiplying before dividing keeps integer
                    // precision: a 200x100 client with aspect 16:9 and letterbox gives 177x100,
                    // from 100*16/9.
                    bool glWidthBound = ClientSize.Width * m_glAspect.Height <= ClientSize.Height * m_glAspect.Width;
                    // Without letterbox the other side is used: a 200x100 client at 16:9 becomes
                    // 200x112, from 200*9/16, centred at Y = (100-112)/2 = -6 and overflowing top
                    // and bottom.
                    if (!GLLetterBoxEnabled) glWidthBound = !glWidthBound;
                    int glSizeNarrowSide = glWidthBound ? ClientSize.Width : ClientSize.Height;
                    // The chosen client length goes to the side it was taken from.
                    if (glWidthBound) {
                        glSize.Width = glSizeNarrowSide;
                        glSize.Height = glSizeNarrowSide * m_glAspect.Height / m_glAspect.Width;
                    } else {
                        glSize.Width = glSizeNarrowSide * m_glAspect.Width / m_glAspect.Height;
                        glSize.Height = glSizeNarrowSide;
                    }
                    switch (m_glDock) {
                    case DockStyle.Fill:
                    case DockStyle.None:
                        // 中央揃え
                        glLocation.X = (ClientSize.Width - glSize.Width) / 2;
                        // Halving truncates, so centring can leave one pixel free on the far side
                        // and the size grows by one to close it: with a 177-wide child in 200, X =
                        // 11 and 11*2+177 = 199, so the width becomes 178.
                        if (glLocation.X * 2 + glSize.Width < ClientSize.Width) ++glSize.Width;
                        glLocation.Y = (ClientSize.Height - glSize.Height) / 2;
                        if (glLocation.Y * 2 + glSize.Height < ClientSize.Height) ++glSize.Height;
                        break;
                    // Bottom keeps horizontal centring but puts the child's bottom edge on the
                    // client's bottom; Top, Left and Right below likewise pin one edge and centre
                    // along the other axis.
                    case DockStyle.Bottom:
                        // 中央揃え
                        glLocation.X = (ClientSize.Width - glSize.Width) / 2;
                        if (glLocation.X * 2 + glSize.Width < ClientSize.Width) ++glSize.Width;
                        glLocation.Y = ClientSize.Height - glSize.Height;
                        break;
                    case DockStyle.Left:
                        glLocation.X = 0;
                        // 中央揃え
                        glLocation.Y = (ClientSize.Height - glSize.Height) / 2;
                        if (glLocation.Y * 2 + glSize.Height < ClientSize.Height) ++glSize.Height;
                        break;
                    case DockStyle.Right:
                        glLocation.X = ClientSize.Width - glSize.Width;
                        // 中央揃え
                        glLocation.Y = (ClientSize.Height - glSize.Height) / 2;
                        if (glLocation.Y * 2 + glSize.Height < ClientSize.Height) ++glSize.Height;
                        break;
                    case DockStyle.Top:
                        // 中央揃え
                        glLocation.X = (ClientSize.Width - glSize.Width) / 2;
                        if (glLocation.X * 2 + glSize.Width < ClientSize.Width) ++glSize.Width;
                        glLocation.Y = 0;
                        break;
                    default:
                        break;
                    }
                    GLControl.Location = glLocation;
                    GLControl.Size = glSize;
                } else {
                    // Without an aspect, a side dock spans the client along one axis and keeps the
                    // child's current thickness on the other; Fill takes the whole client and None
                    // uses the given or current bounds.
                    switch (m_glDock) {
                    case DockStyle.Fill:
                        GLControl.Location = new Point(0, 0);
                        GLControl.Size = ClientSize;
                        break;
                    case DockStyle.Bottom:
                        GLControl.Location = new Point(0, ClientSize.Height - glSize.Height);
                        GLControl.Size = new Size(ClientSize.Width, glSize.Height);
                        break;
                    case DockStyle.Left:
                        GLControl.Location = new Point(0, 0);
                        GLControl.Size = new Size(glSize.Width, ClientSize.Height);
                        break;
                    case DockStyle.None:
                        GLControl.Location = glLocation;
                        GLControl.Size = glSize;
                        break;
                    case DockStyle.Right:
                        GLControl.Location = new Point(ClientSize.Width - glSize.Width, 0);
                        GLControl.Size = new Size(glSize.Width, ClientSize.Height);
                        break;
                    case DockStyle.Top:
                        GLControl.Location = new Point(0, 0);
                        GLControl.Size = new Size(ClientSize.Width, glSize.Height);
                        break;
                    default:
                        break;
                    }
                }
                OnGLLayout(EventArgs.Empty);
            } finally {
                ResumeLayout();
            }
        }

        void GLControl_Paint(object sender, PaintEventArgs e) {
            // The child's paint is the only caller of OnGLPaint, so the sender given to GLPaint
            // handlers is always the child.
            OnGLPaint(e);
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            // Refresh invalidates the child and repaints it at once, so each repaint of the panel
            // also repaints the GL area.
            GLControl.Refresh();
        }

    }

}
