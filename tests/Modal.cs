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
        /// <summary>How many Run calls are active; only the innermost one answers.</summary>
        static int s_depth;

        public static void Run(Action show, Action<Form> answer)
        {
            int depth = ++s_depth;
            // Windows already open, such as the one whose answer runs this, aren't this call's.
            var answered = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            int before = answered.Count;
            EventHandler tick = null;
            tick = (s, e) =>
            {
                if (depth != s_depth) return;
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                if (modal == null) return;
                answered.Add(modal);
                // A timer doesn't tick while its handler runs, so another one watches for the
                // windows that the answer opens.
                var inner = new Timer { Interval = 30 };
                inner.Tick += tick;
                inner.Start();
                try { answer(modal); } finally { inner.Dispose(); }
            };
            var timer = new Timer { Interval = 30 };
            timer.Tick += tick;
            timer.Start();
            try { show(); } finally { timer.Dispose(); s_depth--; }
            Assert.True(answered.Count > before, "no modal window was shown");
        }

        /// <summary>The text of one of Mono's message boxes, which it draws and keeps privately.</summary>
        public static string Text(Form box)
        {
            FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field != null ? (string)field.GetValue(box) : box.Text;
        }

        /// <summary>Answers each message box that the action shows and returns their texts.</summary>
        public static List<string> MessageBoxes(Action show, DialogResult answer = DialogResult.OK)
        {
            var texts = new List<string>();
            Run(show, box =>
            {
                texts.Add(Text(box));
                box.DialogResult = answer;
                box.Close();
            });
            return texts;
        }

        public static string MessageBox(Action show, DialogResult answer = DialogResult.OK)
        {
            return string.Join("\n", MessageBoxes(show, answer));
        }

        /// <summary>Types a path into Mono's file dialog and accepts it.</summary>
        public static void ChooseFile(Form dialog, string path)
        {
            Func<Control, IEnumerable<Control>> all = null;
            all = c => c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(all(child)));
            all(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
            ((Button)dialog.AcceptButton).PerformClick();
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
