namespace UVTexIxveren.Scripting {
    using System;
    using System.CodeDom.Compiler;

    /// <summary>
    /// コンパイル例外クラス
    /// </summary>
    public class CompileException : Exception {
        // コンパイル結果
        public  readonly CompilerResults Results;

        // メッセージ付きインスタンス生成
        public CompileException(string message, CompilerResults r)
            : base(message) {
            // 結果を保存
            this.Results = r;
        }

        // メッセージと内部エラー付きインスタンス生成
        public CompileException(string message, System.Exception innerEx, CompilerResults r)
            : base(message, innerEx) {
            // 結果を保存
            this.Results = r;
        }
    }
}
