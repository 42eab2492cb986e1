using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElviRel.Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread, as the program does. A message box shown
    /// meanwhile is closed, answered with Answer, and its text kept in Messages; what the program
    /// writes to standard output (the spoken prompts) is kept in Output.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        public static readonly List<string> Messages = new List<string>();
        public static string Output = "";
        public static DialogResult Answer = DialogResult.OK;

        static Ui()
        {
            string folder = Path.Combine(Path.GetTempPath(), "elvirel-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
            Thread thread = new Thread(Loop) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        static void Loop()
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = Answer;
                }
            };
            timer.Start();
            foreach (Action action in queue.GetConsumingEnumerable())
                action();
        }

        /// <summary>Runs the action on the UI thread and waits for it; its exception is rethrown.</summary>
        public static void Run(Action action)
        {
            Messages.Clear();
            ExceptionDispatchInfo error = null;
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                queue.Add(() =>
                {
                    Console.SetOut(output);
                    try
                    {
                        action();
                        Application.DoEvents();
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                            form.Dispose();
                    }
                    catch (Exception e)
                    {
                        error = ExceptionDispatchInfo.Capture(e);
                    }
                    finally
                    {
                        Console.SetOut(console);
                        done.Set();
                    }
                });
                done.Wait();
            }
            Output = output.ToString();
            error?.Throw();
        }

        /// <summary>A private field of a form, such as one of its controls.</summary>
        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        public static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>Raises a control's event as the user's key or click would: Raise(box, "OnKeyUp", args).</summary>
        public static void Raise(Control control, string onEvent, EventArgs args)
        {
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }
    }
}
