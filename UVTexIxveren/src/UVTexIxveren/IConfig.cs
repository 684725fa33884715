/*
 * Extends IBakeTextureConfig with read-only canvas, document, grid and form-size values; only
 * TextureSetFormSize is writable.
 */
using System.Drawing;
using UVTexIxveren.Scripting;

namespace UVTexIxveren
{
    public interface IConfig : IBakeTextureConfig
    {
        CanvasMode CanvasMode { get; }
        IDocumentFormat Document { get; }
        Size FormSize { get; }
        int GridResolution { get; }
        Size TextureSetFormSize { get; set; }
    }
}
