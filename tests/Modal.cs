using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ActiveDjConsoleNetApi.Tests
{
    /// <summary>
    /// Lets a test answer a modal window that the code under test shows: a timer finds the window
    /// while its message loop runs and hands it to the test, which reads, fills and closes it.
    /// </summary>
    static class Modal
    {
        public static void Run(Action show, Action<Form> answer)
        {
            Form answered = null;
            var timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (modal == null || answered != null) return;
                answered = modal;
                timer.Stop();
                answer(modal);
            };
            timer.Start();
            try { show(); } finally { timer.Dispose(); }
            Assert.True(answered != null, "no modal window was shown");
        }

        /// <summary>Answers a message box and returns its text.</summary>
        public static string MessageBox(Action show, DialogResult answer = DialogResult.OK)
        {
            string text = null;
            Run(show, box =>
            {
                // Mono's message box draws its text, which it keeps in a private field.
                FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                text = field != null ? (string)field.GetValue(box) : box.Text;
                box.DialogResult = answer;
                box.Close();
            });
            return text;
        }
    }
}
