using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PeldaVia.Tests
{
    /// <summary>
    /// Starts the program through Program.Main with this process's own arguments, prints the main
    /// window's state once it is idle, and closes it. Tests run it as a child process, because
    /// Form1 reads its path from the process's command line.
    /// </summary>
    public static class Probe
    {
        public static int Main(string[] args)
        {
            Application.Idle += Report;
            typeof(Form1).Assembly.GetType("PeldaVia.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            return 0;
        }

        static void Report(object sender, EventArgs e)
        {
            if (!(Application.OpenForms.Cast<Form>().LastOrDefault() is Form1 form))
            {
                // A message box of the start, shown before the main window: its text, then OK.
                foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                {
                    Console.WriteLine("message=" + Dialogs.Texts(box).Replace("\n", " "));
                    box.DialogResult = DialogResult.OK;
                }
                return;
            }
            Application.Idle -= Report;
            var ui = new Ui(form);
            Console.WriteLine("title=" + form.Text);
            Console.WriteLine("page=" + form.ImageNumNow);
            Console.WriteLine("path=" + form.CurrentPath);
            Console.WriteLine("image=" + (ui.Pic("pic_Main").Image != null));
            Console.WriteLine("picWidth=" + ui.Pic("pic_Main").Width);
            Console.WriteLine("panelWidth=" + ui.Get<Panel>("panel_Image").ClientSize.Width);
            form.Close();
        }
    }
}
