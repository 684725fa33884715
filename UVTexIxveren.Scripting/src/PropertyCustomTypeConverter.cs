/*
 * Exposes an object's properties through wrapping descriptors, so that a property tagged with the
 * nested DisplayNameAttribute shows that text as its display name. GetProperties fetches the
 * underlying descriptor list, wraps each entry in a CustomDescriptor and returns the new
 * collection in the same order. CustomDescriptor passes every other member, and every value get,
 * set and reset, straight to the wrapped descriptor, so only the shown name changes.
 */
using System;
using System.ComponentModel;

namespace UVTexIxveren.Scripting {
    /// <summary>
    /// プロパティカスタム型の変換
    /// </summary>
    public class PropertyCustomTypeConverter : TypeConverter {

        // Display属性可取得の機能を提供しているクラス
        [AttributeUsage(AttributeTargets.Property)]
        public class DisplayNameAttribute : Attribute {
            private string m_customDisplayName;

            public DisplayNameAttribute(string name) {
                // The name is stored as given, so a null or empty name is kept and later returned
                // as the display name.
                m_customDisplayName = name;
            }

            public string CustomDisplayName {
                //名前取得
                get { return this.m_customDisplayName; }
            }
        }

        /// <summary>
        /// プロパティ記述子
        /// </summary>
        public class CustomDescriptor : PropertyDescriptor {

            // プロパティ記述子
            private readonly PropertyDescriptor m_base;

            // ベースから取得するインスタンスの登録
            public CustomDescriptor(PropertyDescriptor base_descriptor)
                : base(base_descriptor) {
                    // The wrapped descriptor is kept so that each override can delegate to it, and
                    // it is also handed to the base constructor.
                    m_base = base_descriptor;
            }

            // GUIで表示されるプロパティ名が表出するグループ（カテゴリ）取得
            public override string Category {
                get { return m_base.Category; }
            }

            // プロパティを持つコンポーネントの型取得
            public override Type ComponentType {
                get { return m_base.ComponentType; }
            }

            // プロパティの説明を取得
            public override string Description {
                get {
                    return m_base.Description;
                }
            }

            // プロパティの表示名を取得
            public override string DisplayName {
                get {
                    // Inside this converter, DisplayNameAttribute names the nested type, so a
                    // System.ComponentModel.DisplayNameAttribute on the property is not read here.
                    // The as cast gives null when no matching attribute comes back.
                    DisplayNameAttribute a = this.m_base.Attributes[typeof (DisplayNameAttribute)] as DisplayNameAttribute;

                    if (a != null) {
                        return a.CustomDisplayName;
                    }
                        // Without the attribute, the wrapped descriptor's own display name is used
                        // unchanged.
                        return m_base.DisplayName;
                }
            }

            // プロパティが再設定不可か
            public override bool IsReadOnly {
                get { return m_base.IsReadOnly; }
            }

            // プロパティの変数型
            public override Type PropertyType {
                get { return m_base.PropertyType; }
            }

            // プロパティをリセット可能か
            public override bool CanResetValue(object component) {
                return m_base.CanResetValue(component);
            }

            // プロパティの値を取得
            public override object GetValue(object component) {
                return m_base.GetValue(component);
            }

            //プロパティの値をリセット
            public override void ResetValue(object component) {
                m_base.ResetValue(component);
            }

            // プロパティの値がシリアライズの対象か
            public override bool ShouldSerializeValue(object component) {
                return m_base.ShouldSerializeValue(component);
            }

            // プロパティの値をセット
            public override void SetValue(object component, object value) {
                // Writes go straight to the wrapped descriptor, and this wrapper adds no checks of
                // its own.
                m_base.SetValue(component, value);
            }
        }

        // プロパティカスタム型の初期化
        public PropertyCustomTypeConverter() {
        }

        // プロパティカスタム取得の機能
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object instance,
                                                                   Attribute[] filters) {

            //新しく記述子を追加
            var newProperties = new PropertyDescriptorCollection(null);

            PropertyDescriptorCollection baseProperties = null;

            // The base call checks TypeConverter's own support, not the override below that
            // returns true.
            if (base.GetPropertiesSupported(context)) {
                baseProperties = base.GetProperties(context, instance, filters);
            } else {
                // Passing true ignores any ICustomTypeDescriptor the instance implements, so the
                // list comes from the instance's type, filtered by the given attributes.
                baseProperties = TypeDescriptor.GetProperties(instance, filters, true);
            }

            foreach (PropertyDescriptor old_prop in baseProperties) {
                // Every descriptor is wrapped, including ones without the attribute, so the
                // returned count and order match the source list.
                newProperties.Add(new CustomDescriptor(old_prop));
            }

            // 記述子の取得
            return newProperties;
        }

        // プロパティが情報取得できるかどうか
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) {
            // 常に対応している
            return true;
        }
    }
}
