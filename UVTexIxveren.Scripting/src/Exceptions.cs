using System;

namespace UVTexIxveren.Scripting
{
	/// <summary>
	/// スクリプティング名前空間にて扱われる例外
	/// </summary>
	public class Exception : System.Exception
	{
		#region Constructor

		/// <summary>
		/// 初期化
		/// </summary>
		public Exception()
			: base()
		{ }

		/// <summary>
		/// メッセージを指定して初期化
		/// </summary>
		/// <param name="message">エラーに関する情報を取得</param>
		public Exception(string message)
			: base(message)
		{ }

		/// <summary>
		/// メッセージと内包する例外を指定して初期化
		/// </summary>
		/// <param name="message">表示するエラーメッセージを取得する</param>
		/// <param name="innerException">内部例外</param>
		public Exception(string message, System.Exception innerException)
			: base(message, innerException)
		{ }

		#endregion Constructor
	}

	/// <summary>
	/// 引数エラー
	/// </summary>
	public class ArgumentException : Exception
	{
		#region Constructor

		/// <summary>
		/// 初期化
		/// </summary>
		public ArgumentException()
			: base()
		{ }

		/// <summary>
		/// メッセージを指定して初期化
		/// </summary>
		/// <param name="message">エラーに関する情報を取得</param>
		public ArgumentException(string message)
			: base(message)
		{ }

		/// <summary>
		/// メッセージと内包する例外を指定して初期化
		/// </summary>
		/// <param name="message">表示するエラーメッセージを取得する</param>
		/// <param name="innerException">内部例外</param>
		public ArgumentException(string message, System.Exception innerException)
			: base(message, innerException)
		{ }

		#endregion Constructor
	}

	/// <summary>
	/// ファイルが見つからない
	/// </summary>
	public class FileNotFoundException : Exception
	{
		#region Constructor

		/// <summary>
		/// パスを指定して初期化
		/// </summary>
		/// <param name="path">パス</param>
		public FileNotFoundException(string path)
			: base(path)
		{ }

		/// <summary>
		/// パスと内包する例外を指定して初期化
		/// </summary>
		/// <param name="path">パス</param>
		/// <param name="innerException">内部例外</param>
		public FileNotFoundException(string path, System.Exception innerException)
			: base(path, innerException)
		{ }

		#endregion Constructor
	}

	/// <summary>
	/// ロード中に例外
	/// </summary>
	public class LoadException : Exception
	{
		#region Constructor

		/// <summary>
		/// メッセージと内包する例外を指定して初期化
		/// </summary>
		/// <param name="message">メッセージ</param>
		/// <param name="innerEx">内部例外</param>
		public LoadException(string message, System.Exception innerEx)
			: base(message, innerEx)
		{ }

		#endregion Constructor
	}
}
