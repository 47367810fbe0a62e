using System.Reflection;
using System.Threading;
using Xunit;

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
        EachModal(action, form =>
        {
            form.DialogResult = result;
            answered++;
        });
        return answered;
    }

    /// <summary>
    /// Hands each modal window that opens while the action runs to the next handler, in order, as
    /// a user answers them one after another; one left over is cancelled.
    /// </summary>
    public static void Modal(Action action, params Action<Form>[] handlers)
    {
        var next = new Queue<Action<Form>>(handlers);
        EachModal(action, form => (next.Count > 0 ? next.Dequeue() : f => f.DialogResult = DialogResult.Cancel)(form));
        Assert.Empty(next);
    }

    /// <summary>
    /// Hands each modal window that opens while the action runs, once, to the handler. An
    /// exception in the handler cancels that window and comes back from here.
    /// </summary>
    private static void EachModal(Action action, Action<Form> handle)
    {
        var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        Exception? error = null;
        var busy = false;
        using var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // A handler's own nested dialogs are left to the call it makes.
            if (busy) return;
            busy = true;
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && seen.Add(f)).ToList())
            {
                try
                {
                    handle(form);
                }
                catch (Exception ex)
                {
                    error ??= ex;
                    form.DialogResult = DialogResult.Cancel;
                }
            }
            busy = false;
        };
        timer.Start();
        action();
        timer.Stop();
        if (error != null)
            throw new Exception("modal window handler failed", error);
    }

    /// <summary>Types the path into a file dialog's name box and presses its Open/Save button.</summary>
    public static Action<Form> FileName(string path) => form =>
    {
        var name = Controls(form).OfType<ComboBox>().SingleOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
        Assert.True(name != null, $"not a file dialog: {form.GetType().Name} {form.Text} {string.Join(" ", Controls(form).Select(c => c.Text))}");
        name!.Text = path;
        ((Button)form.AcceptButton).PerformClick();
    };

    public static IEnumerable<Control> Controls(Control parent) =>
        parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
}
