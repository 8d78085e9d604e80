using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Beaver.Tests
{
    /// <summary>
    /// Runs a user's action on a form and closes each message box that it raises, as a user would,
    /// keeping their texts (Mono's message box keeps its text in the field msgbox_text).
    /// </summary>
    public static class Dialogs
    {
        public static List<string> Run(Action action)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
                Application.DoEvents();
            }
            return texts;
        }

        /// <summary>
        /// Clicks the named button of the form.
        /// </summary>
        public static List<string> Click(Form form, string button)
        {
            return Run(Find<Button>(form, button).PerformClick);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }
    }
}
