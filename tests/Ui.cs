using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ActivationSoftware.Tests
{
    /// <summary>
    /// Reads the screens' private controls, calls their private handlers as the designer wires
    /// them, and closes the dialog a click opens.
    /// </summary>
    static class Ui
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Flags).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, Flags).Invoke(owner, args);
        }

        /// <summary>
        /// Runs open, which shows a modal T, closes that T once it is up and returns it.
        /// </summary>
        public static T CloseDialog<T>(Action open) where T : Form
        {
            T shown = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                shown = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (shown != null)
                {
                    timer.Stop();
                    shown.Close();
                }
            };
            timer.Start();
            open();
            timer.Stop();
            return shown;
        }
    }
}
