/*
 * Reads custom attributes off reflected members, and uses
 * System.ComponentModel.DefaultValueAttribute to reset an object's writable properties or fields
 * to their declared defaults. The attribute readers query GetCustomAttributes with a type filter
 * and keep the matches through an as-cast. GetPrimaryAttribute yields the first match, and each
 * Apply method uses it once per member. The shorter Apply overloads fill in
 * applyOnNullDefaultValue = true and a flag set covering instance members of any visibility, then
 * call the full overload. The methods share no state, and each call scans the target's runtime
 * type again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;

namespace UVTexIxveren.Scripting
{
    /// <summary>
    /// クラスやメソッドに定義されたカスタム属性の拡張メソッドを提供します。
    /// </summary>
    public static class AttributeExtensions
    {
        /// <summary>
        /// クラスやメソッドに定義されたカスタム属性を全て返します。
        /// </summary>
        /// <typeparam name="AttributeType">取得する属性の型。</typeparam>
        /// <param name="info">メンバ。</param>
        /// <returns>取得した属性。見つからない場合は空の配列が返ります。</returns>
        public static AttributeType[] GetAttributes<AttributeType>(this MemberInfo info)
            where AttributeType : Attribute
        {
            // Inherited attributes are searched by default; pass false to the overload below to
            // have isInherit false passed to GetCustomAttributes.
            return GetAttributes<AttributeType>(info, true);
        }

        /// <summary>
        /// クラスやメソッドに定義されたカスタム属性を全て返します。
        /// </summary>
        /// <typeparam name="AttributeType">取得する属性の型。</typeparam>
        /// <param name="info">メンバ。</param>
        /// <param name="isInherit">継承をしているクラスの場合に、その属性を探し取得するかどうか。</param>
        /// <returns>取得した属性。見つからない場合は空の配列が返ります。</returns>
        public static AttributeType[] GetAttributes<AttributeType>(this MemberInfo info, bool isInherit)
            where AttributeType : Attribute
        {
            // Matches go into a list so the method can return a typed array. With no matches or a
            // null member the result is an empty array, not null.
            var list = new List<AttributeType>();

            object[] attrs = null;
            if (info != null)
                attrs = info.GetCustomAttributes(typeof(AttributeType), isInherit);

            if (attrs != null)
            {
                AttributeType a;
                foreach (var attr in attrs)
                {
                    // GetCustomAttributes returns object[], so each element is cast. The type
                    // filter already passed to it means this check mostly guards the conversion to
                    // AttributeType.
                    a = attr as AttributeType;
                    if (a != null)
                        list.Add(a);
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// クラスやメソッドに定義されたカスタム属性のデフォルト値を表す属性を返します。
        /// </summary>
        /// <param name="info">メンバ。</param>
        /// <returns>値。</returns>
        public static System.ComponentModel.DefaultValueAttribute GetDefaultValueAttribute(this MemberInfo info)
        {
            // Returns null when the member has no DefaultValueAttribute, so callers must check
            // before reading Value.
            return GetPrimaryAttribute<System.ComponentModel.DefaultValueAttribute>(info);
        }

        /// <summary>
        /// クラスやメソッドに定義されたカスタム属性の一つを返します。
        /// </summary>
        /// <typeparam name="AttributeType">取得する属性の型。</typeparam>
        /// <param name="info">メンバ。</param>
        /// <returns>取得した属性。見つからなかった場合、値はデフォルトとなっています。</returns>
        public static AttributeType GetPrimaryAttribute<AttributeType>(this MemberInfo info)
            where AttributeType : Attribute
        {
            return GetPrimaryAttribute<AttributeType>(info, true);
        }

        /// <summary>
        /// クラスやメソッドに定義されたカスタム属性の一つを返します。
        /// </summary>
        /// <typeparam name="AttributeType">取得する属性の型。</typeparam>
        /// <param name="info">メンバ。</param>
        /// <param name="isInherit">継承をしているクラスの場合に、その属性を探し取得するかどうか。</param>
        /// <returns>取得した属性。見つからなかった場合、値はデフォルトとなっています。</returns>
        public static AttributeType GetPrimaryAttribute<AttributeType>(this MemberInfo info, bool isInherit)
            where AttributeType : Attribute
        {
            // Same lookup as GetAttributes, but it stops at the first match instead of building a
            // list.
            object[] attrs = null;
            if (info != null)
                attrs = info.GetCustomAttributes(typeof(AttributeType), isInherit);

            if (attrs != null)
            {
                AttributeType a;
                foreach (var attr in attrs)
                {
                    a = attr as AttributeType;
                    // When several attributes of the type are present, the one returned is the
                    // first in the order GetCustomAttributes gives.
                    if (a != null)
                        return a;
                }
            }

            // AttributeType is constrained to Attribute, a reference type, so this is null for a
            // null member or when nothing matches.
            return default(AttributeType);
        }

        /// <summary>
        /// Propertyフィールドへ、System.ComponentModel.DefaultValueAttributeから取得した値を適用します。
        /// </summary>
        /// <param name="target">対象オブジェクト。</param>
        public static void ApplyDefeultValueAttributeToProperties(this Object target)
        {
            // Null default values are applied as well, so a property marked [DefaultValue(null)]
            // is set to null.
            ApplyDefeultValueAttributeToProperties(target, true);
        }

        /// <summary>
        /// Propertyフィールドへ、System.ComponentModel.DefaultValueAttributeから取得した値を適用します。
        /// </summary>
        /// <param name="target">対象オブジェクト。</param>
        /// <param name="applyOnNullDefaultValue">ValueがNullだった場合、プロパティに適用を行うかどうか。</param>
        public static void ApplyDefeultValueAttributeToProperties(this Object target, bool applyOnNullDefaultValue)
        {
            // Public and non-public instance properties of the target's runtime type are scanned.
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
            ApplyDefeultValueAttributeToProperties(target, flags, applyOnNullDefaultValue);
        }

        /// <summary>
        /// Propertyフィールドへ、System.ComponentModel.DefaultValueAttributeから取得した値を適用します。
        /// </summary>
        /// <param name="target">対象オブジェクト。</param>
        /// <param name="flags">取得プロパティを設定します。</param>
        /// <param name="applyOnNullDefaultValue">ValueがNullだった場合、プロパティに適用を行うかどうか。</param>
        public static void ApplyDefeultValueAttributeToProperties(this Object target, BindingFlags flags, bool applyOnNullDefaultValue)
        {
            if (target == null)
                return;

            // The runtime type is used, not the static type at the call site, so properties added
            // by subclasses are included.
            var t = target.GetType();
            var properties = t.GetProperties(flags);
            if (properties == null || properties.Length <= 0)
                return;

            System.ComponentModel.DefaultValueAttribute dmVal;
            foreach (var p in properties)
            {
                if (p == null) continue;
                // Read-only properties cannot be assigned, so they are skipped before the
                // attribute lookup.
                if (!p.CanWrite) continue;

                dmVal = p.GetPrimaryAttribute<System.ComponentModel.DefaultValueAttribute>();
                if (dmVal != null)
                {
                    // Example: [DefaultValue(5)] on an int property sets it to 5.
                    // [DefaultValue(null)] is applied only when applyOnNullDefaultValue is true;
                    // otherwise the property keeps its current value.
                    if (dmVal.Value != null || applyOnNullDefaultValue)
                    {
                        // Any exception from the assignment is swallowed so the remaining
                        // properties are still processed. Examples are a default whose type
                        // doesn't match the property type, or a setter that throws.
                        try { p.SetValue(target, dmVal.Value, null); }
                        catch (Exception) { }
                    }
                }
            }
        }

        /// <summary>
        /// Propertyフィールドへ、System.ComponentModel.DefaultValueAttributeから取得した値を適用します。
        /// </summary>
        /// <param name="target">対象オブジェクト。</param>
        /// <param name="defaultValueType">対象オブジェクトに適用する属性フィールドの持つクラス型、または継承しているかクラス型。</param>
        /// <param name="applyOnNullDefaultValue">ValueがNullだった場合、プロパティに適用を行うかどうか。</param>
        public static void ApplyDefeultValueAttributeToProperties(this Object target, System.Type defaultValueType, bool applyOnNullDefaultValue)
        {
            // Same flags as the two-argument property overload, so the only difference is where
            // the attributes are read from.
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
            ApplyDefeultValueAttributeToProperties(target, defaultValueType, flags, applyOnNullDefaultValue);
        }

        /// <summary>
        /// Propertyフィールドへ、System.ComponentModel.DefaultValueAttributeから取得した値を適用します。
        /// </summary>
        /// <param name="target">対象オブジェクト。</param>
        /// <param name="defaultValueType">対象オブジェクトに適用する属性フィールドの持つクラス型、または継承しているかクラス型。</param>
        /// <param name="flags">取得プロパティを設定します。</param>
        /// <param name="applyOnNullDefaultValue">ValueがNullだった場合、プロパティに適用を行うかどうか。</param>
        public static void ApplyDefeultValueAttributeToProperties(this Object target, System.Type defaultValueType, BindingFlags flags, bool applyOnNullDefaultValue)
        {
            if (target == null)
                return;

            var t = target.GetType();
            // With no type given, attributes come from the target's own type, which makes this
            // behave like the overload without defaultValueType.
            if (defaultValueType == null)
                defaultValueType = t;

            var properties = t.GetProperties(flags);

            if (properties == null || properties.Length <= 0)
                return;

            PropertyInfo p2;
            System.ComponentModel.DefaultValueAttribute dmVal;
            foreach (var p in properties)
            {
                if (p == null) continue;
                if (!p.CanWrite) continue;

                // Attributes are read from the same-named property on defaultValueType, found with
                // the same flags, but the value is written to the target's property. For example,
                // if defaultValueType declares Width with [DefaultValue(10)], the target's Width
                // becomes 10 even when the target's own Width has no attribute. Target properties
                // with no same-named counterpart are skipped.
                p2 = defaultValueType.GetProperty(p.Name, flags);
                if (p2 == null) continue;

                dmVal = p2.GetPrimaryAttribute<System.ComponentModel.DefaultValueAttribute>();
                if (dmVal != null)
                {
                    if (dmVal.Value != null || applyOnNullDefaultValue)
                    {
                        try { p.SetValue(target, dmVal.Value, null); }
                        catch (Exception) { }
                    }
                }
            }
        }

        /// <summary>
        /// Fieldフィールドへ、System.ComponentModel.DefaultValueAttributeから取得した値を適用します。
        /// </summary>
        /// <param name="target">対象オブジェクト。</param>
        public static void ApplyDefeultValueAttributeToFields(this Object target)
        {
            // As in the property variant, null defaults are applied too.
            ApplyDefeultValueAttributeToFields(target, true);
        }

        /// <summary>
        /// Fieldフィールドへ、System.ComponentModel.DefaultValueAttributeから取得した値を適用します。
        /// </summary>
        /// <param name="target">対象オブジェクト。</param>
        /// <param name="applyOnNullDefaultValue">ValueがNullだった場合、フィールドに適用を行うかどうか。</param>
        public static void ApplyDefeultValueAttributeToFields(this Object target, bool applyOnNullDefaultValue)
        {
            // Fields of every visibility on the instance are considered, private fields included.
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
            ApplyDefeultValueAttributeToFields(target, flags, applyOnNullDefaultValue);
        }

        /// <summary>
        /// Fieldフィールドへ、System.ComponentModel.DefaultValueAttributeから取得した値を適用します。
        /// </summary>
        /// <param name="target">対象オブジェクト。</param>
        /// <param name="flags">取得フィールドを設定します。</param>
        /// <param name="applyOnNullDefaultValue">ValueがNullだった場合、フィールドに適用を行うかどうか。</param>
        public static void ApplyDefeultValueAttributeToFields(this Object target, BindingFlags flags, bool applyOnNullDefaultValue)
        {
            if (target == null)
                return;

            var t = target.GetType();
            var fields = t.GetFields(flags);
            if (fields == null || fields.Length <= 0)
                return;

            System.ComponentModel.DefaultValueAttribute dmVal;
            foreach (var f in fields)
            {
                if (f == null) continue;
                // readonly fields (IsInitOnly) and const fields (IsLiteral) cannot be assigned
                // after construction, so they are excluded before the attribute lookup.
                if (f.IsInitOnly) continue;
                if (f.IsLiteral) continue;

                dmVal = f.GetPrimaryAttribute<System.ComponentModel.DefaultValueAttribute>();
                if (dmVal != null)
                {
                    if (dmVal.Value != null || applyOnNullDefaultValue)
                    {
                        // A failed assignment, such as a default whose type doesn't match the
                        // field, is ignored and the loop continues with the next field.
                        try { f.SetValue(target, dmVal.Value); }
                        catch (Exception) { }
                    }

                }
            }
        }
    }
}
