using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Closes the modal message boxes the code under test opens, and keeps their titles,
    /// so that tests of error paths neither hang nor miss the message. Given an answer, it
    /// answers them with that button instead.
    /// </summary>
    public sealed class DialogCloser : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };
        public readonly List<string> Texts = new List<string>();

        public DialogCloser() : this(DialogResult.None)
        {
        }

        public DialogCloser(DialogResult answer)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal)
                    {
                        Texts.Add(f.Text);
                        if (answer == DialogResult.None)
                            f.Close();
                        else
                            f.DialogResult = answer;
                    }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
