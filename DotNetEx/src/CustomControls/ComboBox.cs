namespace DotNetEx.CustomControls
{
    /// <summary>
    /// The material combo boxes of the main window; it adds nothing to the WinForms ComboBox.
    /// </summary>
    public class ComboBox : System.Windows.Forms.ComboBox
    {
    }
}
