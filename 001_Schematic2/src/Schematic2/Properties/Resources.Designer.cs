// Strongly typed access to Properties/Resources.resx (written by hand in the style of the generated class).
namespace Schematic2.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("Schematic2.src.Schematic2.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap ContextMenuLinesRuler2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ContextMenuLinesRuler2"); }
        }
    }
}
