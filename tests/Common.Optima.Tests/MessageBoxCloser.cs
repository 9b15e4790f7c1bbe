using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Common.Optima.Tests
{
    /// <summary>
    /// Closes the product's message boxes (CommonDialogs: a form with komunikatLabel and an
    /// okButton) that open while it is alive, and keeps their texts.
    /// </summary>
    public sealed class MessageBoxCloser : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 100 };

        public List<string> Texts { get; } = new List<string>();

        public MessageBoxCloser()
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    Control label = f.Controls.Find("komunikatLabel", true).FirstOrDefault();
                    if (label == null)
                        continue;
                    Texts.Add(label.Text);
                    f.DialogResult = DialogResult.OK;
                    f.Close();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
