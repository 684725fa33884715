/*
 * Text form that, when given an owner, becomes one of its owned forms and detaches on close.
 */
#region Using Directives
using System;
using System.Windows.Forms;
#endregion

namespace UVTexIxveren.CustomControls
{
    public class TextLogForm : DotNetEx.CustomControls.TextForm
    {
        private Form m_owner;

        public TextLogForm(Form owner)
        {
            // A null owner is allowed, and the form then stays unowned.
            if ((this.m_owner = owner) != null) this.m_owner.AddOwnedForm(this);
        }

        protected override void OnClosed(EventArgs e)
        {
            if (this.m_owner != null)
            {
                this.m_owner.RemoveOwnedForm(this);
                // Clearing the field keeps a repeated close from removing it again.
                this.m_owner = null;
            }

            base.OnClosed(e);
        }
    }
}
