// Plain stand-in for the modelling host (the real host is not available here):
// the station plug-in types and the registry of plug-in data elements (one text per document).
using System.Collections.Generic;

public struct MQStationPlugin
{
    public struct NEW_DOCUMENT_PARAM { public int Op; }
    public struct SAVE_DOCUMENT_PARAM { public int Op; }

    private static readonly Dictionary<int, string> elements = new Dictionary<int, string>();
    private static int lastOp;

    /// <summary>Text of the element with handle op; null if unknown or 0.</summary>
    public static string GetElementText(int op)
    {
        lock (elements) return elements.TryGetValue(op, out var text) ? text : null;
    }

    /// <summary>Sets the text of the element with handle op; unknown handles are ignored.</summary>
    public static void SetElementText(int op, string text)
    {
        lock (elements) if (elements.ContainsKey(op)) elements[op] = text;
    }

    internal static int CreateElement(string text)
    {
        lock (elements) { elements[++lastOp] = text; return lastOp; }
    }

    internal static void RemoveElement(int op)
    {
        lock (elements) elements.Remove(op);
    }
}
