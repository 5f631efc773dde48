using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the tests' window code on one UI thread, pumps its messages while a test waits, and
/// answers the modal dialogs the program opens.
/// </summary>
internal static class Ui
{
    private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

    private static readonly List<System.Windows.Forms.Timer> answerers = new List<System.Windows.Forms.Timer>();
    private static Exception handlerError;

    static Ui()
    {
        Thread thread = new Thread(() =>
        {
            Application.ThreadException += (s, e) => handlerError = handlerError ?? e.Exception;
            foreach (Action action in work.GetConsumingEnumerable())
                action();
        });
        thread.IsBackground = true;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    /// <summary>
    /// Runs body on the UI thread with a new main window, built as Program.Main builds it, and
    /// closes the windows it opened, answering OK to what they ask on closing.
    /// </summary>
    internal static void Run(Action<TornebexMainForm> body)
    {
        Exception error = null;
        ManualResetEventSlim done = new ManualResetEventSlim();
        work.Add(() =>
        {
            handlerError = null;
            try
            {
                AppContext.Current = new AppContext();
                using (TornebexMainForm main = new TornebexMainForm())
                {
                    main.Show();
                    try
                    {
                        body(main);
                    }
                    finally
                    {
                        StopAnswering();
                        Answer(Enumerable.Repeat(With(DialogResult.OK), 9).ToArray());
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList())
                            form.Close();
                        StopAnswering();
                    }
                }
            }
            catch (Exception e)
            {
                error = e;
            }
            finally
            {
                done.Set();
            }
        });
        Assert.True(done.Wait(TimeSpan.FromMinutes(2)), "the UI thread hangs");
        if (error != null || handlerError != null)
            ExceptionDispatchInfo.Capture(error ?? handlerError).Throw();
    }

    private static void StopAnswering()
    {
        answerers.ForEach(t => t.Dispose());
        answerers.Clear();
    }

    /// <summary>
    /// Pumps the UI thread's messages until condition holds.
    /// </summary>
    internal static void Wait(Func<bool> condition, int milliseconds = 10000)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!condition())
        {
            if (clock.ElapsedMilliseconds > milliseconds)
                throw new TimeoutException("condition not met");
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    internal static void Pump(int milliseconds)
    {
        Stopwatch clock = Stopwatch.StartNew();
        Wait(() => clock.ElapsedMilliseconds >= milliseconds, milliseconds + 1000);
    }

    /// <summary>
    /// Answers, one after the other, the next modal dialogs that open; each answer gets the
    /// dialog and closes it. Gives the dialogs' captions as they were answered.
    /// </summary>
    internal static List<string> Answer(params Action<Form>[] answers)
    {
        List<string> captions = new List<string>();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 50;
        timer.Tick += (s, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
            if (dialog == null)
                return;
            captions.Add(dialog.Text);
            answers[captions.Count - 1](dialog);
            if (captions.Count == answers.Length)
                timer.Dispose();
        };
        timer.Start();
        answerers.Add(timer);
        return captions;
    }

    internal static Action<Form> With(DialogResult result)
    {
        return dialog => dialog.DialogResult = result;
    }

    internal static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    /// <summary>
    /// Clicks a control as the user does, through its own OnClick.
    /// </summary>
    internal static void Click(Control control)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        Application.DoEvents();
    }

    internal static void Mouse(Control control, string handler, int x)
    {
        MouseEventArgs args = new MouseEventArgs(MouseButtons.Left, 1, x, control.Height / 2, 0);
        typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
    }

    internal static IEnumerable<Control> All(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            yield return child;
            foreach (Control grandchild in All(child))
                yield return grandchild;
        }
    }
}
