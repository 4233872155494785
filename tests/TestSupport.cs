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

    public static void Pump()
    {
        for (int i = 0; i < 5; i++) Application.DoEvents();
    }
}
