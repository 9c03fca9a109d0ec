using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DaltaraMath;
using Xunit;

namespace TeltaZo.Tests
{
    public class DrawPanelTests : IDisposable
    {
        // A filled rectangle, drawn in source units (pixels, Y up, while the view is not moved).
        class Box : Plot.IShape
        {
            public string nameId { get; set; }
            public Color color;
            public double x1, y1, x2, y2;
            public bool visible => true;
            public bool selectable => true;
            public bool highlighted => false;
            public IEnumerable<Plot.IShape> children => new Plot.IShape[0];

            public void Draw(Plot plot, Plot.ShapeState state, bool interacting)
            {
                plot.style.SetPen(color, 1);
                plot.Rectangle(new Point2d(x1, y1), new Point2d(x2, y2), true);
            }
        }

        readonly Box red = new Box { nameId = "red", color = Color.Red, x1 = 50, y1 = 50, x2 = 100, y2 = 100 };
        readonly Box green = new Box { nameId = "green", color = Color.Lime, x1 = 200, y1 = 150, x2 = 260, y2 = 200 };
        readonly Box blue = new Box { nameId = "blue", color = Color.Blue, x1 = 300, y1 = 40, x2 = 350, y2 = 90 };
        readonly Form form = new Form { ClientSize = new Size(400, 300) };
        readonly DrawPanel panel = new DrawPanel { Size = new Size(400, 300), canSelect = true };
        List<Plot.IShape> selected;

        public DrawPanelTests()
        {
            panel.Draw += (s, e) => { e.AddShape(red); e.AddShape(green); e.AddShape(blue); };
            panel.SelectedChanged += (s, e) => selected = e.selected;
            form.Controls.Add(panel);
            form.Show();
            Application.DoEvents();
        }

        public void Dispose() => form.Dispose();

        Control Surface => panel.Controls[0];

        // What the panel paints: in 2D, its cached bitmap.
        Color Pixel(int x, int y)
        {
            using (Bitmap bmp = new Bitmap(400, 300))
            {
                Surface.DrawToBitmap(bmp, new Rectangle(0, 0, 400, 300));
                return bmp.GetPixel(x, y);
            }
        }

        // The colour, allowing for the shading of the solid view: full channels stay strong,
        // empty ones stay weak.
        static bool Is(Color expected, Color c) =>
            new[] { (expected.R, c.R), (expected.G, c.G), (expected.B, c.B) }.All(x => x.Item1 == 0 ? x.Item2 < 60 : x.Item2 > 150);

        void Mouse(string what, MouseButtons button, int x, int y, int delta = 0)
        {
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Surface, new object[] { new MouseEventArgs(button, 1, x, y, delta) });
        }

        void Drag(MouseButtons button, int x0, int y0, int x1, int y1)
        {
            Mouse("Down", button, x0, y0);
            Mouse("Move", button, x1, y1);
            Mouse("Move", button, x1, y1);
            Mouse("Up", button, x1, y1);
        }

        [Fact]
        public void ShapesLandWhereTheTransformPutsThem()
        {
            // screen Y runs up from the bottom row: source (75, 75) is pixel (75, 225)
            Assert.True(Is(Color.Red, Pixel(75, 225)));
            Assert.True(Is(Color.Lime, Pixel(230, 125)));
            Assert.True(Is(Color.Blue, Pixel(325, 235)));
            Assert.False(Is(Color.Red, Pixel(150, 150)));
        }

        [Fact]
        public void ClickSelectsTheShapeUnderTheCursorOrNothing()
        {
            Pixel(0, 0); // a paint records each shape's outline on screen
            Mouse("Down", MouseButtons.Left, 230, 125);
            Mouse("Up", MouseButtons.Left, 230, 125);
            Assert.Equal(new Plot.IShape[] { green }, selected);

            Mouse("Down", MouseButtons.Left, 150, 20);
            Mouse("Up", MouseButtons.Left, 150, 20);
            Assert.Empty(selected);
        }

        [Fact]
        public void RectangleSelectionTakesShapesInsideOrTouched()
        {
            Pixel(0, 0); // a paint records each shape's outline on screen
            // right to left: only shapes wholly inside (red and green; blue sticks out)
            Drag(MouseButtons.Left, 320, 90, 30, 290);
            Assert.Equal(new Plot.IShape[] { red, green }, selected.OrderBy(x => x.nameId == "green"));
            // left to right: any shape touched
            Drag(MouseButtons.Left, 330, 180, 390, 290);
            Assert.Equal(new Plot.IShape[] { blue }, selected);
        }

        [Fact]
        public void ZoomAndPanMoveTheViewAndResetRestoresIt()
        {
            // one notch in about pixel (200, 150), i.e. source (200, 150): red's centre goes to
            // (200 - 125 * 1.25, 150 - 75 * 1.25) = (43.75, 56.25)
            Mouse("Wheel", MouseButtons.None, 200, 150, 120);
            Assert.Equal(43.75, panel.lastTransf.Transform(new Point3d(75, 75, 0)).X, 6);
            Assert.True(Is(Color.Red, Pixel(43, 243)));
            // a right drag of (+30, +20) pixels pans by (+30, -20) in source units
            Drag(MouseButtons.Right, 100, 100, 130, 120);
            Point3d c = panel.lastTransf.Transform(new Point3d(75, 75, 0));
            Assert.Equal(73.75, c.X, 6);
            Assert.Equal(36.25, c.Y, 6);
            Assert.True(Is(Color.Red, Pixel(73, 263)));

            panel.Reset();
            Assert.Equal(75, panel.lastTransf.Transform(new Point3d(75, 75, 0)).X, 6);
            Assert.True(Is(Color.Red, Pixel(75, 225)));
            Assert.False(Is(Color.Red, Pixel(43, 243)));
        }

        [Fact]
        public void SolidViewFitsTheDrawingAndTurnsWithTheMiddleButton()
        {
            panel.useSolid = true;
            panel.canRotate = true;
            // the extents (50, 40)-(350, 200) fill 400x300 less a 15 pixel margin: scale 370/300,
            // so red's centre lands at (200 - 125 * 1.2333, 150 - 45 * 1.2333) = (45.8, 94.5)
            Assert.True(Is(Color.Red, Pixel(46, 205)));
            // 50 pixels to the right on a 400 pixel panel turns the view by 45 degrees about Y
            // around the pivot (200, 120): red's centre comes to x = 200 - 125 * 0.7071 * 1.2333
            Mouse("Down", MouseButtons.Middle, 200, 150);
            Mouse("Move", MouseButtons.Middle, 250, 150);
            Assert.True(Is(Color.Red, Pixel(91, 205)));
            Assert.False(Is(Color.Red, Pixel(46, 205)));
        }

        [Fact]
        public void SolidViewWithoutRotationZoomsAndSelectsLikeTheFlatOne()
        {
            panel.useSolid = true;
            // one notch about (200, 150) scales by 1.25: red spans (12.5, 212.5)-(75, 275) on screen
            Mouse("Wheel", MouseButtons.None, 200, 150, 120);
            Assert.True(Is(Color.Red, Pixel(43, 243)));
            Assert.False(Is(Color.Red, Pixel(5, 243)));
            // right to left around red only
            Drag(MouseButtons.Left, 90, 200, 5, 290);
            Assert.Equal(new Plot.IShape[] { red }, selected);
        }
    }
}
