using System.Reflection;

namespace Tests;

/// <summary>Reaches a form's designer fields and raises a control's click as a user's click does.</summary>
public static class Ui
{
    public static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)!.GetValue(owner)!;

    public static void Click(Control control) =>
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(control, new object[] { EventArgs.Empty });

    public static void Click(ToolStripItem item) => item.PerformClick();
}
