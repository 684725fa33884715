/*
 * Wraps a control's Tag as a typed value. Reads return the tag cast to ValueType, or the default
 * for ValueType when the control or tag is null or the cast fails.
 */
using System;

using System.Windows.Forms;

namespace DotNetEx.CustomControls
{
    public struct TagHandler<ValueType>
    {
        private readonly Control m_ctrl;
        public TagHandler(Control ctrl)
        {
            m_ctrl = ctrl;
        }
        public ValueType Tag
        {
            get
            {
                if (m_ctrl != null && m_ctrl.Tag != null)
                {
                    try
                    {
                        return (ValueType)(m_ctrl.Tag);
                    }
                    catch (InvalidCastException) { }
                }

                return default(ValueType);
            }
            set
            {
                // A write with no control is dropped silently.
                if (m_ctrl != null)
                {
                    m_ctrl.Tag = value;
                }
            }
        }
    }
}
