// DBGTRACE temporary
namespace ComponentFactory.Krypton.Toolkit
{
    internal static class Dbg
    {
        internal static T T<T>(T d) where T : class
        {
            if (d is System.Delegate dd)
                foreach (System.Delegate x in dd.GetInvocationList())
                    System.Console.WriteLine("DBGTRACE " + x.Method.Name);
            return d;
        }
    }
}
