using System.Reflection;
using System.Threading;

namespace Tests;

/// <summary>Reaches a form's designer fields and raises a control's events as a user's actions do.</summary>
public static class Ui
{
    public static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)!.GetValue(owner)!;

    public static void Click(Control control) => Raise(control, "OnClick", EventArgs.Empty);

    public static void Click(ToolStripItem item)
    {
        OnUiThread();
        item.PerformClick();
    }

    /// <summary>Calls a control's protected On... method, as WinForms does for a user's action.</summary>
    public static void Raise(Control control, string method, EventArgs e)
    {
        OnUiThread();
        typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(control, new object[] { e });
    }

    /// <summary>
    /// The handlers' awaits come back through the current synchronization context: as in the
    /// program, it must be this thread's window message queue, which Pump runs.
    /// </summary>
    public static void OnUiThread()
    {
        if (SynchronizationContext.Current is not WindowsFormsSynchronizationContext)
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
    }

    public static void DropFiles(Control control, params string[] files)
    {
        var data = new DataObject(DataFormats.FileDrop, files);
        Raise(control, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
    }

    /// <summary>Lets the window's message loop run until the condition holds (at most a minute).</summary>
    public static void Pump(Func<bool> done, int timeoutMs = 60000)
    {
        var watch = System.Diagnostics.Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < timeoutMs)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
    }

    /// <summary>
    /// Answers every modal window (message boxes, dialogs) that opens while the action runs with
    /// the given result, and returns how many were answered.
    /// </summary>
    public static int AnswerDialogs(Action action, DialogResult result = DialogResult.OK)
    {
        var answered = 0;
        using var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                form.DialogResult = result;
                answered++;
            }
        };
        timer.Start();
        action();
        return answered;
    }
}
