/*
 * Bakes a gray vertex color into each face point from how far the point normal turns away from its
 * face normal, then optionally evens out points that share a UV position. OnResetParams turns the
 * two angles into a scale m_div and an offset m_ofs. These must be recomputed after any angle
 * change and after deserialization, before OnUVOperation reads them. Settings persist through the
 * ISerializable pair: GetObjectData writes four keys and the deserializing constructor reads them
 * back.
 */
using System;
using System.Linq;
using System.Drawing;
using OpenTK;
using UVTexIxveren.Scripting;
using System.Runtime.Serialization;
using Exception = System.Exception;

/// <summary>
/// ベイクスクリプトの例
/// </summary>
[Serializable, SerializeSave(true)]
public partial class EdgeBake : ScriptMain, ISerializable
{
    #region メンバ

    private float m_whiteoutAngle;
    private float m_blackoutAngle;
    /// <summary>
    /// Derived from the two angles by OnResetParams; OnUVOperation maps a normal match value p to p
    /// / m_div + m_ofs.
    /// </summary>
    private double m_div, m_ofs;

    #endregion


    #region 初期化、デシリアライズ

    /// <summary>
    /// 初期化
    /// </summary>
    public EdgeBake()
    {
        this.Interop = InteropMode.Linear;
        m_blackoutAngle = 180;
        m_whiteoutAngle = 0;
        this.Smooth = SmoothMode.Average;
        this.OnResetParams();
    }

    /// <summary>
    /// デシリアライズの時呼ばれる
    /// </summary>
    /// <param name="info"></param>
    /// <param name="stream"></param>
    public EdgeBake(SerializationInfo info, StreamingContext stream)
        :this()
    {
        // Each key is read in its own try, so a missing or unreadable key keeps the default set by
        // this(). The angle fields are written directly, which skips the setters' clamping and
        // ordering.
        try
        {
            this.Interop = (InteropMode)info.GetValue("Interop", typeof(InteropMode));
        }
        catch (Exception err) { }

        try
        {
            m_blackoutAngle = info.GetSingle("bkout");
        }
        catch (Exception err) { }

        try
        {
            m_whiteoutAngle = info.GetSingle("whout");
        }
        catch (Exception err) { }

        try
        {
            this.Smooth = (SmoothMode)info.GetValue("Smooth", typeof(SmoothMode));
        }
        catch (Exception err) { }

        this.OnResetParams();
    }

    /// <summary>
    /// シリアライズの時呼ばれる
    /// </summary>
    /// <param name="info"></param>
    /// <param name="stream"></param>
    public void GetObjectData(SerializationInfo info, StreamingContext stream)
    {
        info.AddValue("Interop", this.Interop);
        info.AddValue("bkout", m_blackoutAngle);
        info.AddValue("whout", m_whiteoutAngle);
        info.AddValue("Smooth", this.Smooth);
    }

    /// <summary>
    /// 内部パラメータの再計算
    /// </summary>
    private void OnResetParams()
    {
        // This makes p / m_div + m_ofs equal to (p - white) / (white - black) + 1, which is 1 at p
        // = white and 0 at p = black. The defaults 0 and 180 give m_div 1 and m_ofs 0, which
        // leaves p unchanged; angles 45 and 135 give white 0.75, black 0.25, m_div 0.5 and m_ofs
        // -0.5.
        double white = 1 - m_whiteoutAngle / 180.0;
        double black = 1 - m_blackoutAngle / 180.0;
        m_div = white - black;
        m_ofs = 1 - white / m_div;
    }

    #endregion


    #region オーバーライド

    /// <summary>
    /// UVイベントここから
    /// </summary>
    /// <param name="faces"></param>
    public override void OnUVOperation(ScriptMain.Face[] faces)
    {
        //-- 焼きこみを行う。
        foreach (Face face in faces)
            for (int i = 0; i < face.Points.Length; i++)
            {
                //--  法線の角度差からラジアンで、0～1の値を出し、段階に別けて整数に変換して、Colorにセットする。
                double param = Vector3.Dot(face.Normal, face.Points[i].Normal) * 0.5 + 0.5;
                // Clamping to 0..1 turns everything above the white level full white and
                // everything below the black level full black.
                param = Math.Max(Math.Min(param / m_div + m_ofs, 1), 0);
                // With the cosine remap, p 0 gives cos(π) and maps to 0, p 0.5 gives cos(1.5π) and
                // maps to 0.5, and p 1 gives cos(2π) and maps to 1.
                if (this.Interop == InteropMode.Angle)
                    param = Math.Cos((1 + param) * Math.PI) * 0.5 + 0.5;
                int value = Math.Max(Math.Min((int)(255 * param), 255), 0);
                face.Points[i].Color = Color.FromArgb(255, value, value, value);
            }

        //-- ここから、スムージングスクリプト

        //-- 対象の頂点を検索し、配列を得る。
        if (this.Smooth != SmoothMode.None)
        {
            var shares = ScriptMain.Face.ShareRelation.GetRelationsSnap(faces, 6e-45f);
            switch (this.Smooth)
            {
                case SmoothMode.Average://-- 平均値を使う場合
                    // Only groups with more than one owner are changed, since a lone point has
                    // nothing to blend with.
                    foreach (var rel in shares)
                        if(rel.Owners.Count > 1)
                        {
                            int ave = 0;
                            foreach (var ref_ in rel.Owners)
                                ave += ref_.Point.Color.R;
                            // Integer division truncates, so owners with red 100 and 101 average
                            // to 100. Reading only red is enough because the bake pass above wrote
                            // equal R, G and B.
                            ave = Math.Min(ave/rel.Owners.Count, 255);

                            //-- それら全ての頂点のRGB色を平均値にセットする。
                            var newcol = Color.FromArgb(255, ave, ave, ave);
                            foreach (var ref_ in rel.Owners)
                                ref_.Point.Color = newcol;
                        }

                    break;
                case SmoothMode.Max://-- 最大値を使う場合
                    foreach (var rel in shares)
                        if (rel.Owners.Count > 1)
                        {
                            int max = 0;
                            foreach (var ref_ in rel.Owners)
                                max = Math.Max(ref_.Point.Color.R, max);

                            //-- それら全ての頂点のRGB色を最大値にセットする。
                            var newcol = Color.FromArgb(255, max, max, max);
                            foreach (var ref_ in rel.Owners)
                                ref_.Point.Color = newcol;
                        }
                    break;
                case SmoothMode.Min://-- 最小値を使う場合
                    foreach (var rel in shares)
                        if (rel.Owners.Count > 1)
                        {
                            // The seed is the channel's upper bound, so the first owner replaces
                            // it unless its red is 255 too.
                            int min = 255;
                            foreach (var ref_ in rel.Owners)
                                min = Math.Min(ref_.Point.Color.R, min);

                            //-- それら全ての頂点のRGB色を最小値にセットする。
                            var newcol = Color.FromArgb(255, min, min, min);
                            foreach (var ref_ in rel.Owners)
                                ref_.Point.Color = newcol;
                        }

                    break;

            }
        }
    }
    #endregion

}
