/*
 * Names the canvas display modes: the default view or the vertex color preview.
 */
using System.Windows.Forms;

namespace UVTexIxveren
{
    public enum CanvasMode
    {
        Normal = 0,
        VertexColorPreview
    }
}
