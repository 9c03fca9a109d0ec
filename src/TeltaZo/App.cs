using System;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;


namespace TeltaZo
{
    public static partial class App
    {
        /// <summary>
        /// Starts as whether a debugger is attached, but the static constructor overwrites it with
        /// the host-process file-name check before any member can read it.
        /// </summary>
        static bool debugging;

        static App()
        {
            debugging = System.Diagnostics.Debugger.IsAttached;
            // Only created here; the thread is not started by this constructor.
            waitInfoThread = new Thread(delegate () { WaitInfo(); });
            // Every App member triggers this constructor first, so ApplicationManager always gets
            // the WinForms-backed wait cursor and message box before App is used.
            ApplicationManager.Application = new ViewSite();
            vi = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // Overwrites the Debugger.IsAttached result: DesignMode reports only whether the
            // running file is a Visual Studio hosting process, e.g. "app.vshost.exe" gives true
            // even with no debugger attached.
            debugging = vi.FileName.ToLower().Contains(".vshost.");
        }

        private class ViewSite : ApplicationManager.ApplicationBase
        {
            public override IDisposable Wait()
            {
                return new CursorWait();
            }

            public override void Show(string message)
            {
                MessageBox.Show(message);
            }
        }

        // dichiarare nel programma chiamante
        public static void Init()
        {
        }

        static Thread waitInfoThread;

        /// <summary>
        /// Body of waitInfoThread: takes the application's wait indication and ends it at once.
        /// </summary>
        static void WaitInfo()
        {
            using (ApplicationManager.Application.Wait())
            {
            }
        }

        public static bool DesignMode
        {
            get
            {
                return debugging;
            }
        }

        /// <summary>
        /// Unlike DesignMode, this is evaluated on each read, so it follows a debugger attached or
        /// detached later.
        /// </summary>
        public static bool debug
        {
            get
            {
                return Debugger.IsAttached;
            }
        }

        public static string PathExe
        {
            get
            {
                return Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            }
        }


        public static string NameExe
        {
            get
            {
                return Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);
            }
        }

        public static FileVersionInfo vi;

        /// <summary>
        /// Null when the assembly has no description resource, and the message boxes then show no
        /// caption.
        /// </summary>
        public static string ApplicationName {
            get
            {
                return vi.FileDescription;
            }

        }

        public static void Error(string title, string text)
        {
            DialogResult ret = System.Windows.Forms.MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Error( string Text)
        {
            DialogResult ret = MessageBox.Show(Text, App.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Message(string Text)
        {
            DialogResult ret = MessageBox.Show(Text, App.ApplicationName);
        }

        public static void Message(string Title, string Text)
        {
            DialogResult ret = MessageBox.Show(Text, Title);
        }



        public static DialogResult Message(string Title, string Text, MessageBoxButtons buttons, MessageBoxIcon icon = MessageBoxIcon.None, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            return MessageBox.Show(Text, Title, buttons, icon, defaultButton);
        }


        /// <summary>
        /// Verifica se una applicazione è stata lanciata con privilegi amministrativi, ed in caso negativo prova a rilanciarla con privilegi elevati.
        /// </summary>
        /// <returns>true se la applicazione corrente possiede privilegi amministrativi o se è appena stata rilanciata con privilegi amministrativi, false in caso contrario</returns>
        public static bool ElevatePrivileges()
        {
            if (isAdministrator)
            {
                return true;
            }

            string commandLineArguments = string.Empty;
            // Index 0 is the executable path, so copying starts at 1. Each argument is quoted by the
            // Windows rules (backslashes doubled before a quote or the closing quote, quotes
            // escaped), so it reaches the new process whole, even with spaces or empty.
            for (int i = 1; i < Environment.GetCommandLineArgs().Length; i++)
            {
                if (!string.IsNullOrEmpty(commandLineArguments))
                {
                    commandLineArguments = commandLineArguments + " ";
                }

                string argument = Regex.Replace(Environment.GetCommandLineArgs()[i], @"(\\*)""", @"$1$1\""");
                commandLineArguments = commandLineArguments + "\"" + Regex.Replace(argument, @"(\\+)$", "$1$1") + "\"";
            }

            ProcessStartInfo info = new ProcessStartInfo();
            info.WorkingDirectory = Environment.CurrentDirectory;
            info.FileName = System.Windows.Forms.Application.ExecutablePath;
            // The "runas" verb makes the shell show the elevation prompt; a refused prompt makes
            // Process.Start throw, and false is returned.
            info.Verb = "runas";
            info.Arguments = commandLineArguments;

            try
            {
                Process x = System.Diagnostics.Process.Start(info);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return false;
            }
            // Exit closes only the message loops; the caller should stop work when true is
            // returned, since the elevated copy is already running.
            System.Windows.Forms.Application.Exit();
            // Also true when a new copy was just started, so true does not mean this process is
            // elevated.
            return true;
        }

        /// <summary>
        /// Determines whether the current user is running with administrative privileges.
        /// </summary>
        public static bool isAdministrator
        {
            get
            {
                return (new WindowsPrincipal(WindowsIdentity.GetCurrent())).IsInRole(WindowsBuiltInRole.Administrator);
            }
        }
    }
}
