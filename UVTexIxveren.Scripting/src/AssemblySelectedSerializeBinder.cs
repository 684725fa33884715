/*
 * Restricts which types deserialization may create. A type found in the given assembly is returned
 * first. Otherwise the serialized names are resolved and accepted only for ScriptMain subclasses,
 * value types or string; anything else raises SerializationException.
 */
using System.Reflection;
using System.Runtime.Serialization;
using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace UVTexIxveren.Scripting {
    /// <summary>
    /// アセンブリの指定付きのシリアライズカスタムバインダー。
    /// </summary>
    public class AssemblySelectedSerializeBinder : SerializationBinder {
        // シリアライズ時のアセンブリ。
        private readonly Assembly m_assembly;

        // 指定アセンブリのインスタンス初期化
        public AssemblySelectedSerializeBinder(Assembly assembly) {
            // A null assembly is accepted here; BindToType then resolves every type by its
            // serialized names.
            m_assembly = assembly;
        }

       

        // 型変換する
        public override Type BindToType(string assemblyName, string typeName) {
            // アセンブリがあればその型を返す
            Type type = (m_assembly != null) ? m_assembly.GetType(typeName) : null;
            // A match in the given assembly skips the allow-list below.
            if (type != null) {
                return type;
            }
            // 無ければシリアライズされた名前から解決し、スクリプト型と値型(列挙型、構造体)、文字列だけを許可する
            type = Type.GetType(typeName + ", " + assemblyName);
            // For example, System.Int32 passes as a value type, while System.Object is rejected. A
            // name that cannot be resolved gives null and also falls through to the exception.
            if ((type != null) && (type.IsSubclassOf(typeof(ScriptMain)) || type.IsValueType || (type == typeof(string)))) {
                return type;
            }
            // The rejected type name becomes the exception message.
            throw new SerializationException(typeName);
        }
    }

}
