/*
 * Wraps a form control with its required flag and original back color so the form can highlight
 * missing input. HasValueAssigned decides from the control's name suffix whether to read it as a
 * combo box or a check box, and Validate uses that answer to paint required, empty controls yellow
 * or restore the saved color.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BradaVik.UI
{
    public class ControlStatus
    {
        private bool _isRequired;
        private Control _control;
        private string _selectedText;
        private bool _valuesProtected;
        private Color _defaultColor;
        
        public ControlStatus(Control ctrl, bool isRequired, bool valuesProtected)
        {
            this._control = ctrl;
            this._isRequired = isRequired;
            // The color is captured once here; Validate restores this value, so a color set on the
            // control elsewhere is replaced when a required control has a value.
            this._defaultColor = ctrl.BackColor;
            this._valuesProtected = valuesProtected;
        }
        public Control GetControl()
        {
            return this._control;
        }
        
        public bool IsRequired
        {
            get { return this._isRequired; }
            set { this._isRequired = value; }
        }

        public string SelectedText
        {
            get { return _selectedText; }
            set { _selectedText = value; }
        }
        public bool HasValueAssigned
        {
            get
            {
                // The suffix check ignores case; a control named this way is cast directly, and
                // any control matching neither suffix counts as having no value.
                if (this._control.Name.ToUpper().EndsWith("COMBOBOX"))
                {
                    ComboBox cbx = (ComboBox)_control;
                    if (!string.IsNullOrEmpty(cbx.Text))
                    {
                        return true;
                    }
                    else 
                    {
                        return false;
                    }
                }
                else if (this._control.Name.ToUpper().EndsWith("CHECKBOX"))
                {
                    CheckBox chkBx = (CheckBox)_control;
                    return chkBx.Checked;
                }
                return false;
            }
        }

        public bool ValuesProtected
        {
            get { return _valuesProtected; }
        }
        public string ParseControlName()
        {
            // Each token is removed wherever it appears in the name, e.g. uxInputDepthComboBox
            // becomes Depth.
            string name = _control.Name.Replace("uxInput", "");
            name = name.Replace("ComboBox", "");
            name = name.Replace("CheckBox", "");
            name = name.Replace("uxOutput", "");
            return name;
        }
        
        public void Validate()
        {
            if (this._isRequired == true)
            {
                if (this.HasValueAssigned == false)
                {
                    this._control.BackColor = Color.Yellow;
                }
                else
                {
                    this._control.BackColor = this._defaultColor;
                }
            }
        }
    }
}
