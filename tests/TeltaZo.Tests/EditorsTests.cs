using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace TeltaZo.Tests
{
    /// <summary>
    /// The tests share the static Fields registry. Being in one collection keeps them from running
    /// in parallel.
    /// </summary>
    [Collection("Fields")]
    public class EditorsTests : IDisposable
    {
        /// <summary>
        /// w has limits, unit and decimals, and lo has only a minimum. The other kinds check
        /// tooltips. Definitions are keyed as "template.&lt;name&gt;".
        /// </summary>
        const string Xml = @"<template>
  <numeric name=""w"" min=""1"" max=""10"" tooltip=""W"" unit=""mm"" decimals=""2"" />
  <numeric name=""lo"" min=""0"" tooltip=""Lo"" />
  <string name=""code"" tooltip=""Code"" />
  <check name=""ok"" tooltip=""OK?"" />
  <date name=""day"" tooltip=""Day"" />
  <select name=""kind"" tooltip=""Kind""><item text=""Steel"" value=""S"" /></select>
  <radio name=""side"" tooltip=""Side"" />
</template>";

        readonly Form form = new Form();

        public EditorsTests()
        {
            // Clearing first drops definitions left by another test.
            Fields.Clear();
            Fields.LoadXml(Xml);
        }

        public void Dispose()
        {
            form.Dispose();
            Fields.Clear();
        }

        // Puts the controls on the form and shows it, which loads them (OnLoaded).
        void Show(params Control[] controls)
        {
            form.Controls.AddRange(controls);
            form.Show();
            Application.DoEvents();
        }

        [Fact]
        public void SpinEditTakesLimitsTooltipAndUnitFromNumericDefinitionSilently()
        {
            // 20 lies above the definition's max of 10.
            var s = new SpinEdit { FieldDefinition = "template.w", DataValue = 20 };
            // lo defines no max, so the control's own 50 must survive loading.
            var one = new SpinEdit { FieldDefinition = "template.lo" };
            one.Properties.MaxValue = 50;
            int changes = 0;
            s.OnChange += (o, e) => changes++;
            Show(s, one);

            Assert.Equal((1m, 10m, "W", "mm"), (s.Properties.MinValue, s.Properties.MaxValue, s.ToolTip, s.unit));
            Assert.Equal(10m, s.DataValue); // clamped by the new limit without an OnChange
            Assert.Equal(0, changes);
            Assert.Equal((0m, 50m), (one.Properties.MinValue, one.Properties.MaxValue));
        }

        [Fact]
        public void TextEditTakesTooltipFromAnyDefinitionAndUnitDecimalsFromNumeric()
        {
            var num = new TextEdit { FieldDefinition = "template.w" };
            var str = new TextEdit { FieldDefinition = "template.code" };
            // With no matching definition, the control keeps its own tooltip and gets no unit and
            // 0 decimals.
            var unknown = new TextEdit { FieldDefinition = "template.none", ToolTip = "kept" };
            Show(num, str, unknown);

            Assert.Equal(("W", "mm", 2), (num.ToolTip, num.unit, num.decimalsCount));
            // A string definition gives the tooltip but no unit, and sets decimals to Defs.Null.
            Assert.Equal(("Code", null, (int)Defs.Null), (str.ToolTip, str.unit, str.decimalsCount));
            Assert.Equal(("kept", null, 0), (unknown.ToolTip, unknown.unit, unknown.decimalsCount));
            // NoScale drops the unit and decimals even after loading.
            num.NoScale = true;
            Assert.Equal((null, (int)Defs.Null), (num.unit, num.decimalsCount));
        }

        /// <summary>
        /// Each row gives an editor, a value to set, and the value Clear leaves. Spin and text
        /// clear to DBNull; check and radio clear to false.
        /// </summary>
        public static IEnumerable<object[]> Suspendable() => new[]
        {
            new object[] { new SpinEdit(), 3m, DBNull.Value },
            new object[] { new TextEdit(), "abc", DBNull.Value },
            new object[] { new CheckEdit(), true, false },
            new object[] { new RadioButton { Value = "v" }, true, false },
        };

        // The editors are made when the test runs, not on the discovery threads (see AssemblyInfo).
        [Theory, MemberData(nameof(Suspendable), DisableDiscoveryEnumeration = true)]
        public void SuspendStopsOnChangeResumeRestoresItAndClearEmpties(Control editor, object value, object cleared)
        {
            var field = (IRWDataField)editor;
            var edit = (DevExpress.XtraEditors.BaseEdit)editor;
            int changes = 0;
            ((IFieldChangeEvent)editor).OnChange += (o, e) => changes++;
            Show(editor);

            ((ICanSuspendChangeEvent)editor).SuspendChangedEvent();
            // Setting a value while suspended raises no OnChange.
            edit.EditValue = value;
            Assert.Equal(0, changes);
            // Clearing before resuming makes the next set a real change, so exactly one OnChange
            // follows.
            field.Clear();
            ((ICanSuspendChangeEvent)editor).ResumeChangedEvent();
            edit.EditValue = value;
            Assert.Equal(1, changes);
            field.Clear();
            Assert.Equal(cleared, edit.EditValue);
        }

        [Fact]
        public void PlainTextEditHoldsAndClearsItsValue()
        {
            // This is the TextEdit in TeltaZo.Controls, not the data-bound TextEdit used elsewhere
            // here.
            var t = new TeltaZo.Controls.TextEdit();
            int changes = 0;
            t.EditValueChanged += (o, e) => changes++;
            Show(t);

            t.DataValue = "abc";
            Assert.Equal(("abc", "abc"), (t.DataValue, t.Text));
            t.Clear();
            // Clear leaves an empty string rather than DBNull. Two changes are counted: the set
            // and the clear.
            Assert.Equal(("", 2), (t.DataValue, changes));
        }

        [Fact]
        public void ButtonEditTakesTooltipUnitDecimalsAndCanDropChanges()
        {
            var b = new ButtonEdit { fieldDefinition = "template.w" };
            int changes = 0;
            b.EditValueChanged += (o, e) => changes++;
            Show(b);

            Assert.Equal(("W", "mm", 2), (b.ToolTip, b.unit, b.decimalsCount));
            b.SuspendChangedEvent();
            b.DataValue = "x";
            b.ResumeChangedEvent();
            // A change made while suspended is dropped, not raised on resume.
            Assert.Equal(("x", 0), (b.DataValue, changes));
        }

        [Fact]
        public void CheckDateAndMemoTakeTooltipHoldValueAndRaiseOnChange()
        {
            var c = new CheckEdit { FieldDefinition = "template.ok" };
            var d = new DateEdit { fieldDefinition = "template.day" };
            var m = new MemoEdit { fieldDefinition = "template.code" };
            int changes = 0;
            c.OnChange += (o, e) => changes++;
            d.OnChange += (o, e) => changes++;
            m.OnChange += (o, e) => changes++;
            Show(c, d, m);

            Assert.Equal(("OK?", "Day", "Code"), (c.ToolTip, d.ToolTip, m.ToolTip));
            c.DataValue = true;
            d.DataValue = new DateTime(2024, 5, 6);
            m.DataValue = "a\r\nb";
            // One OnChange per editor gives 3.
            Assert.Equal((true, new DateTime(2024, 5, 6), "a\r\nb", 3), (c.DataValue, d.DataValue, m.DataValue, changes));
            d.Clear();
            m.Clear();
            Assert.Equal((DBNull.Value, DBNull.Value), (d.DataValue, m.DataValue));
        }

        [Fact]
        public void FontEditNamesItsDefinitionFromFieldNameAndCanDropChanges()
        {
            // The definition name is FieldName with Defs.Wizard.STRING appended.
            var f = new FontEdit { FieldName = "template.code" };
            int changes = 0;
            f.EditValueChanged += (o, e) => changes++;
            Show(f);

            Assert.Equal("template.code" + Defs.Wizard.STRING, f.fieldDefinition);
            f.SuspendChangedEvent();
            f.DataValue = "Arial";
            f.ResumeChangedEvent();
            Assert.Equal(("Arial", 0), (f.DataValue, changes));
            f.Clear();
            Assert.Equal(DBNull.Value, f.DataValue);
        }

        [Fact]
        public void ImageComboHandsBackTheTypeItWasGiven()
        {
            var combo = new ImageCombo();
            // A boxed int is given here, and DataValue must hand back an int, not its text.
            combo.Add("One", (object)1);
            combo.Add("Two", "2");
            int changes = 0;
            combo.OnChange += (o, e) => changes++;
            Show(combo);

            combo.DataValue = 1;
            Assert.Equal((1, "One"), (Assert.IsType<int>(combo.DataValue), combo.Text));
            combo.DataValue = "2";
            // Both sets count, giving 2.
            Assert.Equal(("2", "Two", 2), (Assert.IsType<string>(combo.DataValue), combo.Text, changes));
            combo.Clear();
            Assert.Equal(DBNull.Value, combo.DataValue);
        }

        [Fact]
        public void LookupComboTakesTooltipOnlyFromASelectDefinition()
        {
            var sel = new LookupCombo { fieldDefinition = "template.kind" };
            // code is a string definition, so this combo gets no tooltip.
            var other = new LookupCombo { fieldDefinition = "template.code" };
            Show(sel, other);

            Assert.Equal(("Kind", null), (sel.ToolTip, other.ToolTip));
            sel.DataValue = "S";
            Assert.Equal("S", sel.DataValue);
            sel.Clear();
            Assert.Equal(DBNull.Value, sel.DataValue);
        }

        [Fact]
        public void RadioGroupKeepsOneCheckedFormWideAndHandsBackItsValue()
        {
            // x and y share group "g", but y sits in another panel, so grouping must span the
            // form. other is alone in group "h".
            var x = new RadioButton { RadioGroup = "g", Value = "x", FieldName = "template.side" };
            var y = new RadioButton { RadioGroup = "g", Value = "y" };
            var other = new RadioButton { RadioGroup = "h", Value = "z" };
            var panel = new Panel();
            panel.Controls.Add(y);
            int changes = 0;
            x.OnChange += (o, e) => changes++;
            Show(x, panel, other);

            Assert.Equal("Side", x.FieldDefinition);
            other.Checked = true;
            x.Checked = true;
            y.Checked = true;
            // Checking y unchecks x. other, in a different group, stays checked.
            Assert.Equal((false, true, true), (x.Checked, y.Checked, other.Checked));
            // A button's DataValue is the value of the checked button in its group.
            Assert.Equal(("y", "z"), (x.DataValue, other.DataValue));
            // Setting DataValue checks the button with that value and unchecks the rest of the
            // group.
            x.DataValue = "x";
            Assert.Equal((true, false, "x"), (x.Checked, y.Checked, y.DataValue));
            Assert.Equal(1, changes); // only the user-like Checked change, not the unchecking or the data load
        }

        /// <summary>
        /// Exposes the protected mouse handlers to simulate clicks.
        /// </summary>
        class Probe : EditDefault
        {
            public void Mouse(MouseButtons button, int clicks)
            {
                var e = new MouseEventArgs(button, clicks, 1, 1, 0);
                OnMouseDown(e);
                OnMouseUp(e);
            }
        }

        [Fact]
        public void EditDefaultLocksOnDefaultValueUnlocksOnDoubleClickAndResetsOnRightClick()
        {
            var ed = new Probe();
            object given = null;
            // given is read on each call, so a later change to it shows up in defaultValue.
            ed.OnDefaultValue += (o, e) => e.value = given;
            Show(ed);

            // The first set leaves the editor editable. Setting the same value again locks it and
            // shows the default, which is DBNull while the handler gives null.
            ed.EditValue = "abc";
            Assert.False(ed.Properties.ReadOnly);
            ed.EditValue = "abc";
            Assert.Equal((DBNull.Value, true), (ed.EditValue, ed.Properties.ReadOnly));
            // A left double click unlocks the editor.
            ed.Mouse(MouseButtons.Left, 2);
            Assert.False(ed.Properties.ReadOnly);
            ed.EditValue = "typed";
            // A right click resets to the default and locks again.
            ed.Mouse(MouseButtons.Right, 1);
            Assert.Equal((DBNull.Value, true), (ed.EditValue, ed.Properties.ReadOnly));
            Assert.Equal(DBNull.Value, ed.defaultValue);
            // defaultValue asks the handler on every read, so it now returns 7.
            given = 7;
            Assert.Equal(7, ed.defaultValue);
        }
    }
}
