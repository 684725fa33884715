/*
 * Class-level flag attribute. The parameterless constructor sets IsSerializeSave to true, the
 * other constructor takes the given value, and the public setter allows naming it in attribute
 * syntax.
 */
using System;

namespace UVTexIxveren.Scripting {
    [AttributeUsage(AttributeTargets.Class)]
    public class SerializeSaveAttribute : Attribute {
        //インスタンス初期化
        public SerializeSaveAttribute() {
            //セーブできるようにする
            IsSerializeSave = true;
        }

        // インスタンス初期化
        public SerializeSaveAttribute(bool value) {
            // セーブできるかを指定値で設定する
            IsSerializeSave = value;
        }

        // セーブできるようにする変数
        public bool IsSerializeSave {
            // 取得
            get; 
            // 設定
            set; 
        }
    }
}
