/*
 * Settings dialog for a plugin that edits per-material UV scale, offset, padding and destination
 * material, plus texture-combine and bake options, and previews them on an OpenGL canvas. Control
 * events are routed to the nested Document, whose OnInputChanged parses the dialog's text boxes
 * and check boxes into a DocumentFormat payload and then calls RefreshDialog to redraw the dialog.
 * ConfigAdapter hands a script window read and write access to the dialog's bake fields and a copy
 * of the payload, while OnCustomBake hides the dialog and closes the canvas around that window.
 * The canvas maps the cursor to grid cells through GridResolution, mousePosition and
 * GetGridCursorRectangle, and a pass-through shader is built once before the first paint. If that
 * shader cannot be built, the vertex-color preview and both bake buttons are switched off.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;
using Forms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;
using Globalization = System.Globalization;

namespace UVTexIxveren.CustomControls
{
	/// <summary>
	/// 設定ダイアログです。
	/// </summary>
	public partial class MainEditForm : MainEditForm_Base
	{
		#region フィールドプロパティ定数
		/// <summary>
		/// Cache for GridResolutions; it stays null until the property is first read and is then
		/// reused for every later read.
		/// </summary>
		static ReadOnlyCollection<uint> m_gridResolutions = null;
		/// <summary>グリッド参照可能分割数リストです。</summary>
		public static ReadOnlyCollection<uint> GridResolutions { get {
			if (m_gridResolutions == null) {
				// Array.AsReadOnly wraps the array so callers cannot change the list. The
				// constructor adds these values to cmbResolution as strings, and GridResolution
				// parses the selected string back into a number.
				m_gridResolutions = Array.AsReadOnly<uint>(new uint[] {
					  8
					, 10
					, 12
					, 14
					, 16
					, 24
					, 32
					, 48
					, 64
				});
			}
			return m_gridResolutions;
		} }

		/// <summary>
		/// A (-1, -1) value that mousePosition returns when the cursor lies outside the panel or no
		/// resolution is selected. A new Point is built on every read, so compare it by value.
		/// </summary>
		public static System.Drawing.Point EmptyPosition { get { return new System.Drawing.Point(-1, -1); } }
		/// <summary>空の矩形です。</summary>
		public static System.Drawing.RectangleF EmptyRectangleF { get { return new System.Drawing.RectangleF(float.NaN, float.NaN, float.NaN, float.NaN); } }

		/// <summary>空の矩形であるかどうかを取得します。</summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsEmptyRectangleF(System.Drawing.RectangleF rc) {
			// Any NaN component marks the rectangle as empty. Comparing with == against
			// EmptyRectangleF is always false, because NaN never compares equal to itself, so use
			// this method instead.
			return float.IsNaN(rc.Left) || float.IsNaN(rc.Top) || float.IsNaN(rc.Width) || float.IsNaN(rc.Height);
		}

		/// <summary>プラグイン本体です。</summary>
		Plugin m_ownerPlugin;

		/// <summary>キャンバス再描画要求フラグです。</summary>
		bool m_isGLRepaintRequested;

		/// <summary>初めてのアクティブ化であるかどうかです。</summary>
		bool m_isFirstActivate;

		/// <summary>現在範囲選択中であるかどうかです。</summary>
		bool m_isMouseRangeSelecting;

		/// <summary>マウス操作がキャンセルされたかどうかです。</summary>
		bool m_isMouseCanceled;

		/// <summary>QEでレンダリングするオブジェクトの操作権を取得するロックです。</summary>
		object m_drawLock;

		/// <summary>ドキュメント操作権を取得するロックです。</summary>
		object m_lock;

		/// <summary>ベイクするテクスチャの下地色です。</summary>
		int BakeTextureBaseColor;

		/// <summary>ベイクするテクスチャの余白です。</summary>
		float BakeTextureBorder;

		/// <summary>ベイクしたテクスチャの最後の保存先です。</summary>
		string BakeTextureLastFilePath;

		/// <summary>ベイクするテクスチャの幅です。</summary>
		int BakeTextureW;

		/// <summary>ベイクするテクスチャの高さです。</summary>
		int BakeTextureH;

		/// <summary>テクスチャ設定ウィンドウのサイズです。</summary>
		System.Drawing.Size TexSetFormSize;

		/// <summary>シェーダープログラムです。</summary>
		int m_glShaderProgram;

		/// <summary>UV変換バッファです。</summary>
		unsafe UVTransformedBuffer* m_pUVBuffer;

		/// <summary>最後に参照したスクリプトファイルの場所です。</summary>
		string m_customBakeScriptDirectory;

		/// <summary>最後に選択したスクリプトファイルのフィルタです。</summary>
		int m_customBakeScriptFileFilterIndex;

		/// <summary>エラー表示ウィンドウの幅です。</summary>
		int m_buildResultWinX;

		/// <summary>エラー表示ウィンドウの高さです。</summary>
		int m_buildResultWinY;
		#endregion

		/// <summary>ドキュメントです。</summary>
		public partial class Document : IDocumentFormat
		{
			/// <summary>コンボボックスのインデックスを選択中かどうか判定するフラグです。</summary>
			public bool IsComboboxIndexSelecting;

			/// <summary>再描画命令が入れ子になっていないかどうかの判定に使います。</summary>
			DotNetEx.CounterKey m_refreshingLock;

			/// <summary>ペイロードです。</summary>
			DocumentFormat m_payload;
			#region プロパティ

			/// <summary>クローンUVを転送する場合は真値を返します。</summary>
			public virtual bool IsCloneTrans
			{
				// Each flag forwards to the field of the same name on m_payload. Setters are
				// private, so only Document's own methods, such as OnInputChanged, change them.
				[return: MarshalAs(UnmanagedType.U1)]
				get { return m_payload.IsCloneTrans; }
				[param: MarshalAs(UnmanagedType.U1)]
				private set { m_payload.IsCloneTrans = value; }
			}

			/// <summary>階層を辿ってオブジェクトを走査する場合は真を返します。</summary>
			public virtual bool IsRecursiveTrans
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get { return m_payload.IsRecursiveTrans; }
				[param: MarshalAs(UnmanagedType.U1)]
				private set { m_payload.IsRecursiveTrans = value; }
			}

			/// <summary>テクスチャデータを結合して生成する場合は真値を返します。</summary>
			public virtual bool IsIxverenteTexture
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get { return m_payload.IsIxverenteTexture; }
				[param: MarshalAs(UnmanagedType.U1)]
				private set { m_payload.IsIxverenteTexture = value; }
			}

			/// <summary>テクスチャデータを空にしてから新規に生成する場合は真値を返します。</summary>
			public virtual bool IsClrTextureOnIxverente
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get { return m_payload.IsClrTextureOnIxverente; }
				[param: MarshalAs(UnmanagedType.U1)]
				private set { m_payload.IsClrTextureOnIxverente = value; }
			}

			/// <summary>アルファデータを結合して生成する場合は真値を返します。</summary>
			public virtual bool IsIxverenteAlpha
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get { return m_payload.IsIxverenteAlpha; }
				[param: MarshalAs(UnmanagedType.U1)]
				private set { m_payload.IsIxverenteAlpha = value; }
			}

			/// <summary>アルファデータを空にしてから新規に生成する場合は真値を返します。</summary>
			public virtual bool IsClrAlphaOnIxverente
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get { return m_payload.IsClrAlphaOnIxverente; }
				[param: MarshalAs(UnmanagedType.U1)]
				private set { m_payload.IsClrAlphaOnIxverente = value; }
			}

			/// <summary>バンプマップデータを結合して生成する場合は真値を返します。</summary>
			public virtual bool IsIxverenteBump
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get { return m_payload.IsIxverenteBump; }
				[param: MarshalAs(UnmanagedType.U1)]
				private set { m_payload.IsIxverenteBump = value; }
			}

			/// <summary>バンプマップデータを空にしてから新規に生成する場合は真値を返します。</summary>
			public virtual bool IsClrBumpOnIxverente
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get { return m_payload.IsClrBumpOnIxverente; }
				[param: MarshalAs(UnmanagedType.U1)]
				private set { m_payload.IsClrBumpOnIxverente = value; }
			}

			/// <summary>テクスチャの初期化色です。</summary>
			public virtual Int32 TextureClearColor
			{
				// The clear colours hold ints parsed from hex text in OnInputChanged. For example,
				// "FFFFFFFF" parses to -1 and "FF8000" parses to 16744448.
				get { return m_payload.TextureClearColor; }
				private set { m_payload.TextureClearColor = value; }
			}

			/// <summary>アルファマップの初期化色です。</summary>
			public virtual Int32 AlphaClearColor
			{
				get { return m_payload.AlphaClearColor; }
				private set { m_payload.AlphaClearColor = value; }
			}

			/// <summary>バンプマップの初期化色です。</summary>
			public virtual Int32 BumpClearColor
			{
				get { return m_payload.BumpClearColor; }
				private set { m_payload.BumpClearColor = value; }
			}
			#endregion

			/// <summary>整合性の取れたドキュメントを保持しているかどうかです。</summary>
			public bool IsEmpty { [return: MarshalAs(UnmanagedType.U1)] get { return m_payload.EditDataItems.Count < 1; } }

			/// <summary>MQドキュメントです。</summary>
			public virtual unsafe MQCDocument* MQDocument
			{
				// When this pointer is null, OnInputChanged and both selected-material methods
				// return without doing anything. OnEndDocument sets it to null.
				get { return m_payload.MQDocument; }
				set { m_payload.MQDocument = value; }
			}

			/// <summary>変換データのリストです。</summary>
			public virtual ReadOnlyCollection<EditData> EditDataItems { get { return ((IDocumentFormat)m_payload).EditDataItems; } }

			#region コンストラクタ
			/// <summary>初期化します。</summary>
			public Document()
			{
				this.IsComboboxIndexSelecting = false;
				// OnInputChanged returns without changing anything while this key's KeyCount is
				// above zero.
				this.m_refreshingLock = DotNetEx.CounterKey.UsingKey();
				this.m_payload = new DocumentFormat();
			}
			#endregion

			#region メソッド

			/// <summary>ユニークIDを条件にアイテムを取得します。</summary>
			public virtual EditData ItemFromID(UInt32 UniqueID)
			{
				return m_payload.ItemFromID(UniqueID);
			}

			/// <summary>マテリアル名を条件にアイテムを取得します。</summary>
			public virtual EditData ItemFromName(String matName)
			{
				return m_payload.ItemFromName(matName);
			}

			/// <summary>インデクサを条件にアイテムを取得します。</summary>
			public virtual EditData ItemFromIndex(Int32 index)
			{
				return m_payload.ItemFromIndex(index);
			}

			/// <summary>ユニークIDを条件にアイテムのインデックスを取得します。</summary>
			public virtual Int32 ItemIndexFromID(UInt32 UniqueID)
			{
				return m_payload.ItemIndexFromID(UniqueID);
			}

			/// <summary>現在選択中のマテリアルのリストを取得します。</summary>
			public virtual EditData.SelectedCollection ItemsOnSelected(Int32 index)
			{
				return m_payload.ItemsOnSelected(index);
			}

			/// <summary>現在選択中のマテリアルのリストを取得します。</summary>
			public virtual EditData.SelectedCollection ItemsOnSelected()
			{
				// The parameterless overload passes -1, which is the same value this file passes
				// to RefreshDialog.
				return this.ItemsOnSelected(-1);
			}

			/// <summary>任意バッチ実行スクリプトの実行のために再描画を阻止しつつベイクを行います。</summary>
			public void OnCustomBake(MainEditForm dlg)
			{
				//ガードします。
				if (null == dlg) return;

				//スクリプトファイルパスです。
				var fpath = Module1.GetCustomBakeScriptPath();

				//ファイルパスに存在するスクリプトファイルの既存の内容です。
				String customScript = null;

				//テキストエンコーディングです。
				var encoding = System.Text.Encoding.UTF8;

				//既存の内容を取得します。読めなかったファイルは終了時に上書きしません。
				var unreadable = false;
				// The stored script is read before the window opens so it can seed
				// VertexColorCustomBakeForm. When the file is absent, customScript stays null and
				// no error is shown.
				if (System.IO.File.Exists(fpath)) {
					try {
						using (var reader = new System.IO.StreamReader(fpath, encoding)) {
							customScript = reader.ReadToEnd();
						}
					}
					catch (Exception err) {
						// A read error shows a message, and the bake then continues with a null
						// script.
						unreadable = true;
						Forms.MessageBox.Show(fpath + Environment.NewLine + err.Message, "スクリプト状態の読み込みに失敗しました。");
					}
				}

				//キャンバスを開いていた場合はtrueです。
				var canvasRestored = 0 < dlg.CanvasRestoreWidth;

				//任意バッチ実行スクリプトダイアログです。
				VertexColorCustomBakeForm customBakeForm = null;
				// The dialog is hidden and the canvas is closed before the script window opens.
				// canvasRestored is captured before CanvasClose so the finally block knows whether
				// to reopen the canvas.
				try {
					dlg.Visible = false;

					//キャンバスを閉じます。
					if (canvasRestored) dlg.CanvasClose(0);

					//スクリプトウィンドウをモーダルで開きます。
					customBakeForm = new VertexColorCustomBakeForm(dlg.pnlGL.GLBackgroundImage, dlg.pnlGL.GLBackColor, customScript, new ConfigAdapter(dlg));

					//アンマネージリソースの開放の遅延を少し煽って、出来る限りの排他処理用リソースの拘束を解除させます。
					GC.Collect();
					GC.WaitForPendingFinalizers();

					//スクリプトのファイルパスを設定します。
					customBakeForm.OpenFileDialogDirectory    = dlg.m_customBakeScriptDirectory;
					// The folder and filter index from the previous session are restored. The
					// filter index starts at 1, as set in the constructor.
					customBakeForm.OpenFileDialogScriptFilterIndex = dlg.m_customBakeScriptFileFilterIndex;

					//エラー表示ウィンドウのサイズを設定します。
					customBakeForm.CompileResultWindowSize = new System.Drawing.Size(dlg.m_buildResultWinX, dlg.m_buildResultWinY);

					//スクリプトダイアログを開きます。
					customBakeForm.ShowDialog(dlg);
				}
				catch (Exception) {
					// throw; rethrows the exception with its original stack. The finally block
					// below still reopens the canvas and shows the dialog, but RefreshDialog after
					// it is skipped on this path.
					throw;
				}
				finally {
					// This runs on the exception path as well, so the window size, the folder, the
					// filter and the script text (unless its file could not be read) are saved
					// whenever the window was created.
					if (null != customBakeForm) {
						//最後に参照したスクリプトファイルの場所を記憶しておきます。
						var currentSize = customBakeForm.CompileResultWindowSize;
						// The window size, folder and filter index are read back into dialog
						// fields, so the next OnCustomBake call starts from them.
						dlg.m_buildResultWinX = currentSize.Width;
						dlg.m_buildResultWinY = currentSize.Height;
						dlg.m_customBakeScriptDirectory = customBakeForm.OpenFileDialogDirectory;
						dlg.m_customBakeScriptFileFilterIndex = customBakeForm.OpenFileDialogScriptFilterIndex;

						#region スクリプトの内容をプレインテキストファイルに書き込みます。
						// The file is overwritten rather than appended to, using the same UTF-8
						// encoding used for reading. StreamWriter with Encoding.UTF8 writes a byte
						// order mark, which StreamReader recognises when it reads the file back.
						if (!unreadable) try {
							using (var writer = new System.IO.StreamWriter(fpath, false, encoding)) {
								writer.Write(customBakeForm.ToAssemblySerializedString());
							}
						}
						catch {
							// A write failure only shows a message and is not propagated, so the
							// canvas and the dialog are still restored.
							var builder = new System.Text.StringBuilder();
							builder.AppendLine("カスタムベイク終了時に、設定ファイルが書き込み可能な状態ではありませんでした。");
							builder.AppendLine(fpath);
							Forms.MessageBox.Show(builder.ToString(), "スクリプト状態の保存に失敗しました。");
						}
						#endregion

						//ダイアログを破棄します。
						if (null != customBakeForm) customBakeForm.Dispose();
					}

					//キャンバスを復元します。
					if (canvasRestored) dlg.CanvasOpen();

					// Visibility is restored last, after the canvas has been reopened.
					dlg.Visible = true;
				}

				//再描画します。
				this.RefreshDialog(dlg, -1);
			}

			/// <summary>ダイアログに加えられた変更をドキュメントに反映します。</summary>
			public unsafe void OnInputChanged(MainEditForm dlg)
			{
				#region ガード
				// The method needs both an open document and the dialog; without either, nothing
				// is parsed or refreshed.
				if (null == this.MQDocument || null == dlg) return;
				// Control events raised while a refresh holds the key are ignored here.
				if (0 < m_refreshingLock.KeyCount) return;
				#endregion

				/***********************************************
				 * 選択項目に反映させる共通値の初期化
				 **********************************************/
				#region 共通値の取得
				//リフレッシュされた項目の、選択中インデックスのリストです。
				var refreshedOnSelectedItems = this.ItemsOnSelected();

				// With no selected items, nothing is applied and RefreshDialog is not called.
				if (0 < refreshedOnSelectedItems.Count) {
					//編集値がダイアログの値になる変換データです。
					EditData backupItem = null;

					//ダイアログから取得する共通値です。
					int bakeClrT = 0, bakeClrA = 0, bakeClrB = 0, bakeClrC = 0, bakeCanvasW = 0, bakeCanvasH = 0;
					float bakeCanvasB = 0;

					//データの整合性チェックフラグです。
					var valid = int.TryParse   (dlg.txtCmbTexClearColor .Text, Globalization.NumberStyles.AllowHexSpecifier, null, out bakeClrT )
					         && int.TryParse   (dlg.txtCmbAlphaClearColor.Text, Globalization.NumberStyles.AllowHexSpecifier, null, out bakeClrA )
					         && int.TryParse   (dlg.txtCmbBumpClearColor .Text, Globalization.NumberStyles.AllowHexSpecifier, null, out bakeClrB )
					         && int.TryParse   (dlg.txtBakeVColorClear   .Text, Globalization.NumberStyles.AllowHexSpecifier, null, out bakeClrC )
					         && int.TryParse   (dlg.txtBakeVColorW       .Text, out bakeCanvasW)
					         && int.TryParse   (dlg.txtBakeVColorH       .Text, out bakeCanvasH)
					         && float.TryParse (dlg.txtBakeVColorBorder  .Text, out bakeCanvasB);
					// valid is true only if all seven boxes parse. Colours use AllowHexSpecifier,
					// which accepts bare hex digits but not a "0x" prefix, so "0xFF" fails.
					if (valid) {
						// Negative sizes and borders are flipped to positive. For example, "-256"
						// becomes 256.
						bakeCanvasW = Math.Abs(bakeCanvasW);
						bakeCanvasH = Math.Abs(bakeCanvasH);
						bakeCanvasB = Math.Abs(bakeCanvasB);
					}
					#endregion

					/***********************************************
					 * 共通値を項目に適用する
					 **********************************************/
					if (1 < refreshedOnSelectedItems.Count) {
						#region 複数なら尺度のみ適用
						// In the multi-item branch, the shared options are written only when all
						// seven boxes parse. Scale, move and padding below are each applied on
						// their own, whenever their own box parses.
						if (valid) {
							IsCloneTrans                  = dlg.chkClone    .Checked;
							IsRecursiveTrans              = dlg.chkRecursive.Checked;
							IsIxverenteTexture            = dlg.chkCmbTex          .Checked;
							IsClrTextureOnIxverente       = dlg.chkCmbTexClear     .Checked;
							TextureClearColor             = bakeClrT;
							IsIxverenteAlpha              = dlg.chkCmbAlpha        .Checked;
							IsClrAlphaOnIxverente         = dlg.chkCmbAlphaClear   .Checked;
							AlphaClearColor               = bakeClrA;
							IsIxverenteBump               = dlg.chkCmbBump         .Checked;
							IsClrBumpOnIxverente          = dlg.chkCmbBumpClear    .Checked;
							BumpClearColor                = bakeClrB;
							dlg.BakeTextureBaseColor      = bakeClrC;
							dlg.BakeTextureBorder         = bakeCanvasB;
							dlg.BakeTextureW              = bakeCanvasW;
							dlg.BakeTextureH              = bakeCanvasH;
						}

						//複数の項目を対象にしているので、「移動反転」チェックボックスの値が <Indeterminate> でなかった場合のみ適用する。
						if (dlg.chkSelMatTrans.CheckState != Forms.CheckState.Indeterminate) {
							// Indeterminate means the selected items differ, so leaving each
							// item's value alone keeps that mix.
							refreshedOnSelectedItems.IsTransExecute = dlg.chkSelMatTrans.CheckState == Forms.CheckState.Checked;
						}

						float value_sclU = 0, value_sclV = 0, value_movU = 0, value_movV = 0, value_pad = 0;

						//尺度の浮動小数点値が入力されているテキストボックスか？
						var sclU        = dlg.txtSclU.Text;
						// An empty box is skipped, so it leaves ScaleU untouched on every selected
						// item. Text such as "1.5" sets every selected item to 1.5. float.TryParse
						// uses the current culture's number format.
						var edited_sclU = !string.IsNullOrEmpty(sclU) && float.TryParse(sclU, out value_sclU);
						if (edited_sclU) refreshedOnSelectedItems.ScaleU = value_sclU;

						var sclV        = dlg.txtSclV.Text;
						var edited_sclV = !string.IsNullOrEmpty(sclV) && float.TryParse(sclV, out value_sclV);
						if (edited_sclV) refreshedOnSelectedItems.ScaleV = value_sclV;

						//移動値の浮動小数点値が入力されているテキストボックスか？
						var movU        = dlg.txtMovU.Text;
						var edited_movU = !string.IsNullOrEmpty(movU) && float.TryParse(movU, out value_movU);
						if (edited_movU) refreshedOnSelectedItems.MoveU = value_movU;

						var movV        = dlg.txtMovV.Text;
						var edited_movV = !string.IsNullOrEmpty(movV) && float.TryParse(movV, out value_movV);
						if (edited_movV) refreshedOnSelectedItems.MoveV = value_movV;


						//余白の値が入力されているテキストボックスか？
						var pad        = dlg.txtPadding.Text;
						var edited_pad = !string.IsNullOrEmpty(pad) && float.TryParse(pad, out value_pad);
						// Padding is stored as an absolute value. For example, "-2" is stored as
						// 2.
						if (edited_pad) refreshedOnSelectedItems.Padding = Math.Abs(value_pad);


						//マテリアル移動先情報
						backupItem = ItemFromIndex(dlg.cmbToMat.SelectedIndex);
						// When the cmbToMat lookup yields null, every item keeps the destination
						// it already had.
						if (null != backupItem) {
							refreshedOnSelectedItems.ToMaterialID   = backupItem.UniqueID;
							refreshedOnSelectedItems.ToMaterialName = backupItem.MaterialName;
						}
						#endregion
					}
					else {
						#region 単体なら全値を適用

						//アイテムに適用する編集値の退避先
						backupItem = ItemFromIndex(dlg.cmbSelMat.SelectedIndex);

						//リフレッシュされた項目の、選択中のデータです。
						EditData selectedEditData = null;
						// This check always passes here because the outer check already required a
						// non-empty selection, so selectedEditData is never null below.
						if (0 < refreshedOnSelectedItems.Count) {
							#region バックアップ項目に編集値を取得するための新規領域を作成
							selectedEditData = new EditData();
							// Unlike the multi-item branch, all five boxes must parse. One empty
							// box makes valid false, and then nothing is written, not even the
							// shared options.
							if (float.TryParse(dlg.txtSclU.Text, out selectedEditData.ScaleU)
								 && float.TryParse(dlg.txtSclV.Text, out selectedEditData.ScaleV)
								 && float.TryParse(dlg.txtMovU.Text, out selectedEditData.MoveU)
								 && float.TryParse(dlg.txtMovV.Text, out selectedEditData.MoveV)
								 && float.TryParse(dlg.txtPadding.Text, out selectedEditData.Padding))
							{
								valid = valid && true;
							}
							else {
								valid = valid && false;
							}
							#endregion
						}

						//成功している場合のみドキュメントに反映します。
						if (valid) {
							IsCloneTrans                  = dlg.chkClone    .Checked;
							IsRecursiveTrans              = dlg.chkRecursive.Checked;
							IsIxverenteTexture            = dlg.chkCmbTex          .Checked;
							IsClrTextureOnIxverente       = dlg.chkCmbTexClear     .Checked;
							TextureClearColor             = bakeClrT;
							IsIxverenteAlpha              = dlg.chkCmbAlpha        .Checked;
							IsClrAlphaOnIxverente         = dlg.chkCmbAlphaClear   .Checked;
							AlphaClearColor               = bakeClrA;
							IsIxverenteBump               = dlg.chkCmbBump         .Checked;
							IsClrBumpOnIxverente          = dlg.chkCmbBumpClear    .Checked;
							BumpClearColor                = bakeClrB;
							dlg.BakeTextureBaseColor      = bakeClrC;
							dlg.BakeTextureBorder         = bakeCanvasB;
							dlg.BakeTextureW              = bakeCanvasW;
							dlg.BakeTextureH              = bakeCanvasH;

							// The values go to the item at cmbSelMat's index, and all five are
							// copied together.
							if (null != backupItem) {
								backupItem.ScaleU = selectedEditData.ScaleU;
								backupItem.ScaleV = selectedEditData.ScaleV;
								backupItem.MoveU  = selectedEditData.MoveU;
								backupItem.MoveV  = selectedEditData.MoveV;
								backupItem.Padding = Math.Abs(selectedEditData.Padding);
								// In this single-item branch, Indeterminate counts as unchecked.
								backupItem.IsTransExecute = (dlg.chkSelMatTrans.CheckState == Forms.CheckState.Checked);
								// The destination is changed only when the cmbToMat index resolves
								// to an item; otherwise the previous destination stays.
								var materialFromIndex = ItemFromIndex(dlg.cmbToMat.SelectedIndex);
								if (null != materialFromIndex) {
									backupItem.ToMaterialID   = materialFromIndex.UniqueID;
									backupItem.ToMaterialName = materialFromIndex.MaterialName;
								}
							}
						}
						#endregion
					}

					//ドキュメントに登録後、ダイアログ表示を更新する
					this.RefreshDialog(dlg, -1);
				}
			}

			/// <summary>サブスレッド実行用の値コピーを取得します。</summary>
			public DocumentFormat PayloadClone()
			{
				// Builds a new DocumentFormat through its copy constructor. ConfigAdapter hands
				// this copy to the script window instead of m_payload.
				return new DocumentFormat(m_payload);
			}

			/// <summary>選択状態のマテリアルの尺度移動量をリセットします。</summary>
			public unsafe void SelectedMaterialsReset(MainEditForm dlg)
			{
				#region ガード
				if (null == this.MQDocument) return;
				#endregion

				//このオブジェクトが所持している、選択中の有効なマテリアルコピーのリストです。
				var refreshedOnSelectedItems = ItemsOnSelected();

				//選択中の項目を更新します。
				foreach (EditData item in refreshedOnSelectedItems) item.Reset();

				//リフレッシュされた項目の数が、1以上か。
				if (0 < refreshedOnSelectedItems.Count) this.RefreshDialog(dlg, -1);
			}

			/// <summary>選択状態のマテリアルの移動先マテリアルのクリアを実行します。</summary>
			public unsafe void SelectedMaterialsToMatClear(MainEditForm dlg)
			{
				#region ガード
				if (null == this.MQDocument) return;
				#endregion

				//このオブジェクトが所持している、選択中の有効なマテリアルコピーのリストです。
				var refreshedOnSelectedItems = ItemsOnSelected();

				//編集データを反映させます。
				foreach (EditData item in refreshedOnSelectedItems) {
					// UInt32.MaxValue with a null name is the value written as the cleared
					// destination. RefreshDialog runs only when at least one item was changed.
					item.ToMaterialID = UInt32.MaxValue;
					item.ToMaterialName = null;
				}

				//リフレッシュされた項目の数が、1以上か。
				if (0 < refreshedOnSelectedItems.Count) RefreshDialog(dlg, -1);
			}
			#endregion
		}

		/// <summary>スクリプトに渡すダイアログの設定です。</summary>
		class ConfigAdapter : IConfig
		{
			/// <summary>設定ダイアログです。</summary>
			MainEditForm m_dlg;

			/// <summary>ドキュメントの複製です。</summary>
			IDocumentFormat m_doc;

			/// <summary>ベイクするテクスチャの下地色です。</summary>
			public virtual int BakeTextureBaseColor
			{
				// The setters write straight into the dialog's fields, so bake settings that a
				// script changes remain after the script window closes.
				get { return m_dlg.BakeTextureBaseColor; }
				set { m_dlg.BakeTextureBaseColor = value; }
			}

			/// <summary>ベイクするテクスチャの余白です。</summary>
			public virtual float BakeTextureBorder
			{
				get { return m_dlg.BakeTextureBorder; }
				set { m_dlg.BakeTextureBorder = value; }
			}

			/// <summary>ベイクするテクスチャのサイズです。</summary>
			public virtual System.Drawing.Size BakeTextureImageSize
			{
				// The size is assembled from two separate int fields, and the setter splits it
				// back into them.
				get { return new System.Drawing.Size(m_dlg.BakeTextureW, m_dlg.BakeTextureH); }
				set {
					m_dlg.BakeTextureW = value.Width;
					m_dlg.BakeTextureH = value.Height;
				}
			}

			/// <summary>ベイクしたテクスチャの最後の保存先です。</summary>
			public virtual string BakeTextureLastFilePath
			{
				get { return m_dlg.BakeTextureLastFilePath; }
				set { m_dlg.BakeTextureLastFilePath = value; }
			}

			/// <summary>キャンバスの表示モードです。</summary>
			public virtual CanvasMode CanvasMode
			{
				// Only two modes are reported: VertexColorPreview when that radio button is
				// checked, and Normal otherwise.
				get { return m_dlg.rdbDisplayVColorPreview.Checked ? CanvasMode.VertexColorPreview : CanvasMode.Normal; }
			}

			/// <summary>ドキュメントです。</summary>
			public virtual IDocumentFormat Document
			{
				get { return m_doc; }
			}

			/// <summary>ダイアログのサイズです。</summary>
			public virtual System.Drawing.Size FormSize
			{
				get { return m_dlg.Size; }
			}

			/// <summary>グリッド分割数です。</summary>
			public virtual int GridResolution
			{
				// This is 0 when no resolution is selected.
				get { return m_dlg.GridResolution; }
			}

			/// <summary>テクスチャ設定ウィンドウのサイズです。</summary>
			public virtual System.Drawing.Size TextureSetFormSize
			{
				get { return m_dlg.TexSetFormSize; }
				set { m_dlg.TexSetFormSize = value; }
			}

			/// <summary>初期化します。</summary>
			public ConfigAdapter(MainEditForm dlg)
			{
				m_dlg = dlg;
				m_doc = null;
				// The document is a snapshot taken at construction, so later edits in the dialog
				// are not seen through Document. A null dlg leaves Document null.
				if (null != dlg) m_doc = dlg.m_docData.PayloadClone();
			}
		}
		//**********************************************************************
		//
		//**********************************************************************
		/// <summary>選択中のマテリアル情報です。</summary>
		Document m_docData;

		/// <summary>キャンバスのマウスポインタの位置です。</summary>
		System.Drawing.Point m_mousePosition;

		/// <summary>キャンバスのマウスドラッグの開始位置です。</summary>
		System.Drawing.Point m_mouseDragStartPosition;

		/// <summary>グリッド分割数を取得します。</summary>
		int GridResolution {
			get {
				// The result stays 0 when nothing is selected or the selected text does not parse.
				// Callers treat 0 as meaning no grid.
				var index = this.cmbResolution.SelectedIndex;
				var result = 0;
				if (0 <= index) {
					// The items were added as strings in the constructor, so they are parsed back
					// here.
					int.TryParse(this.cmbResolution.SelectedItem.ToString(), out result);
				}
				return result;
			}
		}

		/// <summary>定義域の参照値に変換して取得します。</summary>
		System.Drawing.Point mousePosition { get {
			//グリッド座標
			var gridResolution = GridResolution;

			//グリッドが0以下だと判定したい
			if (0 < gridResolution) {
				//現在のマウスの座標を取得します。
				var mousePoint = System.Drawing.Point.Empty;

				//OpenGLパネルの座標に変換された値
				var cursoreInGL = pnlGL.GLPointToClient(Forms.Cursor.Position);
				// Rectangle.Contains excludes the right and bottom edges, so the cell index below
				// never reaches gridResolution.
				var localRect   = new System.Drawing.Rectangle(0, 0, pnlGL.GLSize.Width, pnlGL.GLSize.Height);
				if (localRect.Contains(cursoreInGL)) {
					var glSize = pnlGL.GLSize;

					var canvasY = cursoreInGL.Y * gridResolution;
					var canvasX = cursoreInGL.X * gridResolution;
					// Integer division floors each coordinate to a cell. For example, on a 512x512
					// panel with resolution 16, cursor (100, 300) gives 1600/512 = 3 and 4800/512
					// = 9, which is cell (3, 9).
					mousePoint = new System.Drawing.Point(canvasX / glSize.Width, canvasY / glSize.Height);

					return mousePoint;
				}
			}

			return MainEditForm.EmptyPosition;
		} }

		/// <summary>グリッド分割指定値に基づく矩形領域をキャンバス座標に変換したものを取得します。</summary>
		System.Drawing.RectangleF GetGridCursorRectangle(System.Drawing.Point pt)
		{
			//グリッド座標
			var gridResolution = GridResolution;

			//グリッドが0以下だと判定したい
			if (0 < gridResolution) {
				//指定の矩形領域にマウスのカーソルが含まれているか検証したい
				var rect = new System.Drawing.Rectangle(0, 0, gridResolution, gridResolution);
				// pt must lie in 0 to resolution-1 on both axes; otherwise the empty rectangle is
				// returned.
				if (rect.Contains(pt)) {

					var panelMatrixSquareMax = (float) gridResolution;
					var panelSize_glSize = pnlGL.GLSize; //System.Drawing.Size
					// The cell edges are pixel offsets. For example, with width 512, resolution 16
					// and X = 3, x1 = 1536/16 = 96 and x2 = 2048/16 = 128, giving a 32-pixel-wide
					// cell. The UInt32 casts are safe here because Contains has already ruled out
					// negative values.
					var panelMatrix_x1 = (float) (((UInt32) (panelSize_glSize.Width  * (UInt32) (pt.X     ))) / panelMatrixSquareMax);
					var panelMatrix_x2 = (float) (((UInt32) (panelSize_glSize.Width  * (UInt32) (pt.X + 1 ))) / panelMatrixSquareMax);
					var panelMatrix_y1 = (float) (((UInt32) (panelSize_glSize.Height * (UInt32) (pt.Y     ))) / panelMatrixSquareMax);
					var panelMatrix_y2 = (float) (((UInt32) (panelSize_glSize.Height * (UInt32) (pt.Y + 1 ))) / panelMatrixSquareMax);

					var result = new System.Drawing.RectangleF(panelMatrix_x1, panelMatrix_y1, panelMatrix_x2 - panelMatrix_x1, panelMatrix_y2 - panelMatrix_y1);

					return result;
				}
			}

			return MainEditForm.EmptyRectangleF;
		}

		/// <summary>プラグインに編集パネルのクローンを割り当てます。</summary>
		public unsafe MainEditForm(Plugin plugin) : base()
		{
			// The locks are created before the try block, so they exist even if construction fails
			// further down.
			this.m_drawLock = new object();
			this.m_lock = new object();

			//正常に作成されなかった場合に破棄するためのフラグです。
			bool failedNew = true;

			#region 主処理
			try {
				//プラグインがない
				if (null == plugin) throw new NullReferenceException();


				//プラグインの割り当て
				this.m_ownerPlugin = plugin;

				//UV変換バッファを確保します。
				var buffer = (UVTransformedBuffer*) Module1.@new(200);
				// If ConstructUVTransformedBuffer throws, the raw block is released in the
				// finally. On success, m_pUVBuffer owns it. A null allocation leaves m_pUVBuffer
				// null.
				var constructed = false;
				try {
					this.m_pUVBuffer = (null != buffer) ? Module1.ConstructUVTransformedBuffer(buffer) : null;
					constructed = true;
				} finally {
					if (!constructed) Module1.delete(buffer);
				}

				// This is the starting filter index handed to the script window on the first
				// OnCustomBake call.
				this.m_customBakeScriptFileFilterIndex = 1;

				{
					//非アクティブ状態で開始してほしい #31
					this.m_isFirstActivate = true;

					//現在範囲選択中であるかどうかです。
					this.m_isMouseRangeSelecting = false;

					//マウス操作がキャンセルされたかどうか。
					this.m_isMouseCanceled = false;

					//マウスポインタの位置
					this.m_mousePosition = MainEditForm.EmptyPosition;

					//マウスドラッグの開始位置
					this.m_mouseDragStartPosition = MainEditForm.EmptyPosition;

					//ドキュメント
					this.m_docData = new Document();
				}

				//グリッド表示解像度選択欄。
				foreach (var item in GridResolutions) {
					// Each resolution is added as text and later parsed back by GridResolution.
					this.cmbResolution.Items.Add(item.ToString());
				}

				//設定の既定値
				var config = new Config();
				// The bake and display settings start from the defaults of a freshly created
				// Config.
				this.BakeTextureBaseColor = config.bakeTexBaseColor;
				this.BakeTextureW = config.bakeTexW;
				this.BakeTextureH = config.bakeTexH;
				this.BakeTextureBorder = config.bakeTexBorder;
				this.chkDisplayTransparent.Checked = config.isDisplayTransparent;
				this.chkDisplayGrid.Checked = config.isDisplayGrid;
				this.chkDisplayFill.Checked = config.isDisplayFill;
				this.chkDisplayBorder.Checked = config.isDisplayBorder;
				this.chkDisplayPoly.Checked = config.isDisplayPoly;

				//OpenGLイベント
				this.pnlGL.GLPrePaintOnce += new ComponentModel.CancelEventHandler(this.pnlGL_GLPrePaintOnce);
				// GLPrePaintOnce builds the shader program, and its outcome decides whether the
				// preview and bake controls stay enabled.
				this.pnlGL.GLPaint += new Forms.PaintEventHandler(this.pnlGL_GLPaint);

				//3Dパネルのマウス移動のイベント
				Forms.MouseEventHandler MouseMove_change_cordinate = new Forms.MouseEventHandler(this.pnlGL_GLMouseMove);
				// One handler serves both mouse down and mouse move.
				this.pnlGL.GLMouseDown += MouseMove_change_cordinate;
				this.pnlGL.GLMouseMove += MouseMove_change_cordinate;

				//移動開始ボタン
				this.btnTrans.Click += this.btnTrans_Click;

				//移動量と移動先のクリアボタン
				this.btnMatClr.Click += this.btnMatClr_Click;
				this.btnToMatClr.Click += this.btnToMatClr_Click;

				//データ再構築ボタンのイベント
				this.btnPilotSwitch.Click += new EventHandler(this.btnPilotSwitch_Click);

				//ベイク開始ボタンのイベント
				this.btnBakeVColor.Click += this.btnBakeVColor_Click;

				//任意バッチ実行スクリプトの実行
				this.btnCustomBake.Click += this.btnCustomBake_Click;

				#region フォーカス喪失時の値の再設定イベント

				//拡大縮小値のリフレッシュイベント
				this.txtSclU.Validating += this.txt_FloatValidating;
				this.txtSclV.Validating += this.txt_FloatValidating;

				//移動値のリフレッシュイベント
				this.txtMovU.Validating += this.txt_FloatValidating;
				this.txtMovV.Validating += this.txt_FloatValidating;

				//余白のリフレッシュイベント
				this.txtPadding.Validating += this.txt_FloatValidating;

				//色
				this.txtCmbTexClearColor.Validating += this.txt_ColorValidating;
				this.txtCmbAlphaClearColor.Validating += this.txt_ColorValidating;
				this.txtCmbBumpClearColor.Validating += this.txt_ColorValidating;

				//バッチ実行オプションのテキストボックスの値を修正するイベント
				this.txtBakeVColorClear.Validating += this.txt_ColorValidating;
				this.txtBakeVColorW.Validating += this.txt_AbsIntValidating;
				this.txtBakeVColorH.Validating += this.txt_AbsIntValidating;
				this.txtBakeVColorBorder.Validating += this.txt_FloatValidating;
				#endregion

				#region 値の再取得

				//編集ボタン上でエンターキーを押した場合に再描画するイベント
				this.txtSclU.KeyUp += this.txt_KeyUp;
				this.txtSclV.KeyUp += this.txt_KeyUp;
				this.txtMovU.KeyUp += this.txt_KeyUp;
				this.txtMovV.KeyUp += this.txt_KeyUp;
				this.txtPadding.KeyUp += this.txt_KeyUp;
				this.txtCmbTexClearColor.KeyUp += this.txt_KeyUp;
				this.txtCmbAlphaClearColor.KeyUp += this.txt_KeyUp;
				this.txtCmbBumpClearColor.KeyUp += this.txt_KeyUp;

				//編集ボタンの値の変更イベント
				EventHandler valueChanged = new EventHandler(this.pluginData_InputChanged);
				// Validated fires after the Validating handlers below have reformatted the text,
				// so OnInputChanged reads normalised values.
				this.txtMovU.Validated += valueChanged;
				this.txtMovV.Validated += valueChanged;
				this.txtSclU.Validated += valueChanged;
				this.txtSclV.Validated += valueChanged;
				this.txtPadding.Validated += valueChanged;
				this.cmbToMat.SelectedIndexChanged += valueChanged;
				this.chkRecursive.CheckedChanged += valueChanged;
				this.chkClone.CheckedChanged += valueChanged;

				//結合ボタン系のチェックボックスの編集
				this.chkCmbTex.CheckedChanged += valueChanged;
				this.chkCmbTexClear.CheckedChanged += valueChanged;
				this.txtCmbTexClearColor.Validated += valueChanged;
				this.chkCmbAlpha.CheckedChanged += valueChanged;
				this.chkCmbAlphaClear.CheckedChanged += valueChanged;
				this.txtCmbAlphaClearColor.Validated += valueChanged;
				this.chkCmbBump.CheckedChanged += valueChanged;
				this.chkCmbBumpClear.CheckedChanged += valueChanged;
				this.txtCmbBumpClearColor.Validated += valueChanged;

				//バッチ実行ボタン系のチェックボックスの編集
				this.txtBakeVColorBorder.Validated += valueChanged;
				this.txtBakeVColorClear.Validated += valueChanged;
				this.txtBakeVColorW.Validated += valueChanged;
				this.txtBakeVColorH.Validated += valueChanged;

				//他の変換情報
				this.chkSelMatTrans.CheckedChanged += this.chkSelMatTrans_CheckedChanged;
				this.cmbSelMat.SelectedIndexChanged += this.cmbSelMat_SelectedIndexChanged;

				//OpenGLキャンバス描画系
				this.cmbResolution.SelectedIndexChanged += this.cmbResolution_SelectedIndexChanged;
				// The display toggles only repaint the canvas; they do not touch the document.
				EventHandler paintRefreshEventHandler = new EventHandler(this.pnlPaint_CallInvalidate);
				this.chkDisplayGrid.CheckedChanged += paintRefreshEventHandler;
				this.chkDisplayFill.CheckedChanged += paintRefreshEventHandler;
				this.chkDisplayBorder.CheckedChanged += paintRefreshEventHandler;
				this.chkDisplayPoly.CheckedChanged += paintRefreshEventHandler;
				this.rdbDisplayNormal.CheckedChanged += paintRefreshEventHandler;
				this.rdbDisplayVColorPreview.CheckedChanged += paintRefreshEventHandler;
				// Closing the resolution drop-down repaints the canvas, while its
				// SelectedIndexChanged resets the mouse state.
				this.cmbResolution.DropDownClosed += paintRefreshEventHandler;
				#endregion

				//プラグインは正常に作成された
				failedNew = false;
			} finally {
				//作成に失敗した場合は破棄します。
				if (failedNew) {
					// This calls the base implementation directly, so this class's Dispose
					// override and ReleaseResources do not run on a failed construction.
					base.Dispose(true);
				}
			}
			#endregion
		}

		#region 破棄
		/// <summary>例外発生時にプロセスのクラッシュを食い止めます。</summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)]Boolean disposing)
		{
			// With disposing true, resources are released through ReleaseResources. base.Dispose
			// is in a finally block, so it runs even if the release throws.
			if (disposing) {
				//CLRとアンマネージ両方のリソースを開放する
				try {
					this.ReleaseResources();
				} finally {
					//CLR管理リソースが割り当たっていたら破棄する
					base.Dispose(true);
				}
			} else {
				//アンマネージリソースのみ開放する
				try {
					this.ReleaseUnmanagedResources();
				} finally {
					//基盤の終了処理
					base.Dispose(false);
				}
			}
		}

		/// <summary>破棄します。</summary>
		private void ReleaseResources()
		{
			this.ReleaseUnmanagedResources();
		}
		#endregion

		/// <summary>ダイアログが開かれているかどうかの検証に使います。</summary>
		public unsafe Int32 Activate(Int32 value)
		{
			// Forwards to the overload that takes a document, passing the pointer the Document
			// currently holds.
			return this.Activate(this.m_docData.MQDocument, value);
		}

		/// <summary>ダイアログの表示状態を取得します。</summary>
		public Int32 IsActivated()
		{
			// The state is read under m_lock. The method reports 0 until the first activation has
			// been handled, whatever the visibility.
			using (var lock_ = new MQCLI.Lock(this.m_lock)) {
				//非アクティブ化の状態のとき
				if (this.m_isFirstActivate) return 0;

				return this.Visible ? 1 : 0;
			}
		}

		/// <summary>ドキュメントが閉じられた際のイベントを受け取って実行します。</summary>
		public unsafe void OnEndDocument()
		{
			// The pointer is cleared before OnMQOLoaded runs, so the guarded Document methods
			// return early until a new pointer is assigned.
			this.m_docData.MQDocument = null;
			this.m_docData.OnMQOLoaded(this, 0);
		}

		/// <summary>頂点色が編集された際のイベントを受け取って実行します。</summary>
		public unsafe void OnMaterialModified(MQCDocument* doc)
		{
			this.m_docData.MQDocument = doc;
			this.m_docData.OnMQOModified(this, false);
		}

		/// <summary>保存が宣言された際のイベントを受け取って実行します。</summary>
		public unsafe void OnSaveDocument(MQCDocument* doc, SByte* filename, MQStationPlugin.SAVE_DOCUMENT_PARAM* param)
		{
			this.m_docData.MQDocument = doc;
			// The first 32 bits of the save parameter are read as flags. A zero value skips
			// OnMQOSave.
			var saveFlags = (UInt32) (*(Int32*) param);
			if (0 != saveFlags) this.m_docData.OnMQOSave(this, saveFlags);
		}
		#region イベント

		/// <summary>入力値の変更をドキュメントに反映します。</summary>
		void pluginData_InputChanged(Object sender, EventArgs e)
		{
			this.m_docData.OnInputChanged(this);
		}

		/// <summary>再描画を呼び出します。</summary>
		void pnlPaint_CallInvalidate(Object sender, EventArgs e)
		{
			this.pnlGL.Invalidate();
		}

		/// <summary>任意バッチ実行スクリプトの実行のために再描画を阻止しつつベイクを行います。</summary>
		unsafe void btnCustomBake_Click(Object sender, EventArgs e)
		{
			#region ガード
			// Custom bake follows the same enable state as the bake button, which the
			// shader-failure path switches off.
			if (!this.btnBakeVColor.Enabled) return;
			#endregion

			this.m_docData.OnCustomBake(this);
		}

		/// <summary>データ再構築ボタンを実行します。</summary>
		unsafe void btnPilotSwitch_Click(object sender, EventArgs e)
		{
			#region ガード
			// An empty document is rebuilt once through OnMQOModified. If it is still empty, a
			// message is shown and the rebuild confirmation is skipped.
			if (m_docData.IsEmpty) {
				m_docData.OnMQOModified(this, true);

				if (m_docData.IsEmpty) {
					Forms.MessageBox.Show("有効なマテリアルデータがありません");
					return;
				}
			}
			#endregion

			#region データの作り直し
			// The data is reloaded only when the user confirms with OK.
			if (Forms.DialogResult.OK == Forms.MessageBox.Show(this, "データをクリアしますか？", string.Empty, Forms.MessageBoxButtons.OKCancel)) {
				m_docData.OnMQOLoaded(this, 0);
			}
			#endregion
		}

		/// <summary>選択中マテリアルの移動量リセットボタンを実行します。</summary>
		void btnMatClr_Click(Object sender, EventArgs e)
		{
			this.m_docData.SelectedMaterialsReset(this);
		}

		/// <summary>選択されたマテリアルの移動先マテリアル名のクリアボタンを実行。</summary>
		void btnToMatClr_Click(Object sender, EventArgs e)
		{
			// Clearing the selection raises cmbToMat.SelectedIndexChanged whenever the index
			// actually changes, and that event runs OnInputChanged before the destinations are
			// cleared.
			this.cmbToMat.SelectedIndex = -1;
			this.m_docData.SelectedMaterialsToMatClear(this);
		}

		/// <summary>移動開始ボタンを実行します。</summary>
		unsafe void btnTrans_Click(Object sender, EventArgs e)
		{
			this.m_docData.TryTrans(this);
		}

		/// <summary>テクスチャ解像度の選択を変更したときのイベントを実行します。</summary>
		void cmbResolution_SelectedIndexChanged(Object sender, EventArgs e)
		{
			// Cell coordinates from the old resolution do not map onto the new grid, so the hover,
			// drag and range-selection state is reset.
			this.m_mousePosition = MainEditForm.EmptyPosition;
			this.m_mouseDragStartPosition = this.m_mousePosition;
			this.m_isMouseRangeSelecting = false;
		}

		/// <summary>選択中の変換情報を紐づけます。</summary>
		void cmbSelMat_SelectedIndexChanged(Object sender, EventArgs e)
		{
			// The flag is set before RefreshDialog so that the refresh can tell the call came from
			// a combo box selection.
			this.m_docData.IsComboboxIndexSelecting = true;
			this.m_docData.RefreshDialog(this, -1);
		}

		/// <summary>OpenGLがペイントを実行する前に呼ばれます。</summary>
		unsafe void pnlGL_GLPrePaintOnce(Object sender, ComponentModel.CancelEventArgs e)
		{
			//描画対象オブジェクトへのアクセス権を獲得します。
			using (var lock_ = new MQCLI.Lock(this.m_drawLock)) {
				// MakeCurrent makes the GL calls below act on this control's context. If sender is
				// not a GLControl, the null reference is caught and shown by the catch below.
				var glControl = sender as OpenTK.GLControl;
				Int32 vertexShader = 0, fragmentShader = 0;
				try {
					glControl.MakeCurrent();
					// The program handle starts at 0 so that any failure path leaves 0, which
					// triggers the fallback after the try block.
					this.m_glShaderProgram = 0;

					//シェーダーを作成します。
					vertexShader   = OpenTK.Graphics.OpenGL.GL.CreateShader(OpenTK.Graphics.OpenGL.ShaderType.VertexShader);
					fragmentShader = OpenTK.Graphics.OpenGL.GL.CreateShader(OpenTK.Graphics.OpenGL.ShaderType.FragmentShader);
					// These are pass-through shaders: vertices keep their given position, and
					// fragments take the interpolated vertex colour.
					OpenTK.Graphics.OpenGL.GL.ShaderSource(vertexShader  , "void main(void) { gl_Position=gl_Vertex; gl_FrontColor=gl_Color; }");
					OpenTK.Graphics.OpenGL.GL.ShaderSource(fragmentShader, "void main(void) { gl_FragColor = gl_Color; }");

					//それぞれのシェーダーをコンパイルして
					//結果を受け取る変数
					//コンパイルを実行して
					int vertexShaderCompile, fragmentShaderCompile;
					OpenTK.Graphics.OpenGL.GL.CompileShader(vertexShader);
					OpenTK.Graphics.OpenGL.GL.GetShader(vertexShader, OpenTK.Graphics.OpenGL.ShaderParameter.CompileStatus, out vertexShaderCompile);
					if (vertexShaderCompile == 0) {
						var vertexShaderCompileResult = new System.Text.StringBuilder();
						// The log is fetched with a 4096-character cap and shown to the user. The
						// link is then skipped.
						OpenTK.Graphics.OpenGL.GL.GetShaderInfoLog(vertexShader, 4096, out var vertexShaderCompileResultLength, vertexShaderCompileResult);
						Forms.MessageBox.Show(vertexShaderCompileResult.ToString(), "VertexShader CompileError");
					}
					OpenTK.Graphics.OpenGL.GL.CompileShader(fragmentShader);
					OpenTK.Graphics.OpenGL.GL.GetShader(fragmentShader, OpenTK.Graphics.OpenGL.ShaderParameter.CompileStatus, out fragmentShaderCompile);
					if (fragmentShaderCompile == 0) {
						var fragmentShaderCompileResult = new System.Text.StringBuilder();
						OpenTK.Graphics.OpenGL.GL.GetShaderInfoLog(fragmentShader, 4096, out var fragmentShaderCompileResultLength, fragmentShaderCompileResult);
						Forms.MessageBox.Show(fragmentShaderCompileResult.ToString(), "FragmentShader CompileError");
					}

					//シェーダーのコンパイル結果がいずれも0でなかったなら
					if (vertexShaderCompile != 0 && fragmentShaderCompile != 0) {
						{
							//シェーダープログラムを作成して、
							//シェーダーをそこにアタッチ。
							var shaderProgram = this.m_glShaderProgram = OpenTK.Graphics.OpenGL.GL.CreateProgram();
							OpenTK.Graphics.OpenGL.GL.AttachShader(shaderProgram, vertexShader);
							OpenTK.Graphics.OpenGL.GL.AttachShader(this.m_glShaderProgram, fragmentShader);

							//シェーダープログラムをリンク
							OpenTK.Graphics.OpenGL.GL.LinkProgram(this.m_glShaderProgram);

							//リンクの成否を判定
							Int32 success = default;
							OpenTK.Graphics.OpenGL.GL.GetProgram(this.m_glShaderProgram, OpenTK.Graphics.OpenGL.ProgramParameter.LinkStatus, out success);
							// A failed link deletes the program and resets the handle to 0, so the
							// fallback below runs.
							if (success == 0) {
								var shaderError = new System.Text.StringBuilder();
								OpenTK.Graphics.OpenGL.GL.GetProgramInfoLog(this.m_glShaderProgram, 4096, out var shaderErrorLength, shaderError);
								OpenTK.Graphics.OpenGL.GL.DeleteProgram(this.m_glShaderProgram);
								this.m_glShaderProgram = 0;
								Forms.MessageBox.Show(shaderError.ToString(), "LinkProgram Error");
							}
						}
					}
				} catch (Exception ex) {
					Forms.MessageBox.Show(ex.ToString());
				} finally {
					// Deleting the shaders after linking is allowed in OpenGL. A shader attached
					// to a program is only marked for deletion, and the linked program keeps
					// working.
					if (vertexShader != 0) OpenTK.Graphics.OpenGL.GL.DeleteShader(vertexShader);
					if (fragmentShader != 0) OpenTK.Graphics.OpenGL.GL.DeleteShader(fragmentShader);
				}

				//シェーダーの作成に成功しているかどうかで場合分けしたいので先に判定します。
				if (0 == this.m_glShaderProgram) {
					//頂点色描画モードを無効にして
					if (rdbDisplayVColorPreview.Checked) {
						// The preview falls back to normal mode before its radio button is
						// disabled, so no mode that needs the shader stays selected.
						rdbDisplayNormal.Checked = true;
					}
					this.btnBakeVColor.Enabled = false;
					this.btnCustomBake.Visible = false;
					this.rdbDisplayVColorPreview.Enabled = false;
				}
			}
		}

		/// <summary>リアルタイムでテクスチャ名のアップデートを行います。</summary>
		void txt_KeyUp(Object sender, Forms.KeyEventArgs e)
		{
			// Escape rewrites the box from the document, discarding the edit. Return applies the
			// edit at once, without waiting for focus to leave the box.
			switch (e.KeyCode) {
				case Forms.Keys.Escape:
				//テキストボックスの値を変換前に戻したい
				this.m_docData.RefreshDialog(this, -1);
				break;
				case Forms.Keys.Return:
				//テキストボックスの値を反映させたい
				if (sender is Forms.TextBox) this.pluginData_InputChanged(sender, EventArgs.Empty);
				break;
			}
		}

		/// <summary>
		/// Valid text is normalised, and the control's Tag, when set, serves as a format string;
		/// for example, Tag "0.000" turns "1.5" into "1.500". If formatting with the Tag throws,
		/// the default format is used. Invalid text is restored through RefreshDialog. e.Cancel is
		/// never set, so focus always moves on.
		/// </summary>
		void txt_FloatValidating(Object sender, ComponentModel.CancelEventArgs e)
		{
			var ctrl = sender as Forms.Control;
			if (null != ctrl) {
				if (float.TryParse(ctrl.Text, out var value)) {
					if (null != ctrl.Tag) {
						try {
							ctrl.Text = value.ToString(ctrl.Tag.ToString());
							return;
						}
						catch { }
					}
					ctrl.Text = value.ToString();
				} else {
					this.m_docData.RefreshDialog(this, -1);
				}
			}

		}

		/// <summary>
		/// The value is parsed as an int and stored as its absolute value, formatted by Tag if
		/// possible. For example, "-64" becomes "64". Unparsable text is restored from the
		/// document.
		/// </summary>
		void txt_AbsIntValidating(Object sender, ComponentModel.CancelEventArgs e)
		{
			var ctrl = sender as Forms.Control;
			if (null != ctrl) {
				if (int.TryParse(ctrl.Text, out var value)) {
					value = Math.Abs(value);
					if (null != ctrl.Tag) {
						try {
							ctrl.Text = value.ToString(ctrl.Tag.ToString());
							return;
						}
						catch { }
					}
					ctrl.Text = value.ToString();
				} else {
					this.m_docData.RefreshDialog(this, -1);
				}
			}

		}

		/// <summary>
		/// Hex text is normalised to eight upper-case digits unless Tag supplies a format. For
		/// example, "ff" becomes 255 and then "000000FF".
		/// </summary>
		void txt_ColorValidating(Object sender, ComponentModel.CancelEventArgs e)
		{
			var ctrl = sender as Forms.Control;
			if (null != ctrl) {
				if (int.TryParse(ctrl.Text, Globalization.NumberStyles.AllowHexSpecifier, null, out var value)) {
					if (null != ctrl.Tag) {
						try {
							ctrl.Text = value.ToString(ctrl.Tag.ToString());
							return;
						}
						catch { }
					}
					ctrl.Text = value.ToString("X8");
				} else {
					this.m_docData.RefreshDialog(this, -1);
				}
			}

		}

		void chkSelMatTrans_CheckedChanged(Object sender, EventArgs e)
		{
			if (this.chkSelMatTrans.CheckState != Forms.CheckState.Indeterminate) {
				// Once the user picks a definite state, ThreeState is turned off, so later clicks
				// toggle only between checked and unchecked.
				this.chkSelMatTrans.ThreeState = false;
			}
			this.pluginData_InputChanged(sender, e);
		}
		#endregion
	}
}
