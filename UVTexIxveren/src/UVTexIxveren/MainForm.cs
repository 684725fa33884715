/*
 * Lays out the main window as a split view. The fixed-width left pane stacks material, conversion,
 * texture-combine and vertex-color settings above a hint label and a button. The right pane holds
 * a status strip over a black panel, where a paint panel sits on top of an OpenTK GL control. A
 * one-row bar of grid and display options is docked along the bottom. InitializeComponent suspends
 * layout on every container, sets each control's properties and parent, and resumes layout only
 * once all are in place, so no partial layout pass runs.
 */
namespace UVTexIxveren {
	/// <summary>
	/// Builds the window layout only: it creates, places and sizes the controls but attaches no
	/// event handlers. Controls that other classes need are protected; the plain layout labels and
	/// tables are private.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form {
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MainForm() {
			// Every control field stays null until this call returns, so nothing may touch the
			// controls before it.
			InitializeComponent();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					if(components != null) {
						components.Dispose();
					}
				} finally {
					// This is in a finally block so the form still releases its own window handle
					// and child controls even when disposing the component container throws.
					base.Dispose(true);
				}
			} else {
				// The finalizer path touches no managed fields, because they may already have been
				// collected.
				base.Dispose(false);
			}
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.splitter = new System.Windows.Forms.SplitContainer();
			this.panel5 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.btnPilotSwitch = new System.Windows.Forms.Button();
			this.lblHint = new System.Windows.Forms.Label();
			this.tblEdit = new System.Windows.Forms.TableLayoutPanel();
			this.tblEachMatSetting = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
			this.btnMatClr = new System.Windows.Forms.Button();
			this.chkSelMatTrans = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.cmbToMat = new System.Windows.Forms.ComboBox();
			this.btnToMatClr = new System.Windows.Forms.Button();
			this.txtPadding = new System.Windows.Forms.TextBox();
			this.lblPadding = new System.Windows.Forms.Label();
			this.txtMovV = new System.Windows.Forms.TextBox();
			this.txtMovU = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.lblMov = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txtSclV = new System.Windows.Forms.TextBox();
			this.lblScl = new System.Windows.Forms.Label();
			this.txtSclU = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.cmbSelMat = new System.Windows.Forms.ComboBox();
			this.tblBakeVColor = new System.Windows.Forms.TableLayoutPanel();
			this.txtBakeVColorH = new System.Windows.Forms.TextBox();
			this.lblBakeVColorBorder = new System.Windows.Forms.Label();
			this.txtBakeVColorW = new System.Windows.Forms.TextBox();
			this.txtBakeVColorClear = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.txtBakeVColorBorder = new System.Windows.Forms.TextBox();
			this.btnBakeVColor = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.lblBakeVColorSize = new System.Windows.Forms.Label();
			this.lblBakeVColorClear = new System.Windows.Forms.Label();
			this.lblBakeVColor = new System.Windows.Forms.Label();
			this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
			this.lblCurObjName = new System.Windows.Forms.Label();
			this.btnTrans = new System.Windows.Forms.Button();
			this.tblObjectTrans = new System.Windows.Forms.TableLayoutPanel();
			this.chkRecursive = new System.Windows.Forms.CheckBox();
			this.chkClone = new System.Windows.Forms.CheckBox();
			this.tblCmbTex = new System.Windows.Forms.TableLayoutPanel();
			this.txtCmbBumpClearColor = new System.Windows.Forms.TextBox();
			this.txtCmbAlphaClearColor = new System.Windows.Forms.TextBox();
			this.chkCmbTexClear = new System.Windows.Forms.CheckBox();
			this.chkCmbTex = new System.Windows.Forms.CheckBox();
			this.chkCmbAlpha = new System.Windows.Forms.CheckBox();
			this.chkCmbBump = new System.Windows.Forms.CheckBox();
			this.chkCmbAlphaClear = new System.Windows.Forms.CheckBox();
			this.chkCmbBumpClear = new System.Windows.Forms.CheckBox();
			this.txtCmbTexClearColor = new System.Windows.Forms.TextBox();
			this.lblCmbTex = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblObjectTrans = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlPaintOuter = new OpenTK.GLControl();
			this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
			this.label5 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.chkDisplayTransparent = new System.Windows.Forms.CheckBox();
			this.cmbResolution = new System.Windows.Forms.ComboBox();
			this.chkDisplayGrid = new System.Windows.Forms.CheckBox();
			this.chkDisplayFill = new System.Windows.Forms.CheckBox();
			this.rdbDisplayVColorPreview = new System.Windows.Forms.RadioButton();
			this.chkDisplayBorder = new System.Windows.Forms.CheckBox();
			this.rdbDisplayNormal = new System.Windows.Forms.RadioButton();
			this.chkDisplayPoly = new System.Windows.Forms.CheckBox();
			this.pnlPaint = new UVTexIxveren.PaintPanel();
			this.statusStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
			this.splitter.Panel1.SuspendLayout();
			this.splitter.Panel2.SuspendLayout();
			this.splitter.SuspendLayout();
			this.panel5.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tblEdit.SuspendLayout();
			this.tblEachMatSetting.SuspendLayout();
			this.tableLayoutPanel13.SuspendLayout();
			this.tblBakeVColor.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel12.SuspendLayout();
			this.tblObjectTrans.SuspendLayout();
			this.tblCmbTex.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tableLayoutPanel6.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip
			// 
			this.statusStrip.Dock = System.Windows.Forms.DockStyle.Top;
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
			this.statusStrip.Location = new System.Drawing.Point(0, 0);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(540, 22);
			this.statusStrip.SizingGrip = false;
			this.statusStrip.TabIndex = 99;
			this.statusStrip.Text = "statusStrip";
			// 
			// lblStatus
			// 
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(525, 17);
			this.lblStatus.Spring = true;
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// splitter
			// 
			this.splitter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitter.Location = new System.Drawing.Point(0, 0);
			this.splitter.Name = "splitter";
			// 
			// splitter.Panel1
			// 
			this.splitter.Panel1.Controls.Add(this.panel5);
			// 
			// splitter.Panel2
			// 
			this.splitter.Panel2.Controls.Add(this.panel1);
			this.splitter.Panel2.Controls.Add(this.statusStrip);
			this.splitter.Size = new System.Drawing.Size(718, 556);
			this.splitter.SplitterDistance = 174;
			this.splitter.TabIndex = 99;
			this.splitter.TabStop = false;
			// 
			// panel5
			// 
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel5.Controls.Add(this.tableLayoutPanel1);
			this.panel5.Controls.Add(this.tblEdit);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Margin = new System.Windows.Forms.Padding(0);
			this.panel5.Name = "panel5";
			this.panel5.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.panel5.Size = new System.Drawing.Size(174, 556);
			this.panel5.TabIndex = 3;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.btnPilotSwitch, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblHint, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 379);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(167, 170);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// btnPilotSwitch
			// 
			this.btnPilotSwitch.AutoSize = true;
			this.btnPilotSwitch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnPilotSwitch.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnPilotSwitch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPilotSwitch.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnPilotSwitch.Location = new System.Drawing.Point(0, 150);
			this.btnPilotSwitch.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
			this.btnPilotSwitch.MinimumSize = new System.Drawing.Size(1, 0);
			this.btnPilotSwitch.Name = "btnPilotSwitch";
			this.btnPilotSwitch.Size = new System.Drawing.Size(164, 20);
			this.btnPilotSwitch.TabIndex = 103;
			this.btnPilotSwitch.TabStop = false;
			this.btnPilotSwitch.Text = "UVTexIxveren情報を作成";
			this.btnPilotSwitch.UseVisualStyleBackColor = true;
			// 
			// lblHint
			// 
			this.lblHint.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.tableLayoutPanel1.SetColumnSpan(this.lblHint, 2);
			this.lblHint.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblHint.Location = new System.Drawing.Point(0, 3);
			this.lblHint.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
			this.lblHint.Name = "lblHint";
			this.lblHint.Padding = new System.Windows.Forms.Padding(1, 3, 1, 0);
			this.lblHint.Size = new System.Drawing.Size(164, 144);
			this.lblHint.TabIndex = 102;
			this.lblHint.Text = "【注意！】UVTexIxveren情報だけ更新してもメタセコ本体は編集を認識しないので別名保存から上書きしてください！";
			// 
			// tblEdit
			// 
			this.tblEdit.AutoSize = true;
			this.tblEdit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tblEdit.ColumnCount = 2;
			this.tblEdit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblEdit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblEdit.Controls.Add(this.tblEachMatSetting, 0, 1);
			this.tblEdit.Controls.Add(this.cmbSelMat, 1, 0);
			this.tblEdit.Controls.Add(this.tblBakeVColor, 0, 8);
			this.tblEdit.Controls.Add(this.lblBakeVColor, 0, 7);
			this.tblEdit.Controls.Add(this.tableLayoutPanel12, 0, 6);
			this.tblEdit.Controls.Add(this.tblObjectTrans, 0, 3);
			this.tblEdit.Controls.Add(this.tblCmbTex, 0, 5);
			this.tblEdit.Controls.Add(this.lblCmbTex, 0, 4);
			this.tblEdit.Controls.Add(this.label4, 0, 0);
			this.tblEdit.Controls.Add(this.lblObjectTrans, 0, 2);
			this.tblEdit.Dock = System.Windows.Forms.DockStyle.Top;
			this.tblEdit.Location = new System.Drawing.Point(3, 3);
			this.tblEdit.Margin = new System.Windows.Forms.Padding(0);
			this.tblEdit.Name = "tblEdit";
			this.tblEdit.RowCount = 9;
			this.tblEdit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblEdit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblEdit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblEdit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblEdit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblEdit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblEdit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblEdit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblEdit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblEdit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tblEdit.Size = new System.Drawing.Size(167, 376);
			this.tblEdit.TabIndex = 100;
			// 
			// tblEachMatSetting
			// 
			this.tblEachMatSetting.AutoSize = true;
			this.tblEachMatSetting.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tblEachMatSetting.ColumnCount = 5;
			this.tblEdit.SetColumnSpan(this.tblEachMatSetting, 2);
			this.tblEachMatSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblEachMatSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblEachMatSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblEachMatSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblEachMatSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblEachMatSetting.Controls.Add(this.tableLayoutPanel13, 0, 0);
			this.tblEachMatSetting.Controls.Add(this.label15, 0, 1);
			this.tblEachMatSetting.Controls.Add(this.cmbToMat, 1, 2);
			this.tblEachMatSetting.Controls.Add(this.btnToMatClr, 0, 2);
			this.tblEachMatSetting.Controls.Add(this.txtPadding, 2, 5);
			this.tblEachMatSetting.Controls.Add(this.lblPadding, 0, 5);
			this.tblEachMatSetting.Controls.Add(this.txtMovV, 4, 4);
			this.tblEachMatSetting.Controls.Add(this.txtMovU, 2, 4);
			this.tblEachMatSetting.Controls.Add(this.label12, 1, 4);
			this.tblEachMatSetting.Controls.Add(this.lblMov, 0, 4);
			this.tblEachMatSetting.Controls.Add(this.label9, 3, 3);
			this.tblEachMatSetting.Controls.Add(this.txtSclV, 4, 3);
			this.tblEachMatSetting.Controls.Add(this.lblScl, 0, 3);
			this.tblEachMatSetting.Controls.Add(this.txtSclU, 2, 3);
			this.tblEachMatSetting.Controls.Add(this.label6, 1, 3);
			this.tblEachMatSetting.Controls.Add(this.label13, 3, 4);
			this.tblEachMatSetting.Dock = System.Windows.Forms.DockStyle.Right;
			this.tblEachMatSetting.Location = new System.Drawing.Point(4, 22);
			this.tblEachMatSetting.Margin = new System.Windows.Forms.Padding(0, 2, 3, 3);
			this.tblEachMatSetting.Name = "tblEachMatSetting";
			this.tblEachMatSetting.RowCount = 6;
			this.tblEachMatSetting.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblEachMatSetting.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblEachMatSetting.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblEachMatSetting.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblEachMatSetting.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblEachMatSetting.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblEachMatSetting.Size = new System.Drawing.Size(168, 120);
			this.tblEachMatSetting.TabIndex = 0;
			// 
			// tableLayoutPanel13
			// 
			this.tableLayoutPanel13.AutoSize = true;
			this.tableLayoutPanel13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel13.ColumnCount = 2;
			this.tblEachMatSetting.SetColumnSpan(this.tableLayoutPanel13, 5);
			this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel13.Controls.Add(this.btnMatClr, 1, 0);
			this.tableLayoutPanel13.Controls.Add(this.chkSelMatTrans, 0, 0);
			this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel13.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel13.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel13.Name = "tableLayoutPanel13";
			this.tableLayoutPanel13.RowCount = 1;
			this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel13.Size = new System.Drawing.Size(168, 20);
			this.tableLayoutPanel13.TabIndex = 2;
			// 
			// btnMatClr
			// 
			this.btnMatClr.AutoSize = true;
			this.btnMatClr.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnMatClr.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnMatClr.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnMatClr.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnMatClr.Location = new System.Drawing.Point(127, 0);
			this.btnMatClr.Margin = new System.Windows.Forms.Padding(0);
			this.btnMatClr.Name = "btnMatClr";
			this.btnMatClr.Size = new System.Drawing.Size(41, 20);
			this.btnMatClr.TabIndex = 101;
			this.btnMatClr.Text = "クリア";
			this.btnMatClr.UseVisualStyleBackColor = true;
			// 
			// chkSelMatTrans
			// 
			this.chkSelMatTrans.AutoSize = true;
			this.chkSelMatTrans.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkSelMatTrans.Location = new System.Drawing.Point(0, 0);
			this.chkSelMatTrans.Margin = new System.Windows.Forms.Padding(0);
			this.chkSelMatTrans.Name = "chkSelMatTrans";
			this.chkSelMatTrans.Size = new System.Drawing.Size(119, 20);
			this.chkSelMatTrans.TabIndex = 2;
			this.chkSelMatTrans.Text = "このマテリアルを変換";
			this.chkSelMatTrans.ThreeState = true;
			this.chkSelMatTrans.UseVisualStyleBackColor = true;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.tblEachMatSetting.SetColumnSpan(this.label15, 5);
			this.label15.Location = new System.Drawing.Point(3, 21);
			this.label15.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
			this.label15.Name = "label15";
			this.label15.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			this.label15.Size = new System.Drawing.Size(119, 16);
			this.label15.TabIndex = 100;
			this.label15.Text = "変換時のマテリアル変更";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbToMat
			// 
			this.tblEachMatSetting.SetColumnSpan(this.cmbToMat, 4);
			this.cmbToMat.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmbToMat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbToMat.FormattingEnabled = true;
			this.cmbToMat.Location = new System.Drawing.Point(44, 40);
			this.cmbToMat.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.cmbToMat.MaxDropDownItems = 16;
			this.cmbToMat.Name = "cmbToMat";
			this.cmbToMat.Size = new System.Drawing.Size(124, 20);
			this.cmbToMat.TabIndex = 4;
			// 
			// btnToMatClr
			// 
			this.btnToMatClr.AutoSize = true;
			this.btnToMatClr.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnToMatClr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnToMatClr.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnToMatClr.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnToMatClr.Location = new System.Drawing.Point(0, 40);
			this.btnToMatClr.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.btnToMatClr.Name = "btnToMatClr";
			this.btnToMatClr.Size = new System.Drawing.Size(41, 20);
			this.btnToMatClr.TabIndex = 3;
			this.btnToMatClr.Text = "クリア";
			this.btnToMatClr.UseVisualStyleBackColor = true;
			// 
			// txtPadding
			// 
			this.tblEachMatSetting.SetColumnSpan(this.txtPadding, 3);
			this.txtPadding.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtPadding.Location = new System.Drawing.Point(62, 101);
			this.txtPadding.Margin = new System.Windows.Forms.Padding(0);
			this.txtPadding.Name = "txtPadding";
			this.txtPadding.Size = new System.Drawing.Size(106, 19);
			this.txtPadding.TabIndex = 100;
			this.txtPadding.TabStop = false;
			this.txtPadding.Tag = "0.00000";
			// 
			// lblPadding
			// 
			this.lblPadding.AutoSize = true;
			this.tblEachMatSetting.SetColumnSpan(this.lblPadding, 2);
			this.lblPadding.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPadding.Location = new System.Drawing.Point(3, 101);
			this.lblPadding.Name = "lblPadding";
			this.lblPadding.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.lblPadding.Size = new System.Drawing.Size(56, 19);
			this.lblPadding.TabIndex = 100;
			this.lblPadding.Text = "パディング";
			this.lblPadding.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMovV
			// 
			this.txtMovV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtMovV.Location = new System.Drawing.Point(124, 82);
			this.txtMovV.Margin = new System.Windows.Forms.Padding(0);
			this.txtMovV.Name = "txtMovV";
			this.txtMovV.Size = new System.Drawing.Size(44, 19);
			this.txtMovV.TabIndex = 107;
			this.txtMovV.TabStop = false;
			this.txtMovV.Tag = "0.0000";
			// 
			// txtMovU
			// 
			this.txtMovU.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtMovU.Location = new System.Drawing.Point(62, 82);
			this.txtMovU.Margin = new System.Windows.Forms.Padding(0);
			this.txtMovU.Name = "txtMovU";
			this.txtMovU.Size = new System.Drawing.Size(44, 19);
			this.txtMovU.TabIndex = 106;
			this.txtMovU.TabStop = false;
			this.txtMovU.Tag = "0.0000";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label12.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label12.Location = new System.Drawing.Point(47, 82);
			this.label12.Name = "label12";
			this.label12.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			this.label12.Size = new System.Drawing.Size(12, 19);
			this.label12.TabIndex = 102;
			this.label12.Text = "U";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblMov
			// 
			this.lblMov.AutoSize = true;
			this.lblMov.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMov.Location = new System.Drawing.Point(3, 82);
			this.lblMov.Name = "lblMov";
			this.lblMov.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.lblMov.Size = new System.Drawing.Size(38, 19);
			this.lblMov.TabIndex = 104;
			this.lblMov.Text = "移動";
			this.lblMov.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label9.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label9.Location = new System.Drawing.Point(109, 63);
			this.label9.Name = "label9";
			this.label9.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			this.label9.Size = new System.Drawing.Size(12, 19);
			this.label9.TabIndex = 103;
			this.label9.Text = "V";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtSclV
			// 
			this.txtSclV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtSclV.Location = new System.Drawing.Point(124, 63);
			this.txtSclV.Margin = new System.Windows.Forms.Padding(0);
			this.txtSclV.Name = "txtSclV";
			this.txtSclV.Size = new System.Drawing.Size(44, 19);
			this.txtSclV.TabIndex = 100;
			this.txtSclV.TabStop = false;
			this.txtSclV.Tag = "0.0000";
			// 
			// lblScl
			// 
			this.lblScl.AutoSize = true;
			this.lblScl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblScl.Location = new System.Drawing.Point(3, 63);
			this.lblScl.Name = "lblScl";
			this.lblScl.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.lblScl.Size = new System.Drawing.Size(38, 19);
			this.lblScl.TabIndex = 100;
			this.lblScl.Text = "ｽｹｰﾙ";
			this.lblScl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSclU
			// 
			this.txtSclU.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtSclU.Location = new System.Drawing.Point(62, 63);
			this.txtSclU.Margin = new System.Windows.Forms.Padding(0);
			this.txtSclU.Name = "txtSclU";
			this.txtSclU.Size = new System.Drawing.Size(44, 19);
			this.txtSclU.TabIndex = 102;
			this.txtSclU.TabStop = false;
			this.txtSclU.Tag = "0.0000";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label6.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label6.Location = new System.Drawing.Point(47, 63);
			this.label6.Name = "label6";
			this.label6.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			this.label6.Size = new System.Drawing.Size(12, 19);
			this.label6.TabIndex = 101;
			this.label6.Text = "U";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label13.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label13.Location = new System.Drawing.Point(109, 82);
			this.label13.Name = "label13";
			this.label13.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			this.label13.Size = new System.Drawing.Size(12, 19);
			this.label13.TabIndex = 105;
			this.label13.Text = "V";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbSelMat
			// 
			this.cmbSelMat.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmbSelMat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSelMat.FormattingEnabled = true;
			this.cmbSelMat.Location = new System.Drawing.Point(40, 0);
			this.cmbSelMat.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.cmbSelMat.MaxDropDownItems = 16;
			this.cmbSelMat.Name = "cmbSelMat";
			this.cmbSelMat.Size = new System.Drawing.Size(132, 20);
			this.cmbSelMat.TabIndex = 101;
			// 
			// tblBakeVColor
			// 
			this.tblBakeVColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tblBakeVColor.ColumnCount = 5;
			this.tblEdit.SetColumnSpan(this.tblBakeVColor, 2);
			this.tblBakeVColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblBakeVColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblBakeVColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblBakeVColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblBakeVColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblBakeVColor.Controls.Add(this.txtBakeVColorH, 4, 0);
			this.tblBakeVColor.Controls.Add(this.lblBakeVColorBorder, 0, 2);
			this.tblBakeVColor.Controls.Add(this.txtBakeVColorW, 2, 0);
			this.tblBakeVColor.Controls.Add(this.txtBakeVColorClear, 1, 1);
			this.tblBakeVColor.Controls.Add(this.label7, 3, 0);
			this.tblBakeVColor.Controls.Add(this.tableLayoutPanel2, 1, 2);
			this.tblBakeVColor.Controls.Add(this.label8, 1, 0);
			this.tblBakeVColor.Controls.Add(this.lblBakeVColorSize, 0, 0);
			this.tblBakeVColor.Controls.Add(this.lblBakeVColorClear, 0, 1);
			this.tblBakeVColor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblBakeVColor.Location = new System.Drawing.Point(6, 315);
			this.tblBakeVColor.Margin = new System.Windows.Forms.Padding(6, 0, 3, 3);
			this.tblBakeVColor.Name = "tblBakeVColor";
			this.tblBakeVColor.RowCount = 3;
			this.tblBakeVColor.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblBakeVColor.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblBakeVColor.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblBakeVColor.Size = new System.Drawing.Size(166, 58);
			this.tblBakeVColor.TabIndex = 105;
			// 
			// txtBakeVColorH
			// 
			this.txtBakeVColorH.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtBakeVColorH.Location = new System.Drawing.Point(122, 0);
			this.txtBakeVColorH.Margin = new System.Windows.Forms.Padding(0);
			this.txtBakeVColorH.Name = "txtBakeVColorH";
			this.txtBakeVColorH.Size = new System.Drawing.Size(44, 19);
			this.txtBakeVColorH.TabIndex = 99;
			this.txtBakeVColorH.TabStop = false;
			this.txtBakeVColorH.Tag = "";
			// 
			// lblBakeVColorBorder
			// 
			this.lblBakeVColorBorder.AutoSize = true;
			this.lblBakeVColorBorder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblBakeVColorBorder.Location = new System.Drawing.Point(3, 38);
			this.lblBakeVColorBorder.Name = "lblBakeVColorBorder";
			this.lblBakeVColorBorder.Size = new System.Drawing.Size(36, 21);
			this.lblBakeVColorBorder.TabIndex = 108;
			this.lblBakeVColorBorder.Text = "輪郭";
			this.lblBakeVColorBorder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtBakeVColorW
			// 
			this.txtBakeVColorW.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtBakeVColorW.Location = new System.Drawing.Point(61, 0);
			this.txtBakeVColorW.Margin = new System.Windows.Forms.Padding(0);
			this.txtBakeVColorW.Name = "txtBakeVColorW";
			this.txtBakeVColorW.Size = new System.Drawing.Size(43, 19);
			this.txtBakeVColorW.TabIndex = 99;
			this.txtBakeVColorW.TabStop = false;
			this.txtBakeVColorW.Tag = "";
			// 
			// txtBakeVColorClear
			// 
			this.tblBakeVColor.SetColumnSpan(this.txtBakeVColorClear, 4);
			this.txtBakeVColorClear.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtBakeVColorClear.Location = new System.Drawing.Point(42, 19);
			this.txtBakeVColorClear.Margin = new System.Windows.Forms.Padding(0);
			this.txtBakeVColorClear.Name = "txtBakeVColorClear";
			this.txtBakeVColorClear.Size = new System.Drawing.Size(124, 19);
			this.txtBakeVColorClear.TabIndex = 104;
			this.txtBakeVColorClear.Tag = "X8";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label7.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label7.Location = new System.Drawing.Point(107, 0);
			this.label7.Name = "label7";
			this.label7.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			this.label7.Size = new System.Drawing.Size(12, 19);
			this.label7.TabIndex = 99;
			this.label7.Text = "H";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tblBakeVColor.SetColumnSpan(this.tableLayoutPanel2, 4);
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.Controls.Add(this.txtBakeVColorBorder, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.btnBakeVColor, 1, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(42, 38);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.Size = new System.Drawing.Size(124, 21);
			this.tableLayoutPanel2.TabIndex = 106;
			// 
			// txtBakeVColorBorder
			// 
			this.txtBakeVColorBorder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtBakeVColorBorder.Location = new System.Drawing.Point(0, 0);
			this.txtBakeVColorBorder.Margin = new System.Windows.Forms.Padding(0);
			this.txtBakeVColorBorder.Name = "txtBakeVColorBorder";
			this.txtBakeVColorBorder.Size = new System.Drawing.Size(87, 19);
			this.txtBakeVColorBorder.TabIndex = 105;
			this.txtBakeVColorBorder.Tag = "0.000000";
			// 
			// btnBakeVColor
			// 
			this.btnBakeVColor.AutoSize = true;
			this.btnBakeVColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnBakeVColor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnBakeVColor.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnBakeVColor.Location = new System.Drawing.Point(87, 0);
			this.btnBakeVColor.Margin = new System.Windows.Forms.Padding(0);
			this.btnBakeVColor.Name = "btnBakeVColor";
			this.btnBakeVColor.Size = new System.Drawing.Size(37, 21);
			this.btnBakeVColor.TabIndex = 104;
			this.btnBakeVColor.Text = "保存";
			this.btnBakeVColor.UseVisualStyleBackColor = true;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label8.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label8.Location = new System.Drawing.Point(45, 0);
			this.label8.Name = "label8";
			this.label8.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			this.label8.Size = new System.Drawing.Size(13, 19);
			this.label8.TabIndex = 99;
			this.label8.Text = "W";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBakeVColorSize
			// 
			this.lblBakeVColorSize.AutoSize = true;
			this.lblBakeVColorSize.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblBakeVColorSize.Location = new System.Drawing.Point(3, 0);
			this.lblBakeVColorSize.Name = "lblBakeVColorSize";
			this.lblBakeVColorSize.Size = new System.Drawing.Size(36, 19);
			this.lblBakeVColorSize.TabIndex = 0;
			this.lblBakeVColorSize.Text = "px";
			this.lblBakeVColorSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBakeVColorClear
			// 
			this.lblBakeVColorClear.AutoSize = true;
			this.lblBakeVColorClear.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblBakeVColorClear.Location = new System.Drawing.Point(3, 19);
			this.lblBakeVColorClear.Name = "lblBakeVColorClear";
			this.lblBakeVColorClear.Size = new System.Drawing.Size(36, 19);
			this.lblBakeVColorClear.TabIndex = 1;
			this.lblBakeVColorClear.Text = "ｸﾘｱ色";
			this.lblBakeVColorClear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBakeVColor
			// 
			this.lblBakeVColor.AutoSize = true;
			this.lblBakeVColor.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.tblEdit.SetColumnSpan(this.lblBakeVColor, 2);
			this.lblBakeVColor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblBakeVColor.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblBakeVColor.Location = new System.Drawing.Point(0, 303);
			this.lblBakeVColor.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
			this.lblBakeVColor.Name = "lblBakeVColor";
			this.lblBakeVColor.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.lblBakeVColor.Size = new System.Drawing.Size(172, 12);
			this.lblBakeVColor.TabIndex = 104;
			this.lblBakeVColor.Text = "頂点色画像生成ツール";
			this.lblBakeVColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tableLayoutPanel12
			// 
			this.tableLayoutPanel12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel12.ColumnCount = 2;
			this.tblEdit.SetColumnSpan(this.tableLayoutPanel12, 2);
			this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel12.Controls.Add(this.lblCurObjName, 0, 0);
			this.tableLayoutPanel12.Controls.Add(this.btnTrans, 1, 0);
			this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel12.Location = new System.Drawing.Point(3, 276);
			this.tableLayoutPanel12.Name = "tableLayoutPanel12";
			this.tableLayoutPanel12.RowCount = 1;
			this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel12.Size = new System.Drawing.Size(169, 21);
			this.tableLayoutPanel12.TabIndex = 100;
			// 
			// lblCurObjName
			// 
			this.lblCurObjName.AutoEllipsis = true;
			this.lblCurObjName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCurObjName.Location = new System.Drawing.Point(0, 0);
			this.lblCurObjName.Margin = new System.Windows.Forms.Padding(0);
			this.lblCurObjName.Name = "lblCurObjName";
			this.lblCurObjName.Size = new System.Drawing.Size(126, 21);
			this.lblCurObjName.TabIndex = 101;
			this.lblCurObjName.Text = "label3";
			this.lblCurObjName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnTrans
			// 
			this.btnTrans.AutoSize = true;
			this.btnTrans.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnTrans.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnTrans.Location = new System.Drawing.Point(126, 0);
			this.btnTrans.Margin = new System.Windows.Forms.Padding(0);
			this.btnTrans.Name = "btnTrans";
			this.btnTrans.Size = new System.Drawing.Size(43, 21);
			this.btnTrans.TabIndex = 99;
			this.btnTrans.TabStop = false;
			this.btnTrans.Text = "変換";
			this.btnTrans.UseVisualStyleBackColor = true;
			// 
			// tblObjectTrans
			// 
			this.tblObjectTrans.AutoSize = true;
			this.tblObjectTrans.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tblObjectTrans.ColumnCount = 1;
			this.tblEdit.SetColumnSpan(this.tblObjectTrans, 2);
			this.tblObjectTrans.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblObjectTrans.Controls.Add(this.chkRecursive, 0, 1);
			this.tblObjectTrans.Controls.Add(this.chkClone, 0, 0);
			this.tblObjectTrans.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblObjectTrans.Location = new System.Drawing.Point(6, 160);
			this.tblObjectTrans.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.tblObjectTrans.Name = "tblObjectTrans";
			this.tblObjectTrans.RowCount = 2;
			this.tblObjectTrans.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblObjectTrans.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblObjectTrans.Size = new System.Drawing.Size(169, 38);
			this.tblObjectTrans.TabIndex = 0;
			// 
			// chkRecursive
			// 
			this.chkRecursive.AutoSize = true;
			this.chkRecursive.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkRecursive.Location = new System.Drawing.Point(3, 19);
			this.chkRecursive.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.chkRecursive.MinimumSize = new System.Drawing.Size(1, 0);
			this.chkRecursive.Name = "chkRecursive";
			this.chkRecursive.Size = new System.Drawing.Size(163, 16);
			this.chkRecursive.TabIndex = 99;
			this.chkRecursive.TabStop = false;
			this.chkRecursive.Tag = "";
			this.chkRecursive.Text = "子階層も処理";
			this.chkRecursive.UseVisualStyleBackColor = true;
			// 
			// chkClone
			// 
			this.chkClone.AutoSize = true;
			this.chkClone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkClone.Location = new System.Drawing.Point(3, 0);
			this.chkClone.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.chkClone.Name = "chkClone";
			this.chkClone.Size = new System.Drawing.Size(163, 16);
			this.chkClone.TabIndex = 99;
			this.chkClone.Tag = "";
			this.chkClone.Text = "ｵﾌﾞｼﾞｪｸﾄを複製";
			this.chkClone.UseVisualStyleBackColor = true;
			// 
			// tblCmbTex
			// 
			this.tblCmbTex.AutoSize = true;
			this.tblCmbTex.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tblCmbTex.ColumnCount = 3;
			this.tblEdit.SetColumnSpan(this.tblCmbTex, 2);
			this.tblCmbTex.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblCmbTex.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblCmbTex.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblCmbTex.Controls.Add(this.txtCmbBumpClearColor, 2, 2);
			this.tblCmbTex.Controls.Add(this.txtCmbAlphaClearColor, 2, 1);
			this.tblCmbTex.Controls.Add(this.chkCmbTexClear, 1, 0);
			this.tblCmbTex.Controls.Add(this.chkCmbTex, 0, 0);
			this.tblCmbTex.Controls.Add(this.chkCmbAlpha, 0, 1);
			this.tblCmbTex.Controls.Add(this.chkCmbBump, 0, 2);
			this.tblCmbTex.Controls.Add(this.chkCmbAlphaClear, 1, 1);
			this.tblCmbTex.Controls.Add(this.chkCmbBumpClear, 1, 2);
			this.tblCmbTex.Controls.Add(this.txtCmbTexClearColor, 2, 0);
			this.tblCmbTex.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblCmbTex.Location = new System.Drawing.Point(6, 213);
			this.tblCmbTex.Margin = new System.Windows.Forms.Padding(6, 0, 3, 3);
			this.tblCmbTex.Name = "tblCmbTex";
			this.tblCmbTex.RowCount = 3;
			this.tblCmbTex.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblCmbTex.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblCmbTex.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblCmbTex.Size = new System.Drawing.Size(166, 57);
			this.tblCmbTex.TabIndex = 0;
			// 
			// txtCmbBumpClearColor
			// 
			this.txtCmbBumpClearColor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtCmbBumpClearColor.Location = new System.Drawing.Point(103, 38);
			this.txtCmbBumpClearColor.Margin = new System.Windows.Forms.Padding(0);
			this.txtCmbBumpClearColor.Name = "txtCmbBumpClearColor";
			this.txtCmbBumpClearColor.Size = new System.Drawing.Size(63, 19);
			this.txtCmbBumpClearColor.TabIndex = 11;
			this.txtCmbBumpClearColor.Tag = "X8";
			// 
			// txtCmbAlphaClearColor
			// 
			this.txtCmbAlphaClearColor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtCmbAlphaClearColor.Location = new System.Drawing.Point(103, 19);
			this.txtCmbAlphaClearColor.Margin = new System.Windows.Forms.Padding(0);
			this.txtCmbAlphaClearColor.Name = "txtCmbAlphaClearColor";
			this.txtCmbAlphaClearColor.Size = new System.Drawing.Size(63, 19);
			this.txtCmbAlphaClearColor.TabIndex = 10;
			this.txtCmbAlphaClearColor.Tag = "X8";
			// 
			// chkCmbTexClear
			// 
			this.chkCmbTexClear.AutoSize = true;
			this.chkCmbTexClear.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkCmbTexClear.Location = new System.Drawing.Point(57, 0);
			this.chkCmbTexClear.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkCmbTexClear.Name = "chkCmbTexClear";
			this.chkCmbTexClear.Size = new System.Drawing.Size(43, 19);
			this.chkCmbTexClear.TabIndex = 6;
			this.chkCmbTexClear.Text = "ｸﾘｱ";
			this.chkCmbTexClear.UseVisualStyleBackColor = true;
			// 
			// chkCmbTex
			// 
			this.chkCmbTex.AutoSize = true;
			this.chkCmbTex.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkCmbTex.Location = new System.Drawing.Point(3, 0);
			this.chkCmbTex.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkCmbTex.Name = "chkCmbTex";
			this.chkCmbTex.Size = new System.Drawing.Size(48, 19);
			this.chkCmbTex.TabIndex = 3;
			this.chkCmbTex.Text = "模様";
			this.chkCmbTex.UseVisualStyleBackColor = true;
			// 
			// chkCmbAlpha
			// 
			this.chkCmbAlpha.AutoSize = true;
			this.chkCmbAlpha.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkCmbAlpha.Location = new System.Drawing.Point(3, 19);
			this.chkCmbAlpha.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkCmbAlpha.Name = "chkCmbAlpha";
			this.chkCmbAlpha.Size = new System.Drawing.Size(48, 19);
			this.chkCmbAlpha.TabIndex = 4;
			this.chkCmbAlpha.Text = "透明";
			this.chkCmbAlpha.UseVisualStyleBackColor = true;
			// 
			// chkCmbBump
			// 
			this.chkCmbBump.AutoSize = true;
			this.chkCmbBump.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkCmbBump.Location = new System.Drawing.Point(3, 38);
			this.chkCmbBump.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkCmbBump.Name = "chkCmbBump";
			this.chkCmbBump.Size = new System.Drawing.Size(48, 19);
			this.chkCmbBump.TabIndex = 5;
			this.chkCmbBump.Text = "凸凹";
			this.chkCmbBump.UseVisualStyleBackColor = true;
			// 
			// chkCmbAlphaClear
			// 
			this.chkCmbAlphaClear.AutoSize = true;
			this.chkCmbAlphaClear.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkCmbAlphaClear.Location = new System.Drawing.Point(57, 19);
			this.chkCmbAlphaClear.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkCmbAlphaClear.Name = "chkCmbAlphaClear";
			this.chkCmbAlphaClear.Size = new System.Drawing.Size(43, 19);
			this.chkCmbAlphaClear.TabIndex = 7;
			this.chkCmbAlphaClear.Text = "ｸﾘｱ";
			this.chkCmbAlphaClear.UseVisualStyleBackColor = true;
			// 
			// chkCmbBumpClear
			// 
			this.chkCmbBumpClear.AutoSize = true;
			this.chkCmbBumpClear.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkCmbBumpClear.Location = new System.Drawing.Point(57, 38);
			this.chkCmbBumpClear.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.chkCmbBumpClear.Name = "chkCmbBumpClear";
			this.chkCmbBumpClear.Size = new System.Drawing.Size(43, 19);
			this.chkCmbBumpClear.TabIndex = 8;
			this.chkCmbBumpClear.Text = "ｸﾘｱ";
			this.chkCmbBumpClear.UseVisualStyleBackColor = true;
			// 
			// txtCmbTexClearColor
			// 
			this.txtCmbTexClearColor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtCmbTexClearColor.Location = new System.Drawing.Point(103, 0);
			this.txtCmbTexClearColor.Margin = new System.Windows.Forms.Padding(0);
			this.txtCmbTexClearColor.Name = "txtCmbTexClearColor";
			this.txtCmbTexClearColor.Size = new System.Drawing.Size(63, 19);
			this.txtCmbTexClearColor.TabIndex = 9;
			this.txtCmbTexClearColor.Tag = "X8";
			// 
			// lblCmbTex
			// 
			this.lblCmbTex.AutoSize = true;
			this.lblCmbTex.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.tblEdit.SetColumnSpan(this.lblCmbTex, 2);
			this.lblCmbTex.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCmbTex.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblCmbTex.Location = new System.Drawing.Point(3, 201);
			this.lblCmbTex.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lblCmbTex.Name = "lblCmbTex";
			this.lblCmbTex.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.lblCmbTex.Size = new System.Drawing.Size(169, 12);
			this.lblCmbTex.TabIndex = 100;
			this.lblCmbTex.Text = "テクスチャ画像の統合";
			this.lblCmbTex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label4.Location = new System.Drawing.Point(0, 0);
			this.label4.Margin = new System.Windows.Forms.Padding(0);
			this.label4.Name = "label4";
			this.label4.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.label4.Size = new System.Drawing.Size(40, 20);
			this.label4.TabIndex = 99;
			this.label4.Text = "ﾏﾃﾘｱﾙ";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblObjectTrans
			// 
			this.lblObjectTrans.AutoSize = true;
			this.lblObjectTrans.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.tblEdit.SetColumnSpan(this.lblObjectTrans, 2);
			this.lblObjectTrans.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblObjectTrans.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblObjectTrans.Location = new System.Drawing.Point(3, 148);
			this.lblObjectTrans.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lblObjectTrans.Name = "lblObjectTrans";
			this.lblObjectTrans.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.lblObjectTrans.Size = new System.Drawing.Size(169, 12);
			this.lblObjectTrans.TabIndex = 99;
			this.lblObjectTrans.Text = "カレントオブジェクト変換";
			this.lblObjectTrans.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Black;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.pnlPaint);
			this.panel1.Controls.Add(this.pnlPaintOuter);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 22);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(540, 534);
			this.panel1.TabIndex = 99;
			// 
			// pnlPaintOuter
			// 
			this.pnlPaintOuter.BackColor = System.Drawing.Color.Black;
			this.pnlPaintOuter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPaintOuter.Location = new System.Drawing.Point(0, 0);
			this.pnlPaintOuter.Name = "pnlPaintOuter";
			this.pnlPaintOuter.Size = new System.Drawing.Size(536, 530);
			this.pnlPaintOuter.TabIndex = 99;
			this.pnlPaintOuter.VSync = false;
			// 
			// tableLayoutPanel6
			// 
			this.tableLayoutPanel6.AutoSize = true;
			this.tableLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel6.ColumnCount = 10;
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel6.Controls.Add(this.label5, 2, 0);
			this.tableLayoutPanel6.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel6.Controls.Add(this.chkDisplayTransparent, 3, 0);
			this.tableLayoutPanel6.Controls.Add(this.cmbResolution, 1, 0);
			this.tableLayoutPanel6.Controls.Add(this.chkDisplayGrid, 4, 0);
			this.tableLayoutPanel6.Controls.Add(this.chkDisplayFill, 5, 0);
			this.tableLayoutPanel6.Controls.Add(this.rdbDisplayVColorPreview, 9, 0);
			this.tableLayoutPanel6.Controls.Add(this.chkDisplayBorder, 6, 0);
			this.tableLayoutPanel6.Controls.Add(this.rdbDisplayNormal, 8, 0);
			this.tableLayoutPanel6.Controls.Add(this.chkDisplayPoly, 7, 0);
			this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 556);
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			this.tableLayoutPanel6.RowCount = 1;
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel6.Size = new System.Drawing.Size(718, 23);
			this.tableLayoutPanel6.TabIndex = 99;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Dock = System.Windows.Forms.DockStyle.Right;
			this.label5.Location = new System.Drawing.Point(286, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(29, 23);
			this.label5.TabIndex = 0;
			this.label5.Text = "表示";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Location = new System.Drawing.Point(3, 2);
			this.label1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(73, 21);
			this.label1.TabIndex = 99;
			this.label1.Text = "グリッド解像度";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkDisplayTransparent
			// 
			this.chkDisplayTransparent.AutoSize = true;
			this.chkDisplayTransparent.Location = new System.Drawing.Point(321, 3);
			this.chkDisplayTransparent.Name = "chkDisplayTransparent";
			this.chkDisplayTransparent.Size = new System.Drawing.Size(48, 16);
			this.chkDisplayTransparent.TabIndex = 99;
			this.chkDisplayTransparent.Text = "透明";
			this.chkDisplayTransparent.UseVisualStyleBackColor = true;
			// 
			// cmbResolution
			// 
			this.cmbResolution.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbResolution.FormattingEnabled = true;
			this.cmbResolution.Location = new System.Drawing.Point(79, 3);
			this.cmbResolution.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.cmbResolution.Name = "cmbResolution";
			this.cmbResolution.Size = new System.Drawing.Size(46, 20);
			this.cmbResolution.TabIndex = 99;
			// 
			// chkDisplayGrid
			// 
			this.chkDisplayGrid.AutoSize = true;
			this.chkDisplayGrid.Location = new System.Drawing.Point(375, 3);
			this.chkDisplayGrid.Name = "chkDisplayGrid";
			this.chkDisplayGrid.Size = new System.Drawing.Size(56, 16);
			this.chkDisplayGrid.TabIndex = 99;
			this.chkDisplayGrid.Text = "グリッド";
			this.chkDisplayGrid.UseVisualStyleBackColor = true;
			// 
			// chkDisplayFill
			// 
			this.chkDisplayFill.AutoSize = true;
			this.chkDisplayFill.Location = new System.Drawing.Point(437, 3);
			this.chkDisplayFill.Name = "chkDisplayFill";
			this.chkDisplayFill.Size = new System.Drawing.Size(36, 16);
			this.chkDisplayFill.TabIndex = 99;
			this.chkDisplayFill.Text = "塗";
			this.chkDisplayFill.UseVisualStyleBackColor = true;
			// 
			// rdbDisplayVColorPreview
			// 
			this.rdbDisplayVColorPreview.AutoSize = true;
			this.rdbDisplayVColorPreview.Location = new System.Drawing.Point(615, 3);
			this.rdbDisplayVColorPreview.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.rdbDisplayVColorPreview.Name = "rdbDisplayVColorPreview";
			this.rdbDisplayVColorPreview.Size = new System.Drawing.Size(103, 16);
			this.rdbDisplayVColorPreview.TabIndex = 101;
			this.rdbDisplayVColorPreview.Text = "頂点色プレビュー";
			this.rdbDisplayVColorPreview.UseVisualStyleBackColor = true;
			// 
			// chkDisplayBorder
			// 
			this.chkDisplayBorder.AutoSize = true;
			this.chkDisplayBorder.Location = new System.Drawing.Point(479, 3);
			this.chkDisplayBorder.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.chkDisplayBorder.Name = "chkDisplayBorder";
			this.chkDisplayBorder.Size = new System.Drawing.Size(36, 16);
			this.chkDisplayBorder.TabIndex = 99;
			this.chkDisplayBorder.Text = "枠";
			this.chkDisplayBorder.UseVisualStyleBackColor = true;
			// 
			// rdbDisplayNormal
			// 
			this.rdbDisplayNormal.AutoSize = true;
			this.rdbDisplayNormal.Checked = true;
			this.rdbDisplayNormal.Location = new System.Drawing.Point(568, 3);
			this.rdbDisplayNormal.Margin = new System.Windows.Forms.Padding(9, 3, 0, 0);
			this.rdbDisplayNormal.Name = "rdbDisplayNormal";
			this.rdbDisplayNormal.Size = new System.Drawing.Size(47, 16);
			this.rdbDisplayNormal.TabIndex = 100;
			this.rdbDisplayNormal.TabStop = true;
			this.rdbDisplayNormal.Text = "通常";
			this.rdbDisplayNormal.UseVisualStyleBackColor = true;
			// 
			// chkDisplayPoly
			// 
			this.chkDisplayPoly.AutoSize = true;
			this.chkDisplayPoly.Location = new System.Drawing.Point(518, 3);
			this.chkDisplayPoly.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.chkDisplayPoly.Name = "chkDisplayPoly";
			this.chkDisplayPoly.Size = new System.Drawing.Size(41, 16);
			this.chkDisplayPoly.TabIndex = 102;
			this.chkDisplayPoly.Text = "ポリ";
			this.chkDisplayPoly.UseVisualStyleBackColor = true;
			// 
			// pnlPaint
			// 
			this.pnlPaint.BackColor = System.Drawing.Color.White;
			this.pnlPaint.Location = new System.Drawing.Point(26, 20);
			this.pnlPaint.Name = "pnlPaint";
			this.pnlPaint.Size = new System.Drawing.Size(314, 469);
			this.pnlPaint.TabIndex = 0;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(718, 579);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.tableLayoutPanel6);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "UVTexIxveren";
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.splitter.Panel1.ResumeLayout(false);
			this.splitter.Panel2.ResumeLayout(false);
			this.splitter.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
			this.splitter.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tblEdit.ResumeLayout(false);
			this.tblEdit.PerformLayout();
			this.tblEachMatSetting.ResumeLayout(false);
			this.tblEachMatSetting.PerformLayout();
			this.tableLayoutPanel13.ResumeLayout(false);
			this.tableLayoutPanel13.PerformLayout();
			this.tblBakeVColor.ResumeLayout(false);
			this.tblBakeVColor.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tableLayoutPanel12.ResumeLayout(false);
			this.tableLayoutPanel12.PerformLayout();
			this.tblObjectTrans.ResumeLayout(false);
			this.tblObjectTrans.PerformLayout();
			this.tblCmbTex.ResumeLayout(false);
			this.tblCmbTex.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.tableLayoutPanel6.ResumeLayout(false);
			this.tableLayoutPanel6.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		/// <summary>
		/// It is added to Panel2 after panel1, so it docks first and takes the top 22 pixels;
		/// panel1 then fills the rest, which is why panel1 starts at y = 22.
		/// </summary>
		private System.Windows.Forms.StatusStrip statusStrip;
		protected System.Windows.Forms.ToolStripStatusLabel lblStatus;
		/// <summary>
		/// Panel1 is fixed, so resizing the form changes only the right pane. The splitter distance
		/// of 174 matches the width of panel5.
		/// </summary>
		protected System.Windows.Forms.SplitContainer splitter;
		/// <summary>
		/// This bar is added to the form after the splitter, so it docks first at the bottom. The
		/// splitter then fills what remains: 579 - 23 = 556 pixels of height.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// It is a DropDownList and no items are added here, so until its items are filled in it
		/// offers no choice.
		/// </summary>
		protected System.Windows.Forms.ComboBox cmbResolution;
		protected System.Windows.Forms.Panel panel1;
		/// <summary>
		/// The GL control fills panel1 and lies under pnlPaint in z-order.
		/// </summary>
		protected OpenTK.GLControl pnlPaintOuter;
		private System.Windows.Forms.Label label5;
		protected System.Windows.Forms.CheckBox chkDisplayTransparent;
		protected System.Windows.Forms.CheckBox chkDisplayGrid;
		protected System.Windows.Forms.CheckBox chkDisplayFill;
		protected System.Windows.Forms.CheckBox chkDisplayBorder;
		/// <summary>
		/// It is added to panel1 before the GL control, so it sits on top of it. It keeps a fixed
		/// location and size instead of docking, so its placement is set from elsewhere.
		/// </summary>
		protected UVTexIxveren.PaintPanel pnlPaint;
		/// <summary>
		/// This is checked at start. It shares tableLayoutPanel6 as parent with the preview button,
		/// which makes the two mutually exclusive.
		/// </summary>
		protected System.Windows.Forms.RadioButton rdbDisplayNormal;
		protected System.Windows.Forms.RadioButton rdbDisplayVColorPreview;
		protected System.Windows.Forms.CheckBox chkDisplayPoly;
		private System.Windows.Forms.Panel panel5;
		/// <summary>
		/// Rows from top to bottom: material selector, per-material table, header, clone and
		/// recursive options, header, texture combine grid, object name with convert button,
		/// header, bake table.
		/// </summary>
		protected System.Windows.Forms.TableLayoutPanel tblEdit;
		/// <summary>
		/// Columns 2 and 4 each take 50 percent, so the U and V boxes split the width left after
		/// the label columns equally.
		/// </summary>
		protected System.Windows.Forms.TableLayoutPanel tblEachMatSetting;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
		protected System.Windows.Forms.Button btnMatClr;
		/// <summary>
		/// This is a three-state check box, so its indeterminate state is valid.
		/// </summary>
		protected System.Windows.Forms.CheckBox chkSelMatTrans;
		private System.Windows.Forms.Label label15;
		protected System.Windows.Forms.ComboBox cmbToMat;
		protected System.Windows.Forms.Button btnToMatClr;
		/// <summary>
		/// Its Tag "0.00000" has the shape of a .NET numeric format with five decimals. The scale
		/// and move boxes carry "0.0000", which has four.
		/// </summary>
		protected System.Windows.Forms.TextBox txtPadding;
		protected System.Windows.Forms.Label lblPadding;
		protected System.Windows.Forms.TextBox txtMovV;
		protected System.Windows.Forms.TextBox txtMovU;
		private System.Windows.Forms.Label label12;
		protected System.Windows.Forms.Label lblMov;
		private System.Windows.Forms.Label label9;
		protected System.Windows.Forms.TextBox txtSclV;
		protected System.Windows.Forms.Label lblScl;
		protected System.Windows.Forms.TextBox txtSclU;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label13;
		protected System.Windows.Forms.ComboBox cmbSelMat;
		protected System.Windows.Forms.TableLayoutPanel tblBakeVColor;
		/// <summary>
		/// Unlike the other text boxes, the two size boxes have an empty Tag.
		/// </summary>
		protected System.Windows.Forms.TextBox txtBakeVColorH;
		protected System.Windows.Forms.Label lblBakeVColorBorder;
		protected System.Windows.Forms.TextBox txtBakeVColorW;
		/// <summary>
		/// The Tag "X8" has the shape of a .NET hex format, which gives eight uppercase digits; the
		/// three combine clear-color boxes carry the same Tag.
		/// </summary>
		protected System.Windows.Forms.TextBox txtBakeVColorClear;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		protected System.Windows.Forms.TextBox txtBakeVColorBorder;
		protected System.Windows.Forms.Button btnBakeVColor;
		private System.Windows.Forms.Label label8;
		protected System.Windows.Forms.Label lblBakeVColorSize;
		protected System.Windows.Forms.Label lblBakeVColorClear;
		protected System.Windows.Forms.Label lblBakeVColor;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
		/// <summary>
		/// AutoEllipsis cuts long names with an ellipsis. The text "label3" shows until it is
		/// replaced.
		/// </summary>
		protected System.Windows.Forms.Label lblCurObjName;
		protected System.Windows.Forms.Button btnTrans;
		protected System.Windows.Forms.TableLayoutPanel tblObjectTrans;
		protected System.Windows.Forms.CheckBox chkRecursive;
		protected System.Windows.Forms.CheckBox chkClone;
		/// <summary>
		/// This is a 3 by 3 grid. Each row holds an enable check box, a clear check box and a
		/// clear-color box.
		/// </summary>
		protected System.Windows.Forms.TableLayoutPanel tblCmbTex;
		protected System.Windows.Forms.TextBox txtCmbBumpClearColor;
		protected System.Windows.Forms.TextBox txtCmbAlphaClearColor;
		protected System.Windows.Forms.CheckBox chkCmbTexClear;
		protected System.Windows.Forms.CheckBox chkCmbTex;
		protected System.Windows.Forms.CheckBox chkCmbAlpha;
		protected System.Windows.Forms.CheckBox chkCmbBump;
		protected System.Windows.Forms.CheckBox chkCmbAlphaClear;
		protected System.Windows.Forms.CheckBox chkCmbBumpClear;
		protected System.Windows.Forms.TextBox txtCmbTexClearColor;
		protected System.Windows.Forms.Label lblCmbTex;
		private System.Windows.Forms.Label label4;
		protected System.Windows.Forms.Label lblObjectTrans;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		/// <summary>
		/// Its text stays short because the button grows and shrinks to fit it.
		/// </summary>
		protected System.Windows.Forms.Button btnPilotSwitch;
		protected System.Windows.Forms.Label lblHint;
	}
}
