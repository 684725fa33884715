using System;
using System.Text;

namespace UVTexIxveren
{
    partial class ImageIxverentor
    {
        public partial class DestinationDictionary : IDisposable
        {
            /// <summary>
            /// Registers the target material's image of map_type as the destination of source: an
            /// empty path is reported in errEmptyPath; a path registered before is shared. The
            /// destination is made large enough for the source at scale sclU, sclV. Null when
            /// nothing is registered.
            /// </summary>
            public unsafe DestImageItem Set(MQCDocument* doc, MQCMaterial* mat, UInt32 map_type,
                StringBuilder errEmptyPath, StreamedReadonlyImageItem source,
                float sclU, float sclV, Boolean isClearOnIxverente, int clrColor)
            {
                String path = Module1.GetMaterialAttributeString(doc, mat, map_type);
                if (String.IsNullOrEmpty(path))
                {
                    errEmptyPath.AppendLine(mat->GetName());
                    return default(DestImageItem);
                }
                if (source == default(StreamedReadonlyImageItem))
                    return default(DestImageItem);

                DestImageItem item;
                if (!TryGetValue(path, out item))
                {
                    item = new DestImageItem(path, (UInt32)mat->GetUniqueID());
                    Add(path, item);
                }
                item.isClearOnIxverente = isClearOnIxverente;
                item.clrColor = clrColor;
                item.Expect((int)(source.img.Width / Math.Abs(sclU)), (int)(source.img.Height / Math.Abs(sclV)));
                return item;
            }

            public void Dispose()
            {
                foreach (DestImageItem item in Values)
                    item.Dispose();
                Clear();
            }
        }

        /// <summary>
        /// テクスチャ統合: for each checked kind (texture, alpha, bump) the source material's image
        /// of every executable setting with a target is drawn, scaled and moved, into the target
        /// material's image (cleared first when asked), and the targets are saved. A target
        /// without a path, or a target that is also a source, is reported in errorMessage instead.
        /// </summary>
        public unsafe ImageIxverentor(MQCDocument* doc, DocumentFormat payload)
        {
            m_doc = doc;
            m_payload = payload;
            m_sources = new SourceDictionary();
            m_destinations = new DestinationDictionary();
            m_errEmptyPath = new StringBuilder();
            m_errCirculation = new StringBuilder();

            var maps = new[]
            {
                new { type = Module1.MapTexture, on = payload.IsIxverenteTexture, clear = payload.IsClrTextureOnIxverente, color = payload.TextureClearColor },
                new { type = Module1.MapAlpha, on = payload.IsIxverenteAlpha, clear = payload.IsClrAlphaOnIxverente, color = payload.AlphaClearColor },
                new { type = Module1.MapBump, on = payload.IsIxverenteBump, clear = payload.IsClrBumpOnIxverente, color = payload.BumpClearColor },
            };
            foreach (var map in maps)
            {
                if (!map.on) continue;
                foreach (EditData data in payload.EditDataItems)
                    Set(doc, map.type, map.clear, map.color, data);
            }

            foreach (String path in m_destinations.Keys)
            {
                if (m_sources.ContainsKey(path))
                    m_errCirculation.AppendLine(path);
            }

            foreach (DestImageItem dest in m_destinations.Values)
            {
                if (m_sources.ContainsKey(dest.path))
                    continue;
                if (dest.isNullOrEmpty)
                    dest.Resize(dest.expectWidth, dest.expectHeight);
                dest.TryClearTexture();
            }
            foreach (var map in maps)
            {
                if (!map.on) continue;
                foreach (EditData data in payload.EditDataItems)
                {
                    if (!data.IsTransExecutableStatus) continue;
                    MQCMaterial* fromMat = Module1.FindMaterialById(doc, data.UniqueID);
                    MQCMaterial* setMat = Module1.FindMaterialById(doc, data.ToMaterialID);
                    if (fromMat == null || setMat == null) continue;
                    StreamedReadonlyImageItem source;
                    DestImageItem dest;
                    if (m_sources.TryGetValue(Module1.GetMaterialAttributeString(doc, fromMat, map.type) ?? String.Empty, out source)
                        && m_destinations.TryGetValue(Module1.GetMaterialAttributeString(doc, setMat, map.type) ?? String.Empty, out dest)
                        && !m_sources.ContainsKey(dest.path))
                    {
                        dest.TryDraw(source.img, data.MoveU, data.MoveV, data.ScaleU, data.ScaleV);
                    }
                }
            }
            foreach (DestImageItem dest in m_destinations.Values)
            {
                if (!m_sources.ContainsKey(dest.path))
                    dest.TrySave();
            }
        }
    }
}
