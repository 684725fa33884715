using System.Drawing;

namespace UVTexIxveren.CustomControls.Properties
{
    /// <summary>
    /// The images the designer uses, embedded next to this file. check2x2 is the checker tile of
    /// the transparent canvas background; the icons are simple placeholders.
    /// </summary>
    internal static class Resources
    {
        static Bitmap Load(string name)
        {
            // A copy is returned so the resource stream can be closed; GDI+ reads a stream lazily.
            using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("UVTexIxveren.CustomControls.Properties." + name + ".png"))
            using (var image = new Bitmap(stream))
                return new Bitmap(image);
        }

        internal static Bitmap check2x2 { get { return Load("check2x2"); } }
        internal static Bitmap gear12w { get { return Load("gear12w"); } }
        internal static Bitmap fold_left_h { get { return Load("fold_left_h"); } }
        internal static Bitmap fold_right_h { get { return Load("fold_right_h"); } }
    }
}
