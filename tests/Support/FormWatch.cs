using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WinForm = System.Windows.Forms.Form;

namespace DrawingManagement.Tests.Support
{
    /// <summary>
    /// Acts on forms as they open on the UI thread (the way a user answers a dialog): each registered
    /// action runs once for each new visible form of its type.
    /// </summary>
    public sealed class FormWatch : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly List<KeyValuePair<Func<WinForm, bool>, Action<WinForm>>> actions = new List<KeyValuePair<Func<WinForm, bool>, Action<WinForm>>>();
        private readonly HashSet<WinForm> handled = new HashSet<WinForm>();

        public FormWatch()
        {
            timer.Tick += (s, e) => check();
            timer.Start();
        }

        /// <summary>Names of the form types seen, in order.</summary>
        public List<string> Seen { get; } = new List<string>();

        public FormWatch On<T>(Action<T> action) where T : WinForm
        {
            actions.Add(new KeyValuePair<Func<WinForm, bool>, Action<WinForm>>(f => f is T, f => action((T)f)));
            return this;
        }

        /// <summary>Files named in save dialogs, in order.</summary>
        public List<string> Saved { get; } = new List<string>();

        /// <summary>Answers Mono's file dialogs (the form of a CommonDialog) with the file name, then saves.</summary>
        public FormWatch SaveAs(string file)
        {
            actions.Add(new KeyValuePair<Func<WinForm, bool>, Action<WinForm>>(f => f.GetType().Name == "DialogForm", f =>
            {
                var dialog = (FileDialog)f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                dialog.Get<ComboBox>("fileNameComboBox").Text = file;
                dialog.Get<Button>("openSaveButton").PerformClick();
                Saved.Add(file);
            }));
            return this;
        }

        private void check()
        {
            foreach (WinForm form in Application.OpenForms.Cast<WinForm>().ToList())
            {
                if (!form.Visible || handled.Contains(form))
                {
                    continue;
                }
                foreach (var pair in actions.Where(a => a.Key(form)).ToList())
                {
                    handled.Add(form);
                    Seen.Add(form.GetType().Name);
                    pair.Value(form);
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
