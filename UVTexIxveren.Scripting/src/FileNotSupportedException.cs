namespace UVTexIxveren.Scripting {
    using System;

    /// <summary>
    /// ファイル非対応の例外クラス
    /// </summary>
    public class FileNotSupportedException : Exception {
        /// <summary>
        /// ファイルの非対応のインスタンスの初期化
        /// </summary>
        /// <param name="message"></param>
        public FileNotSupportedException(string message) : base(message) {
            
        }
    }

}
