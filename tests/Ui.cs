using System.Reflection;
using System.Windows.Forms;

namespace PeldaVia.Tests
{
    /// <summary>
    /// Reaches the designer fields and event handlers of a form, the way its buttons and menus do.
    /// </summary>
    public class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        readonly object _target;

        public Ui(object target) { _target = target; }

        public T Get<T>(string field) => (T)_target.GetType().GetField(field, Any).GetValue(_target);

        public PictureBox Pic(string field) => Get<PictureBox>(field);

        public void Click(string item) => Get<ToolStripItem>(item).PerformClick();

        public object Call(string method, params object[] args) => _target.GetType().GetMethod(method, Any).Invoke(_target, args);
    }
}
