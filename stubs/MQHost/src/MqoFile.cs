// Plain stand-in for the modelling host (the real host is not available here):
// reads and writes the host's plain text model format (.mqo): materials and objects; other chunks are skipped.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

internal static class MqoFile
{
    private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    internal static DocumentModel Read(string path)
    {
        string[] lines = Decode(File.ReadAllBytes(path)).Split('\n');
        var doc = new DocumentModel();
        int i = 0;
        while (i < lines.Length)
        {
            string line = lines[i++].Trim();
            if (line == "Eof") break;
            if (line.StartsWith("Material ") && line.EndsWith("{"))
            {
                for (; i < lines.Length && lines[i].Trim() != "}"; i++)
                    if (lines[i].Trim().StartsWith("\"")) doc.Materials.Add(ReadMaterial(lines[i].Trim(), doc.Materials.Count + 1));
                i++;
            }
            else if (line.StartsWith("Object ") && line.EndsWith("{")) i = ReadObject(lines, i, doc, Quoted(line, 0, out _));
            else if (Braces(line) > 0) i = Skip(lines, i, Braces(line));
        }
        return doc;
    }

    internal static void Write(DocumentModel doc, string path)
    {
        var w = new StringBuilder();
        // The Scene chunk is written empty, whereas the real host fills it with view settings such
        // as the camera position; on read this stub skips whatever a Scene chunk holds.
        w.Append("Metasequoia Document\r\nFormat Text Ver 1.0\r\n\r\nCodePage utf8\r\nScene {\r\n}\r\n");
        if (doc.Materials.Count > 0)
        {
            w.Append("Material ").Append(doc.Materials.Count).Append(" {\r\n");
            foreach (var m in doc.Materials)
            {
                w.Append("\t\"").Append(m.Name).Append("\" col(").Append(Num(m.Color.r, 3)).Append(' ').Append(Num(m.Color.g, 3)).Append(' ')
                    .Append(Num(m.Color.b, 3)).Append(' ').Append(Num(m.Opacity, 3)).Append(") dif(0.800) amb(0.600) emi(0.000) spc(0.000) power(5.00)");
                if (!string.IsNullOrEmpty(m.Texture)) w.Append(" tex(\"").Append(m.Texture).Append("\")");
                if (!string.IsNullOrEmpty(m.Alpha)) w.Append(" aplane(\"").Append(m.Alpha).Append("\")");
                if (!string.IsNullOrEmpty(m.Bump)) w.Append(" bump(\"").Append(m.Bump).Append("\")");
                w.Append(" uid(").Append(m.UniqueId).Append(')');
                w.Append("\r\n");
            }
            w.Append("}\r\n");
        }
        foreach (var o in doc.Objects)
        {
            // Only depth, vertices and faces are written for each object; other attributes that
            // the real format keeps in this chunk, such as visibility, shading and facet angle,
            // are not written here and are ignored on read.
            w.Append("Object \"").Append(o.Name).Append("\" {\r\n\tdepth ").Append(o.Depth).Append("\r\n\tvertex ").Append(o.Vertices.Count).Append(" {\r\n");
            foreach (var v in o.Vertices)
                w.Append("\t\t").Append(Num(v.x, 4)).Append(' ').Append(Num(v.y, 4)).Append(' ').Append(Num(v.z, 4)).Append("\r\n");
            w.Append("\t}\r\n\tface ").Append(o.Faces.Count).Append(" {\r\n");
            foreach (var f in o.Faces)
            {
                w.Append("\t\t").Append(f.Points.Length).Append(" V(").Append(string.Join(" ", f.Points)).Append(')');
                if (f.Material >= 0) w.Append(" M(").Append(f.Material).Append(')');
                w.Append(" UV(");
                for (int k = 0; k < f.UV.Length; k++) w.Append(k == 0 ? "" : " ").Append(Num(f.UV[k].u, 5)).Append(' ').Append(Num(f.UV[k].v, 5));
                w.Append(") COL(").Append(string.Join(" ", f.Colors)).Append(")\r\n");
            }
            w.Append("\t}\r\n}\r\n");
        }
        w.Append("Eof\r\n");
        File.WriteAllText(path, w.ToString(), new UTF8Encoding(false));
    }

