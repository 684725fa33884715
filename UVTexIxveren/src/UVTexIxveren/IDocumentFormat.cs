/*
 * Exposes a document's clear colours for texture, alpha and bump, its EditData items with lookups
 * by ID, name or index, selection queries, paired per-channel flags, and a raw pointer to the
 * native MQCDocument.
 */
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;

namespace UVTexIxveren
{
    public unsafe interface IDocumentFormat
    {
        int AlphaClearColor { get; }
        int BumpClearColor { get; }
        int TextureClearColor { get; }
        ReadOnlyCollection<EditData> EditDataItems { get; }

        /// <summary>
        /// U1 marshals each of these bools as a single byte instead of the default four-byte Win32
        /// BOOL.
        /// </summary>
        bool IsCloneTrans { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool IsRecursiveTrans { [return: MarshalAs(UnmanagedType.U1)] get; }

        bool IsIxverenteTexture { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool IsClrTextureOnIxverente { [return: MarshalAs(UnmanagedType.U1)] get; }

        bool IsIxverenteAlpha { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool IsClrAlphaOnIxverente { [return: MarshalAs(UnmanagedType.U1)] get; }

        bool IsIxverenteBump { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool IsClrBumpOnIxverente { [return: MarshalAs(UnmanagedType.U1)] get; }

        /// <summary>
        /// This pointer member is why the interface is declared unsafe; reading it needs an unsafe
        /// context.
        /// </summary>
        MQCDocument* MQDocument { get; }

        EditData ItemFromID(uint UniqueID);
        EditData ItemFromName(string matName);
        EditData ItemFromIndex(int index);
        int ItemIndexFromID(uint UniqueID);
        EditData.SelectedCollection ItemsOnSelected(int index);
        EditData.SelectedCollection ItemsOnSelected();
    }
}
