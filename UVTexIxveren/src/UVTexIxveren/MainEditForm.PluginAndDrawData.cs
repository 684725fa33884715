/*
 * Connects the host's command-plugin callbacks to the edit dialog and holds the drawing state for
 * one material. Plugin keeps a single MainEditForm reference. Each notification is forwarded to it
 * when it exists and ignored otherwise, and Exit drops the reference after letting the dialog
 * finish. OnException appends exception details to a log file under a named mutex and then shows a
 * message box. MaterialDrawData pairs a rectangle and UV add and multiply values with a brush and
 * pen that it owns and disposes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using MQStationPlugin;


namespace UVTexIxveren
{
    //----------------------------------------------------------------
    public partial class MainEditForm : MainForm
    {
        /// <summary>ダイアログを保持するプラグイン</summary>
        public class Plugin : MQCLI.Plugins.CommandPlugin
        {
            /// <summary>ダイアログ参照用</summary>
            private MainEditForm m_dlg = null;

            /// <summary>ダイアログの表示切替</summary>
            /// <param name="doc">対象のドキュメント</param>
            /// <param name="flag">表示フラグ</param>
            /// <returns>ダイアログが無い時はflagをそのまま返す</returns>
            unsafe override public int Activate(MQCDocument* doc, int flag)
            {
                if (null != m_dlg)
                {
                    // The dialog decides the returned state; without a dialog the requested flag
                    // is passed back unchanged.
                    return m_dlg.Activate(doc, flag);
                }
                return flag;
            }//Activate():関数

            /// <summary>終了処理</summary>
            override public void Exit()
            {
                if (null != m_dlg)
                {
                    m_dlg.Exit();
                }
                // From here on every callback takes its no-dialog path: Activate returns flag and
                // IsActivated returns 0.
                m_dlg = null;
                return;
            }//Exit():関数

            /// <summary>ダイアログがアクティブかどうか</summary>
            /// <param name="doc">対象のドキュメント</param>
            /// <returns>0:非アクティブ 1:アクティブ</returns>
            unsafe override public int IsActivated(MQCDocument* doc)
            {
                if (null != m_dlg)
                {
                    return m_dlg.IsActivated();
                }
                return 0;
            }//IsActivated():関数

            /// <summary>ドキュメント通知：終了</summary>
            /// <param name="doc">対象のドキュメント</param>
            unsafe override public void OnEndDocument(MQCDocument* doc)
            {
                if (null != m_dlg)
                {
                    m_dlg.OnEndDocument();
                }
                return;
            }//OnEndDocument():関数

            /// <summary>ドキュメント通知：マテリアルに変更があった</summary>
            /// <param name="doc">対象のドキュメント</param>
            unsafe override public void OnMaterialModified(MQCDocument* doc)
            {
                if (null != m_dlg)
                {
                    m_dlg.OnMaterialModified(doc);
                }
                return;
            }//OnMaterialModified():関数

            /// <summary>ドキュメント通知：読み込まれた</summary>
            /// <param name="doc">対象のドキュメント</param>
            /// <param name="filename">読まれたファイル</param>
            /// <param name="param">読み込み状態</param>
            unsafe override public void OnNewDocument(MQCDocument* doc, sbyte* filename, NEW_DOCUMENT_PARAM* param)
            {
                if (null != m_dlg)
                {
                    m_dlg.OnNewDocument(doc, filename, param);
                }
                return;
            }//OnNewDocument():関数

            /// <summary>ドキュメント通知：マテリアルリストが更新された</summary>
            /// <param name="doc">対象のドキュメント</param>
            unsafe override public void OnUpdateMaterialList(MQCDocument* doc)
            {
                if (null != m_dlg)
                {
                    // Material list changes reuse the material-modified handler, which stores doc
                    // and calls OnMQOModified.
                    m_dlg.OnMaterialModified(doc);
                }
                return;
            }//OnUpdateMaterialList():関数

            /// <summary>ドキュメント通知：オブジェクトリストが更新された</summary>
            /// <param name="doc">対象のドキュメント</param>
            unsafe override public void OnUpdateObjectList(MQCDocument* doc)
            {
                if (null != m_dlg)
                {
                    // Object list changes go through the same material-modified handler, so the
                    // dialog rebuilds the same way.
                    m_dlg.OnMaterialModified(doc);
                }
                return;
            }//OnUpdateObjectList:関数

            /// <summary>ドキュメント通知：保存された</summary>
            /// <param name="doc">対象のドキュメント</param>
            /// <param name="filename">保存されたファイル</param>
            /// <param name="param">保存状態</param>
            unsafe override public void OnSaveDocument(MQCDocument* doc, sbyte* filename, SAVE_DOCUMENT_PARAM* param)
            {
                if (null != m_dlg)
                {
                    m_dlg.OnSaveDocument(doc, filename, param);
                }
                return;
            }//OnSaveDocument():関数

            /// <summary>例外発生時の共通処理
            /// 例外内容をログファイルに追記し、メッセージを表示する。</summary>
            /// <param name="ex">発生した例外</param>
            /// <returns>常にtrue</returns>
            unsafe public virtual bool OnException(System.Exception ex)
            {
                // The plugin name, EnumString and the log name together form the mutex name, so
                // every caller that uses the same three strings shares one system-wide lock on the
                // log.
                string plugName = new string(GetPlugInName());
                string enumString = new string(EnumString());
                // A relative path, so the log is written to the process's current directory.
                string errorLogFileName = "exception.txt";
                string exceptionMessage =
                    string.Format("Exception happened. Check error log.{0}{1}", Environment.NewLine, errorLogFileName);

                string errorMes = null;              //表示用の例外内容
                bool fileCreated = false;            //ログファイルに書き込めた
                int lockTimeout = -1;                //ログファイルへの書き込み待ち時間
                Mutex mtex = null;
                bool mtexOwned = false;              //ミューテックスを所有している
                Assembly execAssembly = null;
                StreamWriter sw = null;

                try
                {
                    bool createdNew;
                    // Because initiallyOwned is true, createdNew being true means this call
                    // already owns the mutex; otherwise it must wait below.
                    mtex = new Mutex(true, plugName + enumString + errorLogFileName, out createdNew);
                    mtexOwned = createdNew;
                    errorMes = Module1.FormatExceptionDetails(ex, "\t", 0);

                    if (null != mtex)
                    {
                        // lockTimeout is -1 and Math.Max(-1, -1) is -1, which WaitOne treats as
                        // waiting with no time limit; its result records whether ownership was
                        // gained.
                        if (!createdNew)
                        {
                            //他の書き込みが終わるのを待つ
                            mtexOwned = mtex.WaitOne(Math.Max(-1, lockTimeout));
                        }

                        // GetEntryAssembly returns null when the host is not managed; the plug-in's
                        // own assembly is logged then.
                        execAssembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
                        // Opened in append mode, so earlier entries stay. Each entry holds the
                        // assembly name, its location, the time as yyyyMMdd_HHmmss and the
                        // exception details.
                        sw = new StreamWriter(errorLogFileName, true);
                        sw.WriteLine(execAssembly.ToString());
                        sw.WriteLine(execAssembly.Location);
                        DateTime dt = System.DateTime.Now;

                        sw.WriteLine("happened at " + dt.ToString("yyyyMMdd_HHmmss"));
                        sw.WriteLine(Module1.FormatExceptionDetails(ex, "\t", 1));
                        sw.Close();
                        fileCreated = true;
                    }
                }
                catch (Exception)
                {
                    //ログファイルのアクセスに失敗
                }
                finally
                {
                    //ログファイルを閉じ、次の書き込みのためにミューテックスを解放する
                    if (null != sw) sw.Dispose();
                    // ReleaseMutex is called only when owned, because releasing a mutex the thread
                    // does not own throws.
                    if (mtexOwned) mtex.ReleaseMutex();
                    if (null != mtex) mtex.Dispose();
                }

                // Any failure above leaves fileCreated false. The message then carries the details
                // formatted earlier instead of pointing at the log file, and they are left out if
                // that formatting itself failed.
                if (!fileCreated)
                {
                    exceptionMessage = "Log File AccessError.";
                    if (null != errorMes)
                    {
                        exceptionMessage += errorMes;
                    }
                }
                MessageBox.Show(exceptionMessage, enumString);
                return true;
            }//OnException():関数
        }//Plugin:クラス

        //----------------------------------------------------------------
        /// <summary>描画用状態データ</summary>
        public class MaterialDrawData : IDisposable
        {
            /// <summary>
            /// The add and multiply values for U and V, and the current-material flag, are plain
            /// public fields that callers set after construction.
            /// </summary>
            public double addU;
            public double addV;
            public double mulU;
            public double mulV;
            public bool isCurrent;

            /// <summary>矩形</summary>
            public RectangleF rect;

            /// <summary>グループ毎の描画ブラシ</summary>
            public Brush matBrush;
            /// <summary>グループ毎の描画ペン</summary>
            public Pen matPen;

            /// <summary>コンストラクタ</summary>
            /// <param name="rc">UV座標を描画コントロールの描画サイズにスケーリングしたもの。</param>
            /// <param name="brush">描画ブラシ</param>
            /// <param name="pen">描画ペン</param>
            public MaterialDrawData(RectangleF rc, Brush brush, Pen pen)
            {
                // The brush and pen become owned by this object and Dispose disposes them. One
                // brush or pen must therefore not be shared between instances or used after
                // disposal.
                this.rect = rc;
                this.matBrush = brush;
                this.matPen = pen;
                return;
            }//MaterialDrawData():関数

            /// <summary>明示的な破棄時の処理</summary>
            private void DisposeManaged()
            {
                ReleaseDrawResources();
                return;
            }//DisposeManaged():関数

            /// <summary>ブラシとペンの解放</summary>
            private void ReleaseDrawResources()
            {
                // Each resource is set to null after disposal, so a second Dispose call does
                // nothing more.
                if (null != matBrush)
                {
                    matBrush.Dispose();
                    matBrush = null;
                }
                if (null != matPen)
                {
                    matPen.Dispose();
                    matPen = null;
                }
                return;
            }//ReleaseDrawResources():関数

            protected virtual void Dispose(bool disposing)
            {
                // Both branches release the brush and pen, so the flag only chooses which path
                // gets there.
                if (disposing)
                {
                    DisposeManaged();
                }
                else
                {
                    ReleaseDrawResources();
                }
                return;
            }//Dispose():関数

            /// <summary>描画リソースの開放</summary>
            public void Dispose()
            {
                Dispose(true);
                // Called after cleanup so the garbage collector skips finalization for this
                // object.
                GC.SuppressFinalize(this);
                return;
            }//Dispose():関数

        }//MaterialDrawData:クラス

        //----------------------------------------------------------------
    }//MainEditForm:クラス
    //----------------------------------------------------------------
}//名前空間
