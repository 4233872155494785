using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The programs' forms are Windows Forms windows: one at a time, on one thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Reaches the forms' private fields and handlers, as the designer code wires them.</summary>
static class TestSupport
{
    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    public static object Call(object owner, string name, params object[] args)
    {
        return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
    }

    /// <summary>Presses the left button at the first point, moves through each point and releases at the last.</summary>
    public static void Drag(Control target, params System.Drawing.Point[] pts)
    {
        Call(target, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, pts[0].X, pts[0].Y, 0));
        foreach (System.Drawing.Point p in pts)
            Call(target, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        System.Drawing.Point last = pts[pts.Length - 1];
        Call(target, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, last.X, last.Y, 0));
    }

    /// <summary>Every control inside <paramref name="c"/>, at any depth.</summary>
    public static System.Collections.Generic.IEnumerable<Control> All(Control c)
    {
        foreach (Control k in c.Controls)
        {
            yield return k;
            foreach (Control g in All(k))
                yield return g;
        }
    }

    public static void Pump()
    {
        for (int i = 0; i < 5; i++) Application.DoEvents();
    }
}
