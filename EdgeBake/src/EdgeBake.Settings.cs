/*
 * Holds the user-facing settings of the edge bake script: the interpolation mode, the smoothing
 * mode for points that share a UV position, and the whiteout and blackout angles. Both angle
 * setters clamp their value to 0–180 degrees and push the other angle along so whiteout never
 * exceeds blackout. They then call OnResetParams, so the scale and offset that OnUVOperation reads
 * follow every change.
 */
using System;
using System.Linq;
using UVTexIxveren.Scripting;
using OpenTK;
using System.ComponentModel;

public partial class EdgeBake
{

    #region 列挙

    /// <summary>
    /// Read in OnUVOperation: Linear keeps the clamped ramp value as it is, while Angle remaps it
    /// through a cosine so the result eases in near 0 and out near 1.
    /// </summary>
    public enum InteropMode
    {
        /// <summary>
        /// 線形補間
        /// </summary>
        Linear,

        /// <summary>
        /// cos関数による角度で補間
        /// </summary>
        Angle,
    }

    /// <summary>
    /// スムージングモード
    /// </summary>
    public enum SmoothMode
    {
        /// <summary>
        /// None skips the shared-point pass; the other three replace the gray level of each shared
        /// group with its maximum, minimum or integer mean.
        /// </summary>
        None,
        Max,
        Min,
        Average,
    }
    
    #endregion


    #region プロパティ

    /// <summary>
    /// スクリプト名
    /// </summary>
    public override string Name
    {
        get { return "鋭角ベイク"; }
    }

    /// <summary>
    /// 値の補間モード
    /// </summary>
    [DefaultValue(InteropMode.Linear)]
    [Description("ホワイトアウト/ブラックアウトの補間モードを指定します。")]
    public InteropMode Interop{get;set;}

    /// <summary>
    /// ブラックアウト角
    /// </summary>
    [Description("ブラックアウト角を設定します。頂点の法線と面の法線の角度差がこの角度より大きい時、焼きこむ頂点色がブラックアウトします。0～180度以内で、かつホワイトアウト角より大きい値を設定してください。")]
    [DefaultValue(180.0f)]
    public float BlackoutAngle
    {
        get { return this.m_blackoutAngle; }
        set
        {
            //-- クランプ
            value = Math.Min(Math.Max(value, 0), 180);

            // The value was clamped above, so 200 is stored as 180. If whiteout was 90 and 60 is
            // set here, whiteout drops to 60 as well.
            this.m_blackoutAngle = value;

            //-- ホワイトアウト値が逆転しないように。
            this.m_whiteoutAngle = Math.Min(value, this.m_whiteoutAngle);
            
            //-- 内部パラメータリセット
            this.OnResetParams();
        }
    }

    /// <summary>
    /// スムージングモード
    /// 同UV座標を共有するとき
    /// </summary>
    [DefaultValue(SmoothMode.Average)]
    [Description("同じUV座標を共有する時のスムージングモードを指定します。None-無効/Max-明るい最大値/Min-暗い最小値/Average-単純な相加平均")]
    public SmoothMode Smooth { get; set; }

    /// <summary>
    /// ホワイトアウト角
    /// </summary>
    [Description("ホワイトアウト角を設定します。頂点の法線と面の法線の角度差がこの角度より小さい時、焼きこむ頂点色がホワイトアウトします。0～180度以内で、かつブラックアウト角より小さい値を設定してください。")]
    [DefaultValue(0.0f)]
    public float WhiteoutAngle
    {
        get{return this.m_whiteoutAngle;}
        set
        {
            //-- クランプ
            value = Math.Min(Math.Max(value, 0), 180);

            // This mirrors the blackout setter: with blackout at 90, setting whiteout to 120
            // raises blackout to 120.
            this.m_whiteoutAngle = value;
            
            //-- ブラックアウト値が逆転しないように。
            this.m_blackoutAngle = Math.Max(value, this.m_blackoutAngle);

            //-- 内部パラメータリセット
            this.OnResetParams();
        }
    }
    #endregion


}
