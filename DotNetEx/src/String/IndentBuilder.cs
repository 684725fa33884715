using System;
using System.Text;

namespace DotNetEx.String
{
	/// <summary>
	/// 行ごとに字下げを付けて文字列を組み立てます。
	/// </summary>
	public class IndentBuilder
	{
		private readonly string m_indentUnit;
		private readonly StringBuilder m_builder;

		public IndentBuilder(string indentUnit)
		{
			m_indentUnit = indentUnit ?? string.Empty;
			m_builder = new StringBuilder();
		}

		/// <summary>
		/// Every line of a multi-line value gets the same indent, so a stack trace stays inside
		/// its level.
		/// </summary>
		public void AppendLine(string value, int indentDepth)
		{
			string indent = m_indentUnit.Repeat(Math.Max(0, indentDepth));
			foreach (string line in (value ?? string.Empty).Split(new[] { Environment.NewLine }, StringSplitOptions.None))
			{
				m_builder.Append(indent).AppendLine(line);
			}
		}

		public override string ToString()
		{
			return m_builder.ToString();
		}
	}
}
