namespace UVTexIxveren.CustomControls
{
    partial class CustomBakeForm_Base
    {
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemNewScript = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemScriptRebuild = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemScriptFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemScriptDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemSaveImage = new System.Windows.Forms.ToolStripMenuItem();
            this.splitter = new System.Windows.Forms.SplitContainer();
            this.propGrid = new System.Windows.Forms.PropertyGrid();
            this.cmb = new System.Windows.Forms.ComboBox();
            this.pnlGL = new UVTexIxveren.CustomControls.GLPanel();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
            this.splitter.Panel1.SuspendLayout();
            this.splitter.Panel2.SuspendLayout();
            this.splitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFile});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(640, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // menuItemFile
            // 
            this.menuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemNewScript,
            this.menuItemScriptRebuild,
            this.menuItemScriptFileOpen,
            this.menuItemScriptDelete,
            this.menuSeparator1,
            this.menuItemSaveImage});
            this.menuItemFile.Name = "menuItemFile";
            this.menuItemFile.Size = new System.Drawing.Size(68, 20);
            this.menuItemFile.Text = "ファイル(&F)";
            // 
            // menuItemNewScript
            // 
            this.menuItemNewScript.Name = "menuItemNewScript";
            this.menuItemNewScript.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.menuItemNewScript.Size = new System.Drawing.Size(220, 22);
            this.menuItemNewScript.Text = "スクリプトを追加(&A)...";
            // 
            // menuItemScriptRebuild
            // 
            this.menuItemScriptRebuild.Name = "menuItemScriptRebuild";
            this.menuItemScriptRebuild.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.menuItemScriptRebuild.Size = new System.Drawing.Size(220, 22);
            this.menuItemScriptRebuild.Text = "スクリプトをビルド(&B)";
            // 
            // menuItemScriptFileOpen
            // 
            this.menuItemScriptFileOpen.Name = "menuItemScriptFileOpen";
            this.menuItemScriptFileOpen.Size = new System.Drawing.Size(220, 22);
            this.menuItemScriptFileOpen.Text = "スクリプトファイルを開く(&E)";
            // 
            // menuItemScriptDelete
            // 
            this.menuItemScriptDelete.Name = "menuItemScriptDelete";
            this.menuItemScriptDelete.Size = new System.Drawing.Size(220, 22);
            this.menuItemScriptDelete.Text = "スクリプトを削除(&D)";
            // 
            // menuSeparator1
            // 
            this.menuSeparator1.Name = "menuSeparator1";
            this.menuSeparator1.Size = new System.Drawing.Size(217, 6);
            // 
            // menuItemSaveImage
            // 
            this.menuItemSaveImage.Name = "menuItemSaveImage";
            this.menuItemSaveImage.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.menuItemSaveImage.Size = new System.Drawing.Size(220, 22);
            this.menuItemSaveImage.Text = "画像を保存(&S)...";
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitter.Location = new System.Drawing.Point(0, 24);
            this.splitter.Name = "splitter";
            // 
            // splitter.Panel1
            // 
            this.splitter.Panel1.Controls.Add(this.propGrid);
            this.splitter.Panel1.Controls.Add(this.cmb);
            // 
            // splitter.Panel2
            // 
            this.splitter.Panel2.Controls.Add(this.pnlGL);
            this.splitter.Size = new System.Drawing.Size(640, 416);
            this.splitter.SplitterDistance = 220;
            this.splitter.TabIndex = 1;
            this.splitter.TabStop = false;
            // 
            // propGrid
            // 
            this.propGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propGrid.Location = new System.Drawing.Point(0, 20);
            this.propGrid.Name = "propGrid";
            this.propGrid.Size = new System.Drawing.Size(220, 396);
            this.propGrid.TabIndex = 1;
            this.propGrid.ToolbarVisible = false;
            // 
            // cmb
            // 
            this.cmb.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb.FormattingEnabled = true;
            this.cmb.Location = new System.Drawing.Point(0, 0);
            this.cmb.Name = "cmb";
            this.cmb.Size = new System.Drawing.Size(220, 20);
            this.cmb.TabIndex = 0;
            // 
            // pnlGL
            // 
            this.pnlGL.BackColor = System.Drawing.Color.Black;
            this.pnlGL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGL.ForeColor = System.Drawing.Color.White;
            this.pnlGL.GLBackColor = System.Drawing.Color.White;
            this.pnlGL.GLCantFocusRender = UVTexIxveren.CustomControls.GLPanel.CantFocusRenderMode.DefaultBackground;
            this.pnlGL.GLDock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGL.GLLastFrameBuffer = true;
            this.pnlGL.Location = new System.Drawing.Point(0, 0);
            this.pnlGL.Name = "pnlGL";
            this.pnlGL.Size = new System.Drawing.Size(416, 416);
            this.pnlGL.TabIndex = 2;
            // 
            // CustomBakeForm_Base
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 440);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.MinimizeBox = false;
            this.Name = "CustomBakeForm_Base";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "カスタムベイク";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.splitter.Panel1.ResumeLayout(false);
            this.splitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
            this.splitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip;
        protected System.Windows.Forms.ToolStripMenuItem menuItemFile;
        protected System.Windows.Forms.ToolStripMenuItem menuItemNewScript;
        protected System.Windows.Forms.ToolStripMenuItem menuItemScriptRebuild;
        protected System.Windows.Forms.ToolStripMenuItem menuItemScriptFileOpen;
        protected System.Windows.Forms.ToolStripMenuItem menuItemScriptDelete;
        private System.Windows.Forms.ToolStripSeparator menuSeparator1;
        protected System.Windows.Forms.ToolStripMenuItem menuItemSaveImage;
        private System.Windows.Forms.SplitContainer splitter;
        protected System.Windows.Forms.PropertyGrid propGrid;
        protected System.Windows.Forms.ComboBox cmb;
        protected GLPanel pnlGL;
    }
}
