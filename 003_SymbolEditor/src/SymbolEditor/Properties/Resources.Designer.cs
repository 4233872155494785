// Strongly typed access to Properties/Resources.resx (written by hand in the style of the generated class).
namespace SymbolEditor.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// The SDK names the embedded resource after its folder, since no Resources.cs sits next to the resx.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("SymbolEditor.src.SymbolEditor.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap sort_down_green
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("sort_down_green"); }
        }
    }
}
