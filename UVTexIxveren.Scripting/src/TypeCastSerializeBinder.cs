namespace UVTexIxveren.Scripting {
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// シリアライズのカースタムバインダー。
    /// </summary>
    public class TypeCastSerializeBinder : SerializationBinder {

        // キャスト型
        private Type m_castToType;

        // キャスト型をバインドインスタンス
        public TypeCastSerializeBinder(Type castToType) {
            // キャスト型を保存する
            this.m_castToType = castToType;
        }

        // キャスト型
        public override Type BindToType(string assemblyName, string typeName) {
            // シリアライズされた型名に関わらず
            // 常にキャスト型を返す
            return this.m_castToType;
        }
    }
}
