/*
 * A read-only, monospaced text window that grows one line at a time; callers add text only through
 * the AppendLine overloads.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DotNetEx.CustomControls
{
    /// <summary>
    /// 読み取り専用のテキストを行単位で追記して表示するウィンドウです。
    /// </summary>
    public class TextForm : Form
    {
        private readonly TextBox m_text;

        public TextForm()
        {
            m_text = new TextBox();
            m_text.Multiline = true;
            m_text.ReadOnly = true;
            m_text.ScrollBars = ScrollBars.Both;
            // Wrapping is off, so long lines keep their layout and scroll sideways under the
            // horizontal scroll bar.
            m_text.WordWrap = false;
            m_text.Dock = DockStyle.Fill;
            m_text.Font = new Font(FontFamily.GenericMonospace, 9f);
            Controls.Add(m_text);
            ClientSize = new Size(480, 320);
        }

        public void AppendLine(string text)
        {
            // A null text becomes an empty line.
            m_text.AppendText((text ?? string.Empty) + System.Environment.NewLine);
        }

        public void AppendLine()
        {
            AppendLine(string.Empty);
        }
    }
}
