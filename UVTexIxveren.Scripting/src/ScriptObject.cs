/*
 * Presents a loaded script in a property grid. It pairs the assembly the script came from, the
 * script instance and a shared texture-bake settings store, and exposes them as attributed
 * properties. The bake settings are not held here: each getter and setter goes straight to the
 * IBakeTextureConfig passed in. When no config was given, getters return an empty value and writes
 * are dropped. The two serialization flags are asked of the script once, in the constructor, and
 * kept as read-only values.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;

namespace UVTexIxveren.Scripting
{
    [TypeConverter(typeof(PropertyCustomTypeConverter))]
    public class ScriptObject : IScriptObject
    {
        readonly LoadedAssembly m_assembly;
        readonly ScriptMain m_instance;

        readonly bool m_isSerializable;
        readonly bool m_isSerializeSave;

        readonly IBakeTextureConfig m_config;

        [TypeConverter(typeof(ExpandableInnerObjectConverter))]
        [Description("ロード元のDLL情報。またはコンパイルの設定")]
        [PropertyCustomTypeConverter.DisplayName("アセンブリ")]
        public LoadedAssembly Assembly { get { return this.m_assembly; } }

        [Description("カンバスの下地色")]
        [PropertyCustomTypeConverter.DisplayName("背景色")]
        [Editor(typeof(ColorTypeEditor), typeof(UITypeEditor))]
        [Category("一般設定")]
        [TypeConverter(typeof(ColorTypeConverter))]
        public Color BakeTextureBackColor
        {
            get
            {
                if (this.m_config == null)
                    return Color.Empty;

                // The config holds the color as a packed ARGB int. FromArgb gives an unnamed
                // color, so after setting Color.Red the value read back equals it by ToArgb but
                // not by ==.
                return Color.FromArgb(this.m_config.BakeTextureBaseColor);
            }
            set
            {
                if(this.m_config != null)
                    this.m_config.BakeTextureBaseColor = value.ToArgb();
            }
        }

        [PropertyCustomTypeConverter.DisplayName("太さ")]
        [Category("一般設定")]
        [Description("ポリゴンを描画する時のボーダーの太さ")]
        public float BakeTextureBorder
        {
            get
            {
                if (this.m_config == null)
                    return 0.0f;

                return this.m_config.BakeTextureBorder;
            }
            set
            {
                if (this.m_config != null)
                    this.m_config.BakeTextureBorder = value;
            }
        }


        [Description("画像を出力する時のサイズ(カンバス上では常に正方形ですが、保存する時には正方形以外でも保存できます)")]
        [Category("一般設定")]
        [PropertyCustomTypeConverter.DisplayName("保存サイズ")]
        public Size BakeTextureSize
        {
            get
            {
                if (this.m_config == null)
                    return Size.Empty;

                // The config's size is returned as stored; no range or shape is enforced here.
                return this.m_config.BakeTextureImageSize;
            }
            set
            {
                if(this.m_config != null)
                    this.m_config.BakeTextureImageSize = value;
            }
        }

        [Browsable(false)]
        public string DisplayName
        {
            get
            {
                var n1 = "";
                if (this.m_assembly != null)
                    n1 = this.m_assembly.DisplayName;
                // Example: an assembly name of " Lib " and a script Name of "Brush" give "Brush (
                // Lib )". With neither name the result is "()".
                if (String.IsNullOrEmpty(n1))
                    n1 = "()";
                else
                    n1 = "( " + n1.Trim() + " )";

                var n2 = "";
                if (this.m_instance != null)
                    n2 = this.m_instance.Name;

                // The script name is used untrimmed, unlike the assembly name.
                if (String.IsNullOrEmpty(n2))
                    return n1;
                else
                    return n2 + " " + n1;
            }
        }

        [Description("スクリプトがシリアライズ可能かどうか。詳しくはScriptMain.IsSerializable()を参照してください。")]
        public bool Serializable { get { return this.m_isSerializable; } }

        [Description("スクリプトがシリアライズ可能で、Scripting.SerializeSaveAttributeがtrueに設定されているかどうか。詳しくはScriptMain.IsSerializeSave()を参照してください。")]
        public bool SerializeSave { get { return this.m_isSerializeSave; } }

        [TypeConverter(typeof(ExpandableInnerObjectConverter))]
        [Description("スクリプトインスタンスのプロパティ設定を行います")]
        [PropertyCustomTypeConverter.DisplayName("スクリプトメンバ")]
        public ScriptMain ScriptMain { get { return this.m_instance; } }

        public ScriptObject(LoadedAssembly assembly, ScriptMain instance, IBakeTextureConfig config)
        {
            this.m_assembly = assembly;
            this.m_instance = instance;

            // Both flags stay false for a null instance. Otherwise they are a snapshot taken here
            // and won't follow later changes in the script.
            this.m_isSerializable = false;
            this.m_isSerializeSave = false;
            this.m_config = config;

            if (instance != null)
            {
                this.m_isSerializable = instance.IsSerializable();
                this.m_isSerializeSave = instance.IsSerializeSave();
            }
        }
    }

}
