/*
 * Declares two contracts: one with a read-only display name, and one with read-write texture-bake
 * settings for color, border, last file path and image size.
 */
using System.Drawing;
using System.ComponentModel;

namespace UVTexIxveren.Scripting
{
    public interface IScriptObject
    {
        string DisplayName { get; }
    }

    public interface IBakeTextureConfig
    {
        int BakeTextureBaseColor { get; set; }
        float BakeTextureBorder { get; set; }
        string BakeTextureLastFilePath { get; set; }
        Size BakeTextureImageSize { get; set; }
    }
}
