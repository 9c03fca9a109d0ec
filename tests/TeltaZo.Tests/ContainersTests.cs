using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using Xunit;

namespace TeltaZo.Tests
{
    public class ContainersTests : IDisposable
    {
        /// <summary>
        /// The client size is fixed at 300 x 200 so that layout results have known numbers.
        /// </summary>
        readonly Form form = new Form { ClientSize = new Size(300, 200) };

        public void Dispose() => form.Dispose();

        void Show(Control c)
        {
            form.Controls.Add(c);
            form.Show();
            // DoEvents lets the queued show and layout messages run before the test reads bounds
            // or paints.
            Application.DoEvents();
        }

        /// <summary>
        /// Renders the control's own painting at its current size. The caller disposes the bitmap.
        /// </summary>
        static Bitmap Paint(Control c)
        {
            Bitmap bmp = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
            return bmp;
        }

        [Fact]
        public void NotebookFillsItsParent()
        {
            // It starts at 50 x 40, so matching the 300 x 200 client area shows that the control
            // fills its parent rather than keeping its size.
            NotebookControl notebook = new NotebookControl { Size = new Size(50, 40) };
            notebook.TabPages.Add(new XtraTabPage { Text = "one" });
            Show(notebook);
            Assert.Equal(form.ClientRectangle, notebook.Bounds);
        }

        [Fact]
        public void RibbonGroupKeepsItsCaptionStripFreeAndAppliesItsPadding()
        {
            RibbonGroup group = new RibbonGroup { Text = "Group" };
            Panel child = new Panel { Dock = DockStyle.Fill };
            group.Controls.Add(child);
            form.Controls.Add(group);
            group.PerformLayout();
            // The gap below the child is the caption strip. A range of 20 to 23 allows for font
            // metrics.
            Assert.InRange(group.ClientSize.Height - child.Bottom, 20, 23);
            group.Padding = new Padding(6);
            group.PerformLayout();
            // With Padding 6 the child sits at 8, which is two pixels beyond the padding. The
            // strip below grows from 20–23 to 23–26.
            Assert.Equal(new Point(8, 8), child.Location);
            Assert.InRange(group.ClientSize.Height - child.Bottom, 23, 26);
        }

        [Fact]
        public void MultiTrackBarPaintsAndKeepsMinInRange()
        {
            MultiTrackBar bar = new MultiTrackBar { Size = new Size(120, 30) };
            Show(bar);
            // Min is held in 0..100: 150 becomes 100 and -5 becomes 0. A Max below Min is raised
            // to Min, so 10 becomes 20.
            bar.Min = 150;
            Assert.Equal(100, bar.Min);
            bar.Min = -5;
            Assert.Equal(0, bar.Min);
            bar.Min = 20;
            bar.Max = 10;
            Assert.Equal(20, bar.Max);
            // The middle row (y 15) must differ from a row near the top edge (y 2), so something
            // is drawn across the centre.
            using (Bitmap bmp = Paint(bar))
                Assert.NotEqual(bmp.GetPixel(60, 15).ToArgb(), bmp.GetPixel(60, 2).ToArgb());
        }

        [Fact]
        public void PopupItemCallsItsActionWithItsData()
        {
            List<object> got = new List<object>();
            using (DynamicPopup popup = new DynamicPopup(form, false))
            {
                form.Show();
                popup.Add("first", got.Add, "a");
                popup.Add("second", got.Add, 2);
                popup.Add("nothing", null, "c");
                popup.Show(form.PointToScreen(new Point(10, 10)));
                Application.DoEvents();
                // Reads the private fields popupMenu and strip by name, so renaming either field
                // breaks this test.
                PopupMenu menu = (PopupMenu)typeof(DynamicPopup).GetField("popupMenu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(popup);
                ContextMenuStrip strip = (ContextMenuStrip)typeof(PopupMenu).GetField("strip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(menu);
                Assert.Equal(new[] { "first", "second", "nothing" }, new[] { strip.Items[0].Text, strip.Items[1].Text, strip.Items[2].Text });
                // Items are clicked out of order. The item with a null action adds nothing, so got
                // holds 2 then "a".
                strip.Items[1].PerformClick();
                strip.Items[2].PerformClick();
                strip.Items[0].PerformClick();
            }
            Assert.Equal(new object[] { 2, "a" }, got);
        }

        [Fact]
        public void ProgressBarWithoutTextPaintsItsValue()
        {
            ProgressBarWithCaption bar = new ProgressBarWithCaption { Size = new Size(200, 20), Maximum = 200 };
            Show(bar);
            // Half of 0..200 gives Value 100. Pixel x 50 lies in the filled half and x 150 in the
            // empty half.
            bar.valuePerc = 0.5;
            Assert.Equal(100, bar.Value);
            using (Bitmap bmp = Paint(bar))
                Assert.NotEqual(bmp.GetPixel(50, 10).ToArgb(), bmp.GetPixel(150, 10).ToArgb());
        }

        [Fact]
        public void ProgressBarValuePercReadsBackFromMinimum()
        {
            // A nonzero Minimum checks that setting and reading valuePerc use the same base. Six
            // decimals absorb rounding through the integer Value.
            ProgressBarWithCaption bar = new ProgressBarWithCaption { Minimum = 100, Maximum = 300 };
            bar.valuePerc = 0.5;
            Assert.Equal(0.5, bar.valuePerc, 6);
        }
    }
}
