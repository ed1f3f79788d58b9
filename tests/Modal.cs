using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ActiveDjConsoleNetApi.Tests
{
    /// <summary>
    /// Lets a test answer the modal windows that the code under test shows: a timer finds each one
    /// while its message loop runs and hands it to the test, which reads, fills and closes it.
    /// </summary>
    static class Modal
    {
        public static void Run(Action show, Action<Form> answer)
        {
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                if (modal == null) return;
                answered.Add(modal);
                answer(modal);
            };
            timer.Start();
            try { show(); } finally { timer.Dispose(); }
            Assert.True(answered.Count > 0, "no modal window was shown");
        }

        /// <summary>Answers each message box that the action shows and returns their texts.</summary>
        public static List<string> MessageBoxes(Action show, DialogResult answer = DialogResult.OK)
        {
            var texts = new List<string>();
            Run(show, box =>
            {
                // Mono's message box draws its text, which it keeps in a private field.
                FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                texts.Add(field != null ? (string)field.GetValue(box) : box.Text);
                box.DialogResult = answer;
                box.Close();
            });
            return texts;
        }

        public static string MessageBox(Action show, DialogResult answer = DialogResult.OK)
        {
            return string.Join("\n", MessageBoxes(show, answer));
        }

        /// <summary>Calls a private method of the form, as its control's event would.</summary>
        public static void Call(object form, string method)
        {
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        public static void SetField(object form, string name, object value)
        {
            form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(form, value);
        }
    }
}
