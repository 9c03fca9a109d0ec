/*
 * A text editor that shows a value and locks itself when that value is empty or matches the text
 * already shown. Subscribers to OnDefaultValue supply a default on request, and mouse clicks
 * change the editing state: a right click clears the text and a left double-click unlocks a locked
 * editor.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace TeltaZo
{
    public class EditDefault : TextEdit
    {
        /// <summary>
        /// Carries the default back from an OnDefaultValue subscriber, which fills value in place.
        /// </summary>
        public class DefaultValueArgs : EventArgs
        {
            public object value;
        }
        public delegate void DefaultValueHandler(object sender, DefaultValueArgs e);
        public event DefaultValueHandler OnDefaultValue;
        private bool _doEmpty = false;
        private object _realValue;
        public EditDefault()
        { 
        }
        public object realValue
        {
            get { return _realValue; }
            set { _realValue = value; }
        }
        /// <summary>
        /// Returns null when nobody subscribes and DBNull.Value when the subscribers leave value
        /// null, so callers can tell "no provider" from "no default".
        /// </summary>
        public object defaultValue
        {
            get
            {
                if (this.OnDefaultValue == null)
                    return null;
                DefaultValueArgs za = new DefaultValueArgs();
                this.OnDefaultValue(this, za);
                if (za.value == null)
                    return DBNull.Value;
                else
                    return za.value;
            }
        }
        /// <summary>
        /// Falls back to the displayed Text when the base holds no value, so callers get the typed
        /// text rather than null.
        /// </summary>
        public override object EditValue
        {
            get
            {
                 object oValue = base.EditValue;
                 if (oValue == null)
                 {
                     oValue = base.Text;
                 }
                 return oValue;
            }
            set
            {
                if (!(base.Text == null))
                {
                    if ((base.Text != DBNull.Value.ToString()))
                    {
                        // For example, with " abc " shown, setting "abc" matches after trimming,
                        // so the stored value becomes DBNull.Value and the editor locks instead of
                        // storing the text.
                        if ((value == null) || (value == DBNull.Value) || ((value is string) && (Convert.ToString(value).Trim() == string.Empty))
                            || (Convert.ToString(value).Trim() == base.Text.Trim()))
                        {
                            base.EditValue = DBNull.Value;
                            this.Properties.ReadOnly = true;
                            this.realValue = this.EditValue;
                            return;
                        }
                    }
                }
                base.EditValue = value;
                this.Properties.ReadOnly = false;
            }
        }
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            this._doEmpty = e.Button == MouseButtons.Right;
            // A left double-click on a locked editor only unlocks it, and the base handler is
            // skipped for that click.
            if ((e.Button == MouseButtons.Left) && ((e.Clicks == 2) && this.Properties.ReadOnly))
            {
                this.Properties.ReadOnly = false;
                this._doEmpty = false;
            }
            else
            {
                base.OnMouseDown(e);
            }
        }
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Set by a right-button press, so releasing the right button clears the text.
            if (this._doEmpty)
            {
                this.ResetText();
            }
        }
    }
}
