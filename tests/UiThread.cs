using System.Collections.Concurrent;
using System.Threading;

namespace Tests;

/// <summary>
/// One thread for every window the tests make. A program has a single UI thread, and Mono's
/// WindowsFormsSynchronizationContext sends every await's continuation to the thread that first
/// made a control, so the windows and their awaits must all live on that thread.
/// </summary>
public static class UiThread
{
    private static readonly BlockingCollection<(Action Action, TaskCompletionSource<bool> Done)> Queue = new();
    private static readonly Thread Thread = Start();

    private static Thread Start()
    {
        var thread = new Thread(() =>
        {
            foreach (var (action, done) in Queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                    done.SetResult(true);
                }
                catch (Exception ex)
                {
                    done.SetException(ex);
                }
            }
        }) { IsBackground = true, Name = "UI" };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        return thread;
    }

    /// <summary>Runs the action on the UI thread and waits for it; its exception comes back here.</summary>
    public static void Run(Action action)
    {
        if (System.Threading.Thread.CurrentThread == Thread)
        {
            action();
            return;
        }

        var done = new TaskCompletionSource<bool>();
        Queue.Add((action, done));
        done.Task.GetAwaiter().GetResult();
    }
}
