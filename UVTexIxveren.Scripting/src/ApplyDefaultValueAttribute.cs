/*
 * Holds the settings for applying default values to an object's properties and fields, and carries
 * out that application in ApplyDefaultValueTo. The constructor's flag is a master switch. The
 * ApplyProperty and ApplyField getters AND it with their own switches, which start true, so the
 * setters can narrow application but never turn it on past the master switch. Both binding-flag
 * sets start as instance, public and non-public with FlattenHierarchy, and the null flag starts
 * true. ApplyDefaultValueTo reads these settings and hands the target to the AttributeExtensions
 * helpers.
 */
using System;
using System.Reflection;

namespace UVTexIxveren.Scripting {
    /// <summary>
    /// コンストラクタを所有するクラスが、デフォルト値を自動で適用するかどうか。
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor, Inherited = false)]
    public class ApplyDefaultValueAttribute : Attribute {
        // デフォルト値を適用できるか？
        private bool m_ApplyDefaultValue;

        // プロパティにデフォルト値を適用できるか？
        private bool m_applyProperty;

        // フィールドにデフォルト値を適用できるか？
        private bool m_applyField;

        // ヌル参照突合でデフォルト値を適用するか
        private bool m_nullDefaultEnabled;

        //プロパティ設定に利用するバインドフラグ。
        private BindingFlags m_propertyFlags;

        // フィールド設定に使うバインドフラグ
        private BindingFlags m_fieldFlags;

        //インスタンス生成

        /// <summary>
        /// 文脈を初期化付きでインスタンスの初期化
        /// </summary>
        /// <param name="flag">デフォルト文脈に有効か</param>

        public ApplyDefaultValueAttribute(bool flag) {
            // デフォルト値を適用するかどうかを設定する
            m_ApplyDefaultValue = flag;

            // デフォルトのプロパティ探索方法の初期化

            //デフォルト値でインスタンス初期化は真
            m_applyField = true;

            // デフォルトで初期化の利用は真
            m_applyProperty = true;

            // フィールドとプロパティの
            // 変数パブリック,インスタンス、非パブリック、階層の平坦化の指定をする
            m_fieldFlags = m_propertyFlags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.FlattenHierarchy;

            // デフォルトはnullチェックが真
            m_nullDefaultEnabled = true;
        }

        // 取得 デフォルト値の適用可否
        public bool ApplyDefaultValue {
            // Read-only and fixed at construction. For example, after new
            // ApplyDefaultValueAttribute(false) followed by ApplyField = true, ApplyField still
            // reads false because its getter ANDs with this value.
            get { return m_ApplyDefaultValue; }
        }

        // 取得フィールドにデフォルト値を適用できるのかどうか
        public bool ApplyField {
            // デフォルト値を適用できて、フィールドに適用できるか
            get { return m_ApplyDefaultValue && m_applyField; }

            // フィールドにデフォルト値を適用できるか調停する
            set { m_applyField = value; }
        }

        //  取得 プロパティにデフォルト値を適用できるのかどうか
        public bool ApplyProperty {
            // デフォルト値を適用できて、プロパティに適用できるかどうか
            get { return m_ApplyDefaultValue && m_applyProperty; }

            // プロパティにデフォルト値を適用できるか調停する
            set { m_applyProperty = value; }
        }

        // フィールド用のバインドフラグ
        public BindingFlags FieldFlags {
            // 取得
            get { return m_fieldFlags; }

            // フィールド用フラグを調停する
            set { m_fieldFlags = value; }
        }

        // 取得
        public bool NullDefaultEnabled {
            // nullのチェック結果
            get { return m_nullDefaultEnabled; }

            // nullのチェック結果
            set { m_nullDefaultEnabled = value; }
        }

        // プロパティ用フラグ
        public BindingFlags PropertyFlags {
            // 取得
            get { return m_propertyFlags; }

            // プロパティ用フラグ
            set { m_propertyFlags = value; }
        }

        // 対象にデフォルト値を適用する
        public void ApplyDefaultValueTo(object target) {
            // ヌル参照検査してヌル参照なら何もしない
            if (target == null) {
                // A null target returns before either helper runs. Otherwise properties are
                // handled before fields, each with its own binding flags, and both helpers receive
                // the same value read straight from m_nullDefaultEnabled.
                return;
            }
            // プロパティにデフォルト値を適用できるか
            if (ApplyProperty) {
                // プロパティにデフォルト値を設定するメソッド
                AttributeExtensions.ApplyDefeultValueAttributeToProperties(target, PropertyFlags, m_nullDefaultEnabled);
            }

            // フィールドにデフォルト値を適用できるか
            if (ApplyField) {
                // フィールドにデフォルト値を設定するメソッド
                AttributeExtensions.ApplyDefeultValueAttributeToFields(target, FieldFlags, m_nullDefaultEnabled);
            }
        }
    }
}
