namespace UVTexIxveren.Scripting {
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// シリアライズのカースタムバインダー。
    /// </summary>
    public class TypeCastSerializeBinder : SerializationBinder {

        // キャスト型
        private Type m_t;

        // キャスト型をバインドインスタンス
        public TypeCastSerializeBinder(Type castToType) {
            // キャスト型を保存する
            this.m_t = castToType;
        }

        // キャスト型
        public override Type BindToType(string assemblyName, string typeName) {
            // シリアライズされた型名に関わらず
            // 常にキャスト型を返す
            return this.m_t;
        }
    }
}
