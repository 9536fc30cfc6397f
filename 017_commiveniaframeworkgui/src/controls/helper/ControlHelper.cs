/*
 * Extensions for controls. HelpText replaces the control's Tag with a ControlInfo and returns the
 * control for chaining; the shorter overload passes 0 for applicationTipp. BindingField returns
 * the first non-empty bound field name, or an empty string for a null or unbound control.
 */
namespace com.mivenia.framework.gui.controls.helper
{
    using System;
    using System.Windows.Forms;
    using dialog.bausteine;

    public static class ControlHelper
    {
        public static Control HelpText(this Control control, string helpText)
        {
            return control.HelpText(helpText, 0);
        }

        public static Control HelpText(this Control control, string helpText, int applicationTipp)
        {
            control.Tag = new ControlInfo(control, helpText, applicationTipp);
            return control;
        }

        public static string BindingField(this Control control)
        {
            if (control == null)
            {
                return String.Empty;
            }

            foreach (Binding binding in control.DataBindings)
            {
                var result = binding.BindingMemberInfo.BindingField;

                if (!String.IsNullOrEmpty(result))
                {
                    return result;
                }
            }

            return String.Empty;
        }
    }
}
