// Stand-in for the DevExpress editor helper types (DevExpress.XtraEditors.Controls, .ViewInfo,
// .Drawing, .DXErrorProvider, .Mask): enums, event arguments, combo items and view infos, written
// from what the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum CheckStyles { Standard, Radio }

    public enum CheckBoxStyle { Default, CheckBox, RadioButton }

    public enum ShowDropDown { SingleClick, DoubleClick, Never }

    public enum PaintStyles { Default, Light }

    public enum EditValueChangedFiringMode { Default, Buffered }

    /// <summary>Arguments of EditValueChanging: setting Cancel keeps the old value.</summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            NewValue = newValue;
        }

        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>A button of a button editor.</summary>
    public class EditorButton
    {
        public string Caption { get; set; } = string.Empty;
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>A button as drawn by a painter.</summary>
    public class EditorButtonObjectInfoArgs : ObjectInfoArgs
    {
        public EditorButtonObjectInfoArgs(EditorButton button) { Button = button; }

        public EditorButton Button { get; }
    }

    /// <summary>An item of an image combo: the text shown and the value it stands for.</summary>
    public class ImageComboBoxItem
    {
        public string Description { get; set; } = string.Empty;
        public object Value { get; set; }

        public override string ToString() => Description;
    }

    /// <summary>Items of a combo editor; the editor's list follows every change.</summary>
    public class ComboBoxItemCollection : CollectionBase
    {
        internal event EventHandler Changed;

        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public int Add(object item) => List.Add(item);

        public void Insert(int index, object item) => List.Insert(index, item);

        protected override void OnInsertComplete(int index, object value) => OnChanged();
        protected override void OnRemoveComplete(int index, object value) => OnChanged();
        protected override void OnSetComplete(int index, object oldValue, object newValue) => OnChanged();
        protected override void OnClearComplete() => OnChanged();
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public int Add(ImageComboBoxItem item) => base.Add(item);

        /// <summary>The first item whose Value equals value, or null.</summary>
        internal ImageComboBoxItem GetItem(object value)
        {
            foreach (object o in this)
                if (o is ImageComboBoxItem item && Equals(item.Value, value)) return item;
            return null;
        }
    }

    /// <summary>A column of a lookup editor's list: the data member it shows.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }

        public string FieldName { get; set; }
    }

    public class LookUpColumnInfoCollection : IEnumerable<LookUpColumnInfo>
    {
        private readonly List<LookUpColumnInfo> columns = new List<LookUpColumnInfo>();

        public int Add(LookUpColumnInfo column)
        {
            columns.Add(column);
            return columns.Count - 1;
        }

        public IEnumerator<LookUpColumnInfo> GetEnumerator() => columns.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => columns.GetEnumerator();
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>Edit mask; a numeric mask such as "0.00" is a .NET format string.</summary>
    public class MaskProperties
    {
        public string EditMask { get; set; } = string.Empty;
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    using DevExpress.Utils;
    using DevExpress.Utils.Text;
    using DevExpress.Utils.Text.Internal;
    using DevExpress.XtraEditors.Controls;

    /// <summary>What a styled control paints with: its bounds and resolved appearance.</summary>
    public class BaseStyleControlViewInfo
    {
        public BaseStyleControlViewInfo(BaseStyleControl owner) { OwnerControl = owner; }

        public BaseStyleControl OwnerControl { get; }

        public AppearanceObject PaintAppearance { get; } = new AppearanceObject();

        /// <summary>Copies the owner's appearance, falling back to its Font and colours.</summary>
        public virtual void UpdatePaintAppearance()
        {
            AppearanceObject a = OwnerControl.Appearance;
            PaintAppearance.Font = a.Options.UseFont ? a.Font : OwnerControl.Font;
            PaintAppearance.ForeColor = a.Options.UseForeColor ? a.ForeColor : OwnerControl.ForeColor;
            PaintAppearance.BackColor = a.Options.UseBackColor ? a.BackColor : OwnerControl.BackColor;
            PaintAppearance.TextOptions.HAlignment = a.TextOptions.HAlignment;
            PaintAppearance.TextOptions.VAlignment = a.TextOptions.VAlignment;
            PaintAppearance.TextOptions.WordWrap = a.TextOptions.WordWrap;
        }
    }

    public class LabelControlViewInfo : BaseStyleControlViewInfo
    {
        private static readonly Regex tags = new Regex("<[^>]*>");

        public LabelControlViewInfo(BaseStyleControl owner) : base(owner) { }

        private LabelControl Label => (LabelControl)OwnerControl;

        /// <summary>The label's text; with AllowHtmlString the tags are not shown.</summary>
        public virtual string DisplayText
        {
            get
            {
                string text = OwnerControl.Text ?? string.Empty;
                return Label.AllowHtmlString ? tags.Replace(text, string.Empty) : text;
            }
        }

        protected internal StringInfo StringInfo { get; set; } = new StringInfo();

        /// <summary>Size of text in the paint font: wrapped to predWidth unless mode is Horizontal.</summary>
        public Size CalcTextSize(string Text, bool useHotkeyPrefix, LabelAutoSizeMode mode, int predWidth)
        {
            TextFormatFlags flags = useHotkeyPrefix ? TextFormatFlags.Default : TextFormatFlags.NoPrefix;
            string measured = string.IsNullOrEmpty(Text) ? " " : Text;
            Size size;
            if (mode != LabelAutoSizeMode.Horizontal && predWidth > 0 && predWidth < int.MaxValue)
                size = TextRenderer.MeasureText(measured, PaintAppearance.Font,
                    new Size(Math.Max(1, predWidth - Label.Padding.Horizontal), 0), flags | TextFormatFlags.WordBreak);
            else
                size = TextRenderer.MeasureText(measured, PaintAppearance.Font, Size.Empty, flags | TextFormatFlags.SingleLine);
            if (string.IsNullOrEmpty(Text)) size.Width = 0;
            return size;
        }

        /// <summary>Adds the border to a text size.</summary>
        public Size CalcSizeByTextSize(Size textSize)
        {
            int border = Label.BorderStyle == BorderStyles.NoBorder || Label.BorderStyle == BorderStyles.Default ? 0 : 2;
            return new Size(textSize.Width + 2 * border, textSize.Height + 2 * border);
        }

        /// <summary>Lays the display text out in r: one block, recorded in StringInfo.</summary>
        internal void Calc(Rectangle r)
        {
            UpdatePaintAppearance();
            StringInfo.Blocks.Clear();
            StringInfo.BlocksBounds.Clear();
            StringInfo.Blocks.Add(new StringBlock { Text = DisplayText });
            StringInfo.BlocksBounds.Add(r);
        }
    }

    /// <summary>View info of the spin editors; the project only names the type.</summary>
    public class BaseSpinEditViewInfo
    {
    }

    public class SimpleButtonViewInfo : BaseStyleControlViewInfo
    {
        public SimpleButtonViewInfo(SimpleButton owner) : base(owner) { }

        /// <summary>The state the button is drawn in: disabled when the button is, else as given.</summary>
        protected virtual ObjectState CalcButtonState(EditorButtonObjectInfoArgs buttonInfo, ObjectState state) =>
            OwnerControl.Enabled ? state : ObjectState.Disabled;

        internal ObjectState GetButtonState(ObjectState state) => CalcButtonState(new EditorButtonObjectInfoArgs(null), state);
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    using DevExpress.XtraEditors.Controls;

    /// <summary>Draws an editor button as a push button.</summary>
    public class EditorButtonPainter : ObjectPainter
    {
        public override void DrawObject(ObjectInfoArgs e)
        {
            if (e.Graphics == null) return;
            ButtonState state = e.State == ObjectState.Pressed ? ButtonState.Pushed
                : e.State == ObjectState.Disabled ? ButtonState.Inactive : ButtonState.Normal;
            ControlPaint.DrawButton(e.Graphics, e.Bounds, state);
            string caption = (e as EditorButtonObjectInfoArgs)?.Button?.Caption;
            if (!string.IsNullOrEmpty(caption))
                TextRenderer.DrawText(e.Graphics, caption, SystemFonts.DefaultFont, e.Bounds, SystemColors.ControlText);
        }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Shows an error icon beside controls that have an error text.</summary>
    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider() { BlinkStyle = ErrorBlinkStyle.NeverBlink; }
    }
}
