using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PeldaVia.Tests
{
    /// <summary>
    /// Closes the windows that an action opens, modal or not, and returns the title and texts of
    /// each, one window a string.
    /// </summary>
    public static class Dialogs
    {
        public static List<string> Opened(System.Action action)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            var seen = new List<Form>();
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => Close(before, seen, texts);
            timer.Start();
            action();
            timer.Stop();
            Close(before, seen, texts);
            return texts;
        }

        static void Close(List<Form> before, List<Form> seen, List<string> texts)
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && !seen.Contains(f)).ToList())
            {
                seen.Add(form);
                texts.Add(Texts(form));
                if (form.Modal) form.DialogResult = DialogResult.OK;
                else form.Close();
            }
        }

        /// <summary>
        /// The control's text and its children's; Mono's message box draws its message itself.
        /// </summary>
        public static string Texts(Control control) =>
            control.Text + "\n" + control.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(control) +
            "\n" + string.Join("\n", control.Controls.Cast<Control>().Select(Texts));
    }
}
