/*
 * Dialog for an image path and two non-negative integers U and V. U and V live in m_u and m_v, and
 * RefreshDialog copies them into the text boxes. Validating rewrites a typed number as its
 * absolute value or restores the stored one, and Validated then copies both boxes into the fields
 * together. The constructor sets zeros, clears the message and wires the handlers, and it disposes
 * the form if any of that throws.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace UVTexIxveren.CustomControls
{
	public class TextureSetForm : TextureSetForm_Base
	{
		#region クラス変数

		public string InitialDirectory;

		#endregion

		#region プロパティ, インデクサ

		/// <summary>
		/// Setting the path also rewrites the U and V boxes from the stored fields, which drops any
		/// text typed there that has not been validated.
		/// </summary>
		public string ImagePath
		{
			get
			{
				return this.txtFilePath.Text;
			}
			set
			{
				this.txtFilePath.Text = value;
				RefreshDialog();
			}
		}

		public string Message
		{
			get
			{
				return this.lblMsg.Text;
			}
			set
			{
				this.lblMsg.Text = value;
			}
		}

		/// <summary>
		/// Stores the absolute value, so -16 becomes 16; Math.Abs throws OverflowException for
		/// Int32.MinValue.
		/// </summary>
		public Int32 U
		{
			get { return m_u; }
			set
			{
				m_u = Math.Abs(value);
				RefreshDialog();
			}
		}

		public Int32 V
		{
			get{ return m_v; }
			set
			{
				m_v = Math.Abs(value);
				RefreshDialog();
			}
		}

		#endregion

		#region プライベート

		/// <summary>
		/// Document pointer received at construction; this form only stores it.
		/// </summary>
		private unsafe MQCDocument * m_doc;
		private int m_u;
		private int m_v;

		#endregion

		#region イベント

		public unsafe TextureSetForm(MQCDocument* doc)
		{
			m_doc = doc;
			// Stays false if any setup step throws, and the finally block then disposes the
			// half-built form before the exception propagates.
			bool fCreationSuccessful = false;
			try
			{
				this.lblMsg.Text = string.Empty;
				this.m_v = 0x00;
				this.m_u = 0x00;
				RefreshDialog();

				this.btnCancel.Click += btnCancel_Click;
				this.btnOK.Click += btnOK_Click;
				this.btnOpenFileDlg.Click += btnOpenFileDlg_Click;
				EventHandler ValidateHandler = this.txt_InputChanged;
				this.txtFilePath.Validated += ValidateHandler;
				this.txtU.Validated += ValidateHandler;
				this.txtV.Validated += ValidateHandler;
				CancelEventHandler ValidatingHandler = this.txt_Validating;
				this.txtU.Validating += ValidatingHandler;
				this.txtV.Validating += ValidatingHandler;
				fCreationSuccessful = true;
			}
			finally
			{
				if (fCreationSuccessful == false)
				{
					base.Dispose(true);
				}
			}
		}

		private void RefreshDialog()
		{
			txtU.Text = m_u.ToString();
			txtV.Text = m_v.ToString();
		}
		
		/// <summary>
		/// Clears only the path, so ImagePath reads empty afterwards; U and V keep their values.
		/// </summary>
		private void btnCancel_Click(object s, EventArgs e)
		{
			txtFilePath.Text = string.Empty;
		}

		private void btnOK_Click(object s, EventArgs e)
		{
			;
		}

		private void btnOpenFileDlg_Click(object s, EventArgs e)
		{
			;
		}

		/// <summary>
		/// Runs before Validated. "-8" becomes "8", while text that is not a number is replaced
		/// with the stored U and V. e.Cancel is never set, so focus can always leave the box.
		/// </summary>
		private void txt_Validating(object sender, CancelEventArgs e)
		{
			Control ctrSender = sender as Control;

			if (ctrSender != null)
			{
				Int32 sz_s;
				if (Int32.TryParse(ctrSender.Text, out sz_s))
				{
					sz_s = Math.Abs(sz_s);
					ctrSender.Text = sz_s.ToString();
				}
				else
				{
					this.RefreshDialog();
				}
			}
		}

		/// <summary>
		/// The fields change only when both boxes parse. Otherwise both old values are written
		/// back, so one bad box also discards a valid edit in the other.
		/// </summary>
		private void txt_InputChanged(object sender, EventArgs e)
		{
			Int32 u, v;
			if (Int32.TryParse(this.txtU.Text, out u) &&
				Int32.TryParse(this.txtV.Text, out v))
			{
				this.m_u = Math.Abs(u);
				this.m_v = Math.Abs(v);
			}
			this.RefreshDialog();
		}
		#endregion
	}
}