    private static string Decode(byte[] bytes)
    {
        string utf8 = new UTF8Encoding(false).GetString(bytes);
        if (Regex.IsMatch(utf8, @"^\s*CodePage\s+utf8\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase)) return utf8;
        try { return Encoding.GetEncoding(932).GetString(bytes); }
        catch (Exception e) when (e is ArgumentException || e is NotSupportedException) { return utf8; }
    }

    private static MaterialModel ReadMaterial(string line, int id)
    {
        var m = new MaterialModel { Name = Quoted(line, 0, out int end), UniqueId = id };
        var a = Attributes(line, end);
        if (a.TryGetValue("col", out var col))
        {
            float[] c = Floats(col);
            m.Color = new MQColor(c[0], c[1], c[2]);
            m.Opacity = c.Length > 3 ? c[3] : 1;
        }
        if (a.TryGetValue("tex", out var tex)) m.Texture = Quoted(tex, 0, out _);
        if (a.TryGetValue("aplane", out var alpha)) m.Alpha = Quoted(alpha, 0, out _);
        if (a.TryGetValue("bump", out var bump)) m.Bump = Quoted(bump, 0, out _);
        // The unique id is kept in the file, so it survives a save and a load.
        if (a.TryGetValue("uid", out var uid)) m.UniqueId = int.Parse(uid.Trim(), Inv);
        return m;
    }

    private static int ReadObject(string[] lines, int i, DocumentModel doc, string name)
    {
        var o = new ObjectModel { Name = name };
        doc.Objects.Add(o);
        while (i < lines.Length)
        {
            string line = lines[i++].Trim();
            if (line == "}") break;
            string[] t = Split(line);
            if (t.Length == 2 && t[0] == "depth") o.Depth = int.Parse(t[1], Inv);
            else if (t.Length == 3 && t[0] == "vertex" && t[2] == "{")
            {
                for (; i < lines.Length && lines[i].Trim() != "}"; i++)
                {
                    float[] p = Floats(lines[i]);
                    if (p.Length >= 3) o.Vertices.Add(new MQPoint(p[0], p[1], p[2]));
                }
                i++;
            }
            else if (t.Length == 3 && t[0] == "face" && t[2] == "{")
            {
                for (; i < lines.Length && lines[i].Trim() != "}"; i++)
                    if (Split(lines[i]).Length > 0) o.Faces.Add(ReadFace(lines[i].Trim()));
                i++;
            }
            else if (Braces(line) > 0) i = Skip(lines, i, Braces(line));
        }
        return i;
    }

    private static FaceModel ReadFace(string line)
    {
        int space = line.IndexOf(' ');
        var a = Attributes(line, space < 0 ? line.Length : space);
        var points = Array.ConvertAll(Split(a.TryGetValue("V", out var v) ? v : ""), s => int.Parse(s, Inv));
        var f = FaceModel.Create(points);
        if (a.TryGetValue("M", out var m)) f.Material = int.Parse(m.Trim(), Inv);
        if (a.TryGetValue("UV", out var uv))
        {
            float[] c = Floats(uv);
            for (int k = 0; k < f.UV.Length && 2 * k + 1 < c.Length; k++) f.UV[k] = new MQCoordinate(c[2 * k], c[2 * k + 1]);
        }
        if (a.TryGetValue("COL", out var col))
        {
            string[] c = Split(col);
            for (int k = 0; k < f.Colors.Length && k < c.Length; k++) f.Colors[k] = unchecked((uint)long.Parse(c[k], Inv));
        }
        return f;
    }

    /// <summary>The attributes key(value) of a line from position start on; bare words are ignored.</summary>
    private static Dictionary<string, string> Attributes(string s, int start)
    {
        var d = new Dictionary<string, string>();
        int i = start;
        while (i < s.Length)
        {
            if (char.IsWhiteSpace(s[i])) { i++; continue; }
            int k = i;
            while (i < s.Length && s[i] != '(' && !char.IsWhiteSpace(s[i])) i++;
            if (i >= s.Length || s[i] != '(') continue;
            string key = s.Substring(k, i - k);
            int open = ++i;
            bool quoted = false;
            for (; i < s.Length && (quoted || s[i] != ')'); i++) if (s[i] == '"') quoted = !quoted;
            d[key] = s.Substring(open, Math.Min(i, s.Length) - open);
            i++;
        }
        return d;
    }

    /// <summary>The first quoted text at or after start (null if none); end is the index after its closing quote.</summary>
    private static string Quoted(string s, int start, out int end)
    {
        int a = s.IndexOf('"', start), b = a < 0 ? -1 : s.IndexOf('"', a + 1);
        end = b < 0 ? s.Length : b + 1;
        return b < 0 ? null : s.Substring(a + 1, b - a - 1);
    }

    /// <summary>Net count of opening braces outside quotes.</summary>
    private static int Braces(string s)
    {
        int n = 0;
        bool quoted = false;
        foreach (char c in s)
        {
            if (c == '"') quoted = !quoted;
            else if (!quoted && c == '{') n++;
            else if (!quoted && c == '}') n--;
        }
        return n;
    }

    private static int Skip(string[] lines, int i, int depth)
    {
        while (depth > 0 && i < lines.Length) depth += Braces(lines[i++]);
        return i;
    }

    private static string[] Split(string s) => s.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);

    private static float[] Floats(string s) => Array.ConvertAll(Split(s), t => float.Parse(t, NumberStyles.Float, Inv));

    /// <summary>The number with the given decimals, or more when needed to read back the same float.</summary>
    private static string Num(float v, int decimals)
    {
        string s = ((double)v).ToString("F" + decimals, Inv);
        return float.Parse(s, Inv) == v ? s : ((double)v).ToString("0.0####################", Inv);
    }
}
