using System;
using System.Threading;

namespace DotNetEx
{
	/// <summary>
	/// 入れ子になった処理の深さを数える鍵です。Lockを取っている間KeyCountが増えます。
	/// </summary>
	public class CounterKey
	{
		/// <summary>
		/// Raised, with the lock as sender, when a Lock is collected without Dispose; its count is
		/// given back then.
		/// </summary>
		public static event EventHandler FinalizedWithoutExplicitDispose;

		/// <summary>Raised when a count is given back while the key is already at zero.</summary>
		public static event EventHandler OverPop;

		private int m_keyCount;

		public int KeyCount
		{
			get { return m_keyCount; }
		}

		private CounterKey()
		{
			m_keyCount = 0;
		}

		public static CounterKey UsingKey()
		{
			return new CounterKey();
		}

		private void Push()
		{
			Interlocked.Increment(ref m_keyCount);
		}

		private void Pop(object sender)
		{
			// The count never goes below zero; an extra pop is only reported.
			int count;
			do
			{
				count = m_keyCount;
				if (count <= 0)
				{
					EventHandler handler = OverPop;
					if (handler != null)
						handler(sender, EventArgs.Empty);
					return;
				}
			}
			while (Interlocked.CompareExchange(ref m_keyCount, count - 1, count) != count);
		}

		/// <summary>
		/// 鍵のカウントを一つ取り、Disposeで返します。
		/// </summary>
		public sealed class Lock : IDisposable
		{
			private CounterKey m_key;

			public Lock(CounterKey key)
			{
				m_key = key;
				if (m_key != null)
					m_key.Push();
			}

			~Lock()
			{
				CounterKey key = Interlocked.Exchange(ref m_key, null);
				if (key != null)
				{
					EventHandler handler = FinalizedWithoutExplicitDispose;
					if (handler != null)
						handler(this, EventArgs.Empty);
					key.Pop(this);
				}
			}

			/// <summary>A second Dispose gives back nothing.</summary>
			public void Dispose()
			{
				CounterKey key = Interlocked.Exchange(ref m_key, null);
				if (key != null)
					key.Pop(this);
				GC.SuppressFinalize(this);
			}
		}
	}
}
