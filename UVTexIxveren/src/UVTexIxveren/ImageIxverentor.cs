/*
 * Gathers the images to merge from one material into another and writes the results out. Set looks
 * up an EditData's source and target materials by id. It stores the source's image, read from the
 * attribute path for map_type, in a SourceDictionary keyed by that path, and hands the target side
 * to the DestinationDictionary along with the scale and clear options. Each DestImageItem owns an
 * output Bitmap and a native container for its material id; it can be sized, optionally cleared,
 * drawn onto at an offset and scale, and then saved. errorMessage joins two collected error lists,
 * and Dispose releases both dictionaries.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace UVTexIxveren
{
    partial class ImageIxverentor : IDisposable
    {
        // StreamedReadonlyImageItem.pathをキーにStreamedReadonlyImageItemを格納する辞書
        public class SourceDictionary : Dictionary<String, StreamedReadonlyImageItem>, IDisposable
        {
            //
            // メソッド
            //
            void releaseManagedResorces()
            {
                // Every non-null item is disposed before Clear drops the entries, so no Bitmap
                // stays open once the dictionary is emptied.
                foreach (var key in Keys)
                {
                    if ((key != default(String)) && ContainsKey(key))
                        if (this[key] != null)
                            this[key].Dispose();
                }

                this.Clear();
            }
            public StreamedReadonlyImageItem Set(StreamedReadonlyImageItem item)
            {
                // An item with no path or no loaded image is turned away with null, so a file that
                // failed to load never becomes an entry.
                if ((item == default(StreamedReadonlyImageItem)) ||
                    String.IsNullOrEmpty(item.path) ||
                    (item.img == default(Bitmap)))
                    return default(StreamedReadonlyImageItem);

                // The path is the key, so the entry always holds the latest item given for that
                // path.
                if (this.ContainsKey(item.path))
                    this[item.path] = item;
                else
                    this.Add(item.path, item);

                return item;
            }
            public unsafe StreamedReadonlyImageItem Set(MQCDocument* doc, MQCMaterial* mat, UInt32 map_type)
            {
                // Reads mat's attribute string for map_type and loads the image at that path. The
                // result goes through Set above, so a material without a usable image yields null.
                return Set(new StreamedReadonlyImageItem(Module1.GetMaterialAttributeString(doc, mat, map_type)));
            }

            protected virtual void Dispose(Boolean disposing)
            {
                if (disposing)
                {
                    releaseManagedResorces();
                }
                else
                    releaseManagedResorces();
            }
            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        public class DestImageItem : IDisposable
        {
            //
            // フィールド
            //
            public Boolean isClearOnIxverente;
            /// <summary>
            /// An ARGB value in the layout that Color.FromArgb(int) expects, used only when
            /// isClearOnIxverente is set.
            /// </summary>
            public int clrColor;
            int m_expectHeight, m_expectWidth;
            unsafe std.TreeContainer* m_ownerMat;
            String m_path;
            System.Drawing.Imaging.ImageFormat m_fileFormat;
            System.Drawing.Imaging.PixelFormat m_pixelFormat;
            Bitmap m_img;
            /// <summary>
            /// An output image at path for the material with the unique id: the file's current
            /// image when there is one (drawn over), else none until Resize. Only *.bmp and *.png
            /// have a file format; other paths are never saved.
            /// </summary>
            public unsafe DestImageItem(String path, UInt32 ownerMaterialID)
            {
                m_path = path;
                m_pixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
                // The extension test ignores case: "A.PNG" gives Png and "a.bmp" gives Bmp.
                // "a.jpg" gives null, which later makes TrySave return false.
                String ext = System.IO.Path.GetExtension(path).ToLowerInvariant();
                m_fileFormat = (ext == ".png") ? System.Drawing.Imaging.ImageFormat.Png
                    : (ext == ".bmp") ? System.Drawing.Imaging.ImageFormat.Bmp : default(System.Drawing.Imaging.ImageFormat);
                // The file's image is copied into a new Bitmap before the reader is disposed, so
                // m_img stays valid afterwards. When nothing loads, m_img stays null until Resize.
                using (var current = new StreamedReadonlyImageItem(path))
                {
                    if (current.img != default(Bitmap))
                        m_img = new Bitmap(current.img);
                }
                // The native container built from the material id belongs to this item and is
                // released in releaseUnManagedResorces.
                m_ownerMat = Module1.ConstructContainer(ownerMaterialID);
            }
            /// <summary>
            /// The size that holds every source at its scale pixel for pixel: each call can only
            /// grow it.
            /// </summary>
            public void Expect(int width, int height)
            {
                // Example: Expect(512, 256) followed by Expect(256, 1024) leaves the expected size
                // at 512 by 1024.
                m_expectWidth = Math.Max(m_expectWidth, width);
                m_expectHeight = Math.Max(m_expectHeight, height);
            }
            //
            // プロパティ
            //
            /// <summary>
            /// 該当画像を適用するマテリアル
            /// </summary>
            public unsafe std.TreeContainer* ownerMat { get { return m_ownerMat; } }
            /// <summary>
            /// 画像ファイルへのパス
            /// </summary>
            public String path { get { return m_path; } }
            /// <summary>
            /// 申し送り上の許されたファイル形式
            /// </summary>
            public System.Drawing.Imaging.ImageFormat fileFormat { get { return m_fileFormat; } }
            /// <summary>
            /// 画像
            /// </summary>
            public Bitmap img { get { return m_img; } }
            /// <summary>
            /// 期待される画像の幅
            /// </summary>
            public int expectWidth { get { return m_expectWidth; } }
            /// <summary>
            /// 期待される画像の高さ
            /// </summary>
            public int expectHeight { get { return m_expectHeight; } }
            /// <summary>
            /// 画像が無いか、大きさが空の場合に true
            /// </summary>
            public Boolean isNullOrEmpty
            {
                get
                {
                    return ImageIxverentor.IsNullOrEmpty(m_img);
                }
            }
            //
            // メソッド
            //
            void releaseManagedResorces()
            {
                // The field is nulled after disposal, and the container is nulled after release,
                // so a second call finds both empty and does nothing.
                if (m_img != default(Bitmap))
                    m_img.Dispose(); m_img = default(Bitmap);
                releaseUnManagedResorces();
            }
            unsafe void releaseUnManagedResorces()
            {
                //
                // メモリエラー対策
                //
                if (m_ownerMat != default(std.TreeContainer*))
                    Module1.DisposeContainer(m_ownerMat, 1u); m_ownerMat = default(std.TreeContainer*);
            }
            /// <summary>
            /// 画像サイズを変更し、かつ画像の内容を
            /// クリアします
            /// </summary>
            public void Resize(int x,int y)
            {
                //
                // [m_img]を再構築する
                // ここでは、InvalidatE() も 
                // Refresh() も行えない
                //
                if (m_img != default(Bitmap))
                    m_img.Dispose();
                // The old image is disposed and replaced by a blank 32-bit ARGB bitmap, so
                // anything drawn earlier is lost. x and y pass through Module1.abs first.
                m_img = new Bitmap(Module1.abs(x), Module1.abs(y), m_pixelFormat);
            }
            /// <summary>
            /// オプションの監視下でテクスチャを最初にクリアします
            /// </summary>
            public void TryClearTexture()
            {
                Graphics g = default(Graphics);

                // Nothing happens unless isClearOnIxverente is set and an image exists. clrColor
                // is read as ARGB, so 0 clears to fully transparent black.
                if (this.isClearOnIxverente && (m_img != default(Bitmap)))
                {
                    try
                    {
                        g = Graphics.FromImage(m_img);
                        System.Drawing.Color c = System.Drawing.Color.FromArgb(clrColor);
                        g.Clear(c);
                    }
                    finally
                    {
                        if (g != default(Graphics))
                            g.Dispose();
                    }
                }
            }
            /// <summary>
            /// 現在の画像を仲介してコアとなる描画処理を行います
            /// </summary>
            /// <param name="src">統合元の画像</param>
            /// <param name="movU">横方向の移動量（オフセット）[0,1]</param>
            /// <param name="movV">縦方向の移動量（オフセット）[0,1]</param>
            /// <param name="sclU">横方向の拡大率 [0,1]</param>
            /// <param name="sclV">縦方向の拡大率 [0,1]</param>
            public void TryDraw(Bitmap src,
                                        float movU, float movV,
                                        float sclU, float sclV)
            {
                Graphics g = default(Graphics);

                if ((src != default(Bitmap)) && (m_img != default(Bitmap)))
                {
                    // Any exception while drawing is caught so the caller can go on with other
                    // sources; the Graphics is still disposed in finally.
                    try
                    {
                        g = Graphics.FromImage(m_img);
                        // Clipping to the destination bounds cuts off any part of a source placed
                        // outside, instead of growing the image.
                        Rectangle r = new Rectangle(0, 0, m_img.Width, m_img.Height);
                        g.SetClip(r);
                        // Offsets and scales are fractions of the destination size. On a 1024 by
                        // 512 image, movU 0.5, movV 0, sclU 0.5 and sclV 1 stretch the source into
                        // the right half: 512 by 512, starting at x 512.
                        RectangleF rf = new RectangleF(m_img.Width * movU, m_img.Height * movV, m_img.Width * sclU, m_img.Height * sclV);
                        g.DrawImage(src, rf);
                    }
                    catch (Exception) { }
                    finally
                    {
                        if (g != default(Graphics))
                            g.Dispose();
                    }
                }
            }
            public Boolean TrySave()
            {
                Bitmap bmp = default(Bitmap);
                Exception ex = default(Exception);

                // Returns false without writing when there is no path, the extension gave no
                // format, or no image was ever loaded or sized.
                if (String.IsNullOrEmpty(m_path) ||
                    (m_fileFormat == default(System.Drawing.Imaging.ImageFormat)) ||
                    (m_img == default(Bitmap)))
                {
                    return false;
                }
                try
                {
                    Rectangle reg = new Rectangle(0, 0, this.img.Width, this.img.Height);
                    // A 32bppArgb clone is saved rather than m_img itself, and the clone is
                    // disposed in finally, so m_img is untouched after saving.
                    bmp = this.img.Clone(reg, this.m_pixelFormat);
                    bmp.Save(m_path, this.m_fileFormat);
                }
                catch (Exception e)
                {
                    ex = e;
                    // A failure is shown in a message box with the nested exception text and
                    // reported as false, not rethrown.
                    System.Windows.Forms.MessageBox.Show(DotNetEx.String.Extention.ToNestedMultilineString(ex));
                    return false;
                }
                finally
                {
                    if (bmp != default(Bitmap))
                        bmp.Dispose();
                }

                return true;
            }

            /// <summary>
            /// With true, both the image and the native container are released; with false, only
            /// the container is released.
            /// </summary>
            protected virtual void Dispose(Boolean disposing)
            {
                if (disposing)
                {
                    releaseManagedResorces();
                }
                else
                    releaseUnManagedResorces();
            }
            /// <summary>
            /// IDisposable 実装
            /// </summary>
            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        public partial class DestinationDictionary : Dictionary<String, DestImageItem>
        {
        }

        //
        // フィールド
        //
        DocumentFormat m_payload;
        unsafe MQCDocument* m_doc;
        SourceDictionary m_sources;
        DestinationDictionary m_destinations;
        /// <summary>
        /// m_errEmptyPath is handed to DestinationDictionary.Set in Set, and errorMessage prints it
        /// under the missing-output-path heading. m_errCirculation is printed under the heading for
        /// an image named as both merge target and source.
        /// </summary>
        StringBuilder m_errEmptyPath, m_errCirculation;
        //
        // プロパティ
        //
        public static Boolean IsNullOrEmpty(Bitmap img)
        {
            // Null, a width or height of zero or less, or a Bitmap whose size cannot be read (for
            // example after disposal) all count as empty.
            try
            {
                if (img != default(Bitmap))
                {
                    return (img.Width <= 0) || (img.Height <= 0);
                }
            }
            catch (Exception) { }

            return true;
        }
        public DestinationDictionary destinations { get { return m_destinations; } }
        public String errorMessage
        {
            get
            {
                StringBuilder s = default(StringBuilder);
                String setEmpText;
                String cdEmpText;

                //
                // [m_errEmptyPath] -> setEmpText
                // [m_errCirculation] -> cdEmpText
                //
                setEmpText = m_errEmptyPath.ToString();
                cdEmpText = m_errCirculation.ToString();

                // When both lists are empty the result is String.Empty. Otherwise each non-empty
                // list gets its own heading, with the empty-path list first.
                if (String.IsNullOrEmpty(setEmpText) && String.IsNullOrEmpty(cdEmpText))
                    return string.Empty;

                s = new StringBuilder();

                if (!String.IsNullOrEmpty(setEmpText))
                {
                    s.AppendLine("以下のマテリアルに出力先のテクスチャファイルパスが設定されていません。");
                    s.AppendLine(setEmpText);
                }
                if (!String.IsNullOrEmpty(cdEmpText))
                {
                    s.AppendLine("以下の画像は統合先に指定されていますが、統合元にも指定されています。（循環エラー）");
                    s.AppendLine(cdEmpText);
                }

                return s.ToString();
            }
        }
        public SourceDictionary sources { get { return m_sources; } }
        //
        // メソッド
        //
        void releaseManagedResorces()
        {
            // Each dictionary is disposed and its field nulled, so a repeated Dispose finds
            // nothing left to release.
            if (m_sources != default(SourceDictionary))
                m_sources.Dispose(); m_sources = default(SourceDictionary);

            if (m_destinations != default(DestinationDictionary))
                m_destinations.Dispose(); m_destinations = default(DestinationDictionary);
        }
        unsafe void Set(
            MQCDocument* doc,
            UInt32 map_type,
            [MarshalAs(UnmanagedType.U1)] Boolean isClearOnIxverente, int clrColor,
            EditData data)
        {
            MQCMaterial* setMat, fromMat;
            DestImageItem item;

            item = default(DestImageItem);

            // A null EditData, or one whose IsTransExecutableStatus is false, adds nothing.
            if ((data == default(EditData)) || !data.IsTransExecutableStatus)
                return;

            fromMat = Module1.FindMaterialById(doc, data.UniqueID);
            setMat = Module1.FindMaterialById(doc, data.ToMaterialID);
            // Something is stored only when both the UniqueID source and the ToMaterialID target
            // resolve to materials. The source entry passed on can still be null when that
            // material's image does not load.
            if ((fromMat != default(MQCMaterial*) && (setMat != default(MQCMaterial*))))
            {
                //
                // データの格納
                //
                item = m_destinations.Set(doc, setMat, map_type,
                    m_errEmptyPath,
                    m_sources.Set(doc, fromMat, map_type),
                    data.ScaleU, data.ScaleV,
                    isClearOnIxverente, clrColor);
            }
        }

        //
        // メソッド
        //
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            // Both branches release the dictionaries, so the result is the same whatever disposing
            // is.
            if (disposing)
            {
                releaseManagedResorces();
            }
            else
                releaseManagedResorces();
        }
        /// <summary>
        /// IDisposable 実装
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
