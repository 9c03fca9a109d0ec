using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TeltaZo.Forms;
using Xunit;

namespace TeltaZo.Tests
{
    using DevExpress.XtraEditors;

    public class FormsTests
    {
        class IdleForm : FormBase
        {
            public int Idles;
            public override void OnIdle() => Idles++;
        }

        class IdleRibbonForm : RibbonFormBase
        {
            public int Idles;
            public override void OnIdle() => Idles++;
        }

        [Fact]
        public void FormsOpenAsWindowsAndRunOnIdleWhenTheApplicationIsIdle()
        {
            using (IdleForm form = new IdleForm())
            using (IdleRibbonForm ribbon = new IdleRibbonForm())
            {
                bool shown = false;
                // Added after the forms' own handlers, so it runs after them on the first idle.
                EventHandler stop = (s, e) => { shown = form.IsHandleCreated && ribbon.IsHandleCreated && ribbon.Visible; form.Close(); };
                Application.Idle += stop;
                // The ribbon form is shown modeless before Run, so it must be visible by the first
                // idle.
                ribbon.Show();
                try { Application.Run(form); }
                finally { Application.Idle -= stop; }
                Assert.True(shown);
                Assert.True(form.Idles > 0);
                Assert.True(ribbon.Idles > 0);
                // After Dispose the forms must no longer receive idle calls, so the counts stay
                // unchanged.
                form.Dispose();
                ribbon.Dispose();
                int formIdles = form.Idles, ribbonIdles = ribbon.Idles;
                Application.RaiseIdle(EventArgs.Empty);
                Assert.Equal(formIdles, form.Idles);
                Assert.Equal(ribbonIdles, ribbon.Idles);
            }
        }

        [Fact]
        public void ControlsSizeFitsTheChildrenAndCentrateCentresThem()
        {
            using (Form form = new Form { ClientSize = new Size(200, 100) })
            {
                Panel group = new Panel { Padding = new Padding(5) };
                group.Controls.Add(new Button { Location = new Point(10, 10), Size = new Size(30, 20) });
                group.Controls.Add(new Button { Location = new Point(50, 40), Size = new Size(20, 20) });
                form.Controls.Add(group);
                // The children reach x 70 and y 60, and the right and bottom padding of 5 makes
                // the size 75 x 65.
                group.Size = group.ControlsSize();
                // Centring gives (200 - 75) / 2 = 62 and (100 - 65) / 2 = 17, since the halves are
                // dropped.
                group.Centrate();
                Assert.Equal(new Rectangle(62, 17, 75, 65), group.Bounds);
            }
        }

        [Fact]
        public void ClearErrorsClearsEditorsNestedInPanels()
        {
            using (Form form = new Form())
            {
                TextEdit text = new TextEdit { ErrorText = "bad" };
                SpinEdit spin = new SpinEdit { ErrorText = "bad" };
                TextEdit outside = new TextEdit { ErrorText = "bad" };
                Panel inner = new Panel();
                inner.Controls.Add(spin);
                // ClearErrors must reach through both a PanelControl and a plain Panel. The
                // sibling outside outer keeps its error.
                PanelControl outer = new PanelControl();
                outer.Controls.Add(text);
                outer.Controls.Add(inner);
                form.Controls.Add(outer);
                form.Controls.Add(outside);
                DevExpressUti.ClearErrors(outer);
                Assert.Equal(string.Empty, text.ErrorText);
                Assert.Equal(string.Empty, spin.ErrorText);
                Assert.Equal("bad", outside.ErrorText);
            }
        }

        [Fact]
        public void AppReportsTheRunningProgramsPathAndName()
        {
            // Argument 0 is the running program's path, which under a test runner is the runner's
            // host.
            string exe = Path.GetFullPath(Environment.GetCommandLineArgs()[0]);
            Assert.Equal(Path.GetDirectoryName(exe), App.PathExe);
            Assert.Equal(Path.GetFileNameWithoutExtension(exe), App.NameExe);
            Assembly library = typeof(App).Assembly;
            Assert.Equal(library.GetCustomAttribute<AssemblyTitleAttribute>().Title, App.ApplicationName);
        }
    }
}
