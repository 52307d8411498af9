/*
 * Answers modal windows while a test's action runs, using a WinForms timer that polls
 * Application.OpenForms every 30 ms on the thread that created the watcher. Each visible modal
 * form is dispatched once. A form whose type has a private instance field "msgbox_text" has that
 * text added to Messages and is closed with MessageAnswer. Any other form goes to the next queued
 * handler, and once the handlers run out it is closed with Cancel. Dispose stops the polling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Brisalin.LANLEVO.PRD.Client.Controls.Tests
{
    /// <summary>
    /// Answers the modal windows that a test's action opens: message boxes are recorded and
    /// answered with <see cref="MessageAnswer"/>; other modal forms go, in order, to the handlers.
    /// </summary>
    internal sealed class ModalWatcher : IDisposable
    {
        /// <summary>
        /// A Forms timer ticks only while the thread pumps messages, for example inside a modal
        /// dialog's loop or DoEvents.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 30 };
        private readonly Queue<Action<Form>> _handlers;
        /// <summary>
        /// Without this set, a form that its handler has not closed yet would be handed to the next
        /// handler or cancelled on a later tick.
        /// </summary>
        private readonly HashSet<Form> _seen = new HashSet<Form>();

        public List<string> Messages { get; } = new List<string>();

        public DialogResult MessageAnswer { get; set; } = DialogResult.Yes;

        public ModalWatcher(params Action<Form>[] handlers)
        {
            _handlers = new Queue<Action<Form>>(handlers);
            _timer.Tick += OnTick;
            _timer.Start();
        }

        private void OnTick(object sender, EventArgs e)
        {
            // The snapshot is needed because closing a form changes OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!form.Modal || !form.Visible || _seen.Contains(form))
                {
                    continue;
                }
                _seen.Add(form);
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    form.DialogResult = MessageAnswer;
                    form.Close();
                }
                else if (_handlers.Count > 0)
                {
                    // The handler owns the form from here, and the watcher never closes it.
                    _handlers.Dequeue()(form);
                }
                else
                {
                    form.DialogResult = DialogResult.Cancel;
                    form.Close();
                }
            }
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
