using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The message boxes are closed on the thread that shows them, one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Closes each message box that opens on this thread while it lives, and counts them.
    /// </summary>
    internal sealed class MessageBoxCloser : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };

        public int Closed { get; private set; }

        public MessageBoxCloser()
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    form.Close();
                    Closed++;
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
