/*
 * Provides two helpers: one moves keyboard focus through an explicit list of controls on Tab, and
 * the other is a text window that shows a compile exception. The window takes its size from its
 * owner and becomes an owned form when the owner is a Form. When it closes in the normal state, it
 * writes its size back and detaches from the owner.
 */
using System;
using System.Collections.Generic;
using System.Drawing; 
using System.Windows.Forms;
using OpenTK;

using UVTexIxveren.Scripting;
using DotNetEx.String;


namespace UVTexIxveren.CustomControls
{
    #region uv tex andexDevice based forms
	
	#region Extender methods

	public static class Extention
	{
        public static void TabFocusMoveProxy(this KeyEventArgs e, IList<Control> controls)
        {
            // Ctrl+Tab is ignored; only plain Tab or Shift+Tab moves focus.
            if (e != null && controls != null && e.KeyCode == Keys.Tab && !e.Control)
            {
                for (int i = 0; i < controls.Count; i++)
                {
                    Control ctrl = controls[i];
                    if (ctrl != null && ctrl.Focused)
                    {
                        int index = i;
                        Control nextControl = null;
                        // Shift steps backward and otherwise steps forward, wrapping at both ends;
                        // for example, with three controls focused at 0, Shift+Tab tries index 2.
                        // The loop stops at the first focusable control, at a null entry, or after
                        // returning to the start.
                        do
                        {
                            if (e.Shift)
                                index = index <= 0 ? controls.Count - 1 : index - 1;
                            else
                                index = index >= controls.Count - 1 ? 0 : index + 1;
                            nextControl = controls[index];
                            if (nextControl == null)
                                break;
                            if (nextControl.CanFocus)
                            {
                                nextControl.Select();
                                return;
                            }
                        }
                        while (index != i);
                        // Only the first focused control in the list is handled.
                        break;
                    }
                }
            }
        }
	}	
	#endregion

    public class CompileResultForm : DotNetEx.CustomControls.TextForm
    {
        public interface ICompileResultOwner : System.Windows.Forms.IWin32Window
        {
            Size CompileResultWindowSize { get; set; }
        }

        ICompileResultOwner m_owner;
        public CompileResultForm(ICompileResultOwner owner)
        :base(){
            m_owner = owner;
            Size windowSize = owner.CompileResultWindowSize;
            // A zero or negative stored size, such as 0x0, leaves the form's default size in
            // place.
            if (0 < windowSize.Width && 0 < windowSize.Height)
                Size = windowSize;

            Form ownerForm = owner as Form;
            if (ownerForm != null)
                ownerForm.AddOwnedForm(this);
        }

        /// <summary>
        /// display compile result
        /// </summary>
        /// <param name="ex"></param>
        public void Show(CompileException ex)
        {
            AppendLine(ex.ToNestedMultilineString());
            // Compiler output lines are added only when results are attached.
            if (ex.Results != null)
            {
                AppendLine();
                AppendLine("Output:");
                foreach (string str in ex.Results.Output)
                    AppendLine(str);
            }

            Show(m_owner);
        }

        protected override void  OnClosed(EventArgs e)
        {
            // The size is saved only when the window is neither minimized nor maximized, and
            // clearing m_owner means this runs once.
            if (WindowState == FormWindowState.Normal)
            {
                if (m_owner != null)
                {
                    Form ownerForm = m_owner as Form;
                    if (ownerForm != null)
                        ownerForm.RemoveOwnedForm(this);
                    m_owner.CompileResultWindowSize = Size;
                    m_owner = null;
                }
            }

            base.OnClosed(e);
        }

    }//class CompileResultForm

    #endregion//uv tex andexDevice based forms
}//namespace UVTexIxveren.CustomControls
