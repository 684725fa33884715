using System.Windows.Forms;

namespace UVTexIxveren.CustomControls
{
    /// <summary>
    /// The custom bake window's layout: the script combo and its property grid on the left, the
    /// canvas on the right, the File menu on top.
    /// </summary>
    public partial class CustomBakeForm_Base : Form
    {
        private System.ComponentModel.IContainer components = null;

        public CustomBakeForm_Base()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
