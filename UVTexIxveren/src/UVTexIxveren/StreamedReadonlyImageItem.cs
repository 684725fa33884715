/*
 * Wraps a read-only bitmap loaded from a file or from an assembly's embedded resource, and keeps
 * the source stream open alongside the bitmap for the item's lifetime. Both loading constructors
 * leave path and image null when the source is missing or cannot be read, so callers can test path
 * or img for null to detect failure. Calling Dispose() disposes the bitmap and closes the stream.
 * The parameterless constructor yields an empty item.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace UVTexIxveren
{
	internal class StreamedReadonlyImageItem : IDisposable
	{
		private string m_path;
		private Stream m_stream;
		private System.Drawing.Bitmap m_img;
		public string path
		{
			get { return m_path; }
		}
		public System.Drawing.Bitmap img
		{
			get { return m_img; }
		}

		/// <summary>
		/// Dispose(true) から呼ばれる解放処理
		/// </summary>
		private void release()
		{
			if (m_img != null)
				m_img.Dispose();
			clearImage();
		}
		private void clearImage()
		{
			m_img = null;
			if (m_stream != null)
				m_stream.Close();
			m_stream = null;
		}

		#region コンストラクタ
		/// <summary>
		/// 相対パス/絶対パスファイルを参照し画像ファイルを展開、コンストラクトする
		/// </summary>
		/// <param name="path"></param>
		public StreamedReadonlyImageItem(string path)
		{
			m_path = null;
			m_stream = null;
			m_img = null;
			if (!File.Exists(path))
				return;

			try
			{
				// FileShare.Read lets other readers open the file while this stream stays open;
				// the stream is kept as a field because the bitmap is built from it.
				m_stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
				m_img = new System.Drawing.Bitmap(m_stream);
				m_path = path;
			}
			catch (Exception e)
			{
				m_path = null;
				m_img = null;
			}
		}

		public StreamedReadonlyImageItem(Assembly assembly, string path)
		{
			m_path = null;
			m_stream = null;
			m_img = null;
			if (assembly == null)
				assembly = Assembly.GetExecutingAssembly();

			try
			{
				m_stream = assembly.GetManifestResourceStream(path);
				m_img = new System.Drawing.Bitmap(m_stream);
				m_path = path;
			}
			catch (Exception e)
			{
				m_path = null;
				m_img = null;
			}
		}

		/// <summary>
		/// 引数なしのコンストラクタ 初期化ルーチンの管理上空のオブジェクトを作ることがある
		/// </summary>
		public StreamedReadonlyImageItem()
		{
			m_path = null;
			m_stream = null;
			m_img = null;
		}
		#endregion

		//!< 標準Disposeパターン
		/// <summary>
		/// リソース解放デストラクタ
		/// </summary>
		/// <param name="disposing"></param>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				release();
			}
			else
			{
				// With disposing false, only the references are dropped and the stream closed; the
				// bitmap itself is not disposed on this path.
				clearImage();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
