using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// Forms share one UI thread's state, the registry and the controller stand-in: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MotionControl.Tests
{
    /// <summary>
    /// Drives a form as a user would, through its own private handlers and fields.
    /// </summary>
    internal static class FormDriver
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Members).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(name, Members).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Runs a click (or other EventArgs) handler and lets the form process what it queued.</summary>
        public static void Click(object target, string handler)
        {
            Call(target, handler, target, EventArgs.Empty);
            Application.DoEvents();
        }

        /// <summary>Answers each modal dialog as it comes up, from a timer, until answer says it is done.</summary>
        public static Timer Answer(Func<Form, bool> answer)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog != null && answer(dialog))
                {
                    timer.Stop();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Starts the main window as Program.Main does, on the model given.</summary>
        public static MainForm Start(string modelMenuItemHandler = "phantomDynamicThoraxToolStripMenuItem_Click")
        {
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            Click(form, modelMenuItemHandler);
            return form;
        }
    }

    /// <summary>
    /// Keeps the program's settings named, and puts them back as they were (or deletes them) when disposed.
    /// </summary>
    internal sealed class SavedSettings : IDisposable
    {
        private readonly string[] names;
        private readonly object[] values;

        public SavedSettings(params string[] names)
        {
            this.names = names;
            this.values = names.Select(name => Key().GetValue(name)).ToArray();
        }

        /// <summary>
        /// The program's settings key. In a test, Application.CompanyName and ProductName name the test
        /// assembly, so the program's own company and product name the key, as when it runs on its own.
        /// </summary>
        public static RegistryKey Key()
        {
            Assembly program = typeof(MainForm).Assembly;
            return Registry.CurrentUser.CreateSubKey(@"Software\" + program.GetCustomAttribute<AssemblyCompanyAttribute>().Company + @"\" + program.GetCustomAttribute<AssemblyProductAttribute>().Product);
        }

        public void Dispose()
        {
            RegistryKey key = Key();
            for (int i = 0; i < this.names.Length; i++)
            {
                if (this.values[i] == null)
                {
                    key.DeleteValue(this.names[i], false);
                }
                else
                {
                    key.SetValue(this.names[i], this.values[i]);
                }
            }
        }
    }
}
