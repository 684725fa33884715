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
            // A null assembly is accepted here; BindToType then returns null for every type.
            m_assembly = assembly;
        }

       

        // 型変換する
        public override Type BindToType(string assemblyName, string typeName) {
            // アセンブリがなく
            if (m_assembly == null) {
                // Returning null from a SerializationBinder lets the formatter fall back to its
                // own type lookup by the serialized names.
                return null;
            }
            // あればT型を返す
            return m_assembly.GetType(typeName);
        }
    }

}
