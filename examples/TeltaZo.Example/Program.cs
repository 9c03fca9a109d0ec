using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaltaraMath;

namespace TeltaZo.Example
{
    static class Program
    {
        // A rectangle the DrawPanel draws (source units are pixels, Y up).
        class Box : Plot.IShape
        {
            public string nameId { get; set; }
            public Color color;
            public bool filled;
            public double x1, y1, x2, y2;
            public bool visible => true;
            public bool selectable => true;
            public bool highlighted => false;
            public IEnumerable<Plot.IShape> children => new Plot.IShape[0];

            public void Draw(Plot plot, Plot.ShapeState state, bool interacting)
            {
                plot.style.SetPen(color, 2);
                plot.Rectangle(new Point2d(x1, y1), new Point2d(x2, y2), filled);
            }
        }

        // A filled triangle.
        class Triangle : Plot.IShape
        {
            public string nameId => "triangle";
            public bool visible => true;
            public bool selectable => true;
            public bool highlighted => false;
            public IEnumerable<Plot.IShape> children => new Plot.IShape[0];

            /// <summary>
            /// Base from (230,20) to (330,20) and apex at (280,120): 100 wide and 100 high, to the
            /// right of the green box, which ends at x 210.
            /// </summary>
            public void Draw(Plot plot, Plot.ShapeState state, bool interacting) =>
                plot.Draw(new[] { new Point3d(230, 20, 0), new Point3d(330, 20, 0), new Point3d(280, 120, 0) }
                    .Select(p => new Plot.ColoredVertex3d { p = p, color = Color.Blue }));
        }

        /// <summary>
        /// Windows Forms expects a single-threaded apartment on the UI thread; the clipboard, drag
        /// and drop and the common dialogs need it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The field definitions shipped beside the program: keys "template.width", "template.code"...
            Fields.LoadXml(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fields.xml")));

            var spin = new TeltaZo.SpinEdit { FieldDefinition = "template.width", DataValue = 12.5m };
            var text = new TeltaZo.TextEdit { FieldDefinition = "template.code", DataValue = "A-100" };
            var check = new TeltaZo.CheckEdit { FieldDefinition = "template.done", Text = "Finished", DataValue = true };
            // Only this button of the "side" group carries FieldName, and the group's value is
            // read back through it when the form closes.
            var left = new TeltaZo.RadioButton { RadioGroup = "side", Value = "left", Text = "Left", FieldName = "template.side" };
            var right = new TeltaZo.RadioButton { RadioGroup = "side", Value = "right", Text = "Right" };
            var combo = new TeltaZo.ImageCombo();
            combo.Add("Steel", 1);
            combo.Add("Wood", 2);
            // 2 is the value given to "Wood" above, so that item is the starting value.
            combo.DataValue = 2;
            var draw = new TeltaZo.DrawPanel();
            draw.Draw += (s, e) =>
            {
                e.AddShape(new Box { nameId = "red", color = Color.Red, filled = true, x1 = 20, y1 = 20, x2 = 100, y2 = 100 });
                e.AddShape(new Box { nameId = "green", color = Color.Green, x1 = 120, y1 = 40, x2 = 210, y2 = 130 });
                e.AddShape(new Triangle());
            };

            var form = new Form { Text = "TeltaZo example", ClientSize = new Size(380, 360) };
            int y = 10;
            // Rows 28 apart from y 10: the six controls sit at 10, 38 … 150, leaving y at 178 for
            // the panel, which is 150 high and so ends at 328, inside the 360-high client area.
            foreach (Control c in new Control[] { spin, text, check, left, right, combo })
            {
                c.SetBounds(10, y, 160, 22);
                y += 28;
            }
            draw.SetBounds(10, y, 350, 150);
            form.Controls.AddRange(new Control[] { spin, text, check, left, right, combo, draw });
            right.DataValue = "right"; // a data load checks the button whose Value matches

            form.FormClosed += (s, e) =>
            {
                Console.WriteLine("SpinEdit: " + spin.DataValue);
                Console.WriteLine("TextEdit: " + text.DataValue);
                Console.WriteLine("CheckEdit: " + check.DataValue);
                Console.WriteLine("RadioButtons (group side): " + left.DataValue);
                Console.WriteLine("ImageCombo: " + combo.DataValue);
            };
            Application.Run(form);
        }
    }
}
