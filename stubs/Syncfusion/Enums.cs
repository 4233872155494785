// Stand-in for the Syncfusion Essential Diagram library: enums, delegates, event arguments and
// the small helper namespaces the project imports.
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Diagram
{
    public enum MeasureUnits { Pixel, Point, Millimeter, Mm, MillimetersRendering, Inch }
    public enum GridStyle { Line, Lines, Point, None }
    public enum Position { Center, Custom, MiddleLeft, MiddleRight, TopCenter, BottomCenter }
    public enum DecoratorShape { None, Dart, Filled45Arrow, Circle }
    public enum PortVisualType { Eye = 1, InvertedTriangle, Circle, XPort }   // numbered as saved in files
    public enum ConnectionPointSize { Small, Medium, Large }
    public enum SemiCircleType { Top, Bottom, Left }
    public enum FillStyleType { Solid, HatchBrush }
    public enum PathGradientBrushStyle { Solid }
    // Insert and Added mean the same thing; the model sink reports one, the diagram sink the other.
    public enum CollectionExChangeType { Insert = 0, Added = 0, Remove = 1, Clear = 2 }

    public delegate void ViewMagnificationEventHandler(ViewMagnificationEventArgs evtArgs);
    public delegate void NodeSelectedEventHandler(NodeSelectedEventArgs evtArgs);
    public delegate void RotationChangedEventHandler(RotationChangedEventArgs evtArgs);
    public delegate void SizeChangedEventHandler(SizeChangedEventArgs evtArgs);
    public delegate void SizeChangingEventHandler(SizeChangingEventArgs evtArgs);
    public delegate void PropertyChangedEventHandler(PropertyChangedEventArgs evtArgs);
    public delegate void CollectionExEventHandler(CollectionExEventArgs evtArgs);
    public delegate void NodeMouseEventHandler(NodeMouseEventArgs evtArgs);
    public delegate void ToolEventHandler(ToolEventArgs evtArgs);

    public class ViewMagnificationEventArgs : EventArgs
    {
        public ViewMagnificationEventArgs(float oldMag, float newMag) { OldMagnification = oldMag; NewMagnification = newMag; }
        public float OldMagnification { get; private set; }
        public float NewMagnification { get; private set; }
    }

    public class NodeSelectedEventArgs : EventArgs
    {
        public NodeSelectedEventArgs(Node node) { Node = node; }
        public Node Node { get; private set; }
    }

    public class NodeMouseEventArgs : EventArgs
    {
        public NodeMouseEventArgs(Node node) { Node = node; }
        public Node Node { get; private set; }
    }

    public class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(Tool tool) { Tool = tool; }
        public Tool Tool { get; private set; }
    }

    public class NodeAffectedEventArgs : EventArgs
    {
        public NodeAffectedEventArgs(Node node) { NodeAffected = node; }
        public Node NodeAffected { get; private set; }
    }

    public class RotationChangedEventArgs : NodeAffectedEventArgs { public RotationChangedEventArgs(Node n) : base(n) { } }
    public class SizeChangedEventArgs : NodeAffectedEventArgs { public SizeChangedEventArgs(Node n) : base(n) { } }
    public class SizeChangingEventArgs : NodeAffectedEventArgs { public SizeChangingEventArgs(Node n) : base(n) { } }

    public class PropertyChangedEventArgs : EventArgs
    {
        public PropertyChangedEventArgs(object node, string name) { Node = node; PropertyName = name; }
        public object Node { get; private set; }
        public string PropertyName { get; private set; }
    }

    public class CollectionExEventArgs : EventArgs
    {
        public CollectionExEventArgs(CollectionExChangeType type, System.Collections.Generic.IList<Node> elements)
        {
            ChangeType = type;
            Elements = elements;
        }
        public CollectionExChangeType ChangeType { get; private set; }
        public object Element { get { return Elements.Count > 0 ? Elements[0] : null; } }
        public System.Collections.Generic.IList<Node> Elements { get; private set; }
    }
}

namespace Syncfusion.Windows.Forms
{
    public delegate void MouseWheelZoomEventHandler(object sender, MouseWheelZoomEventArgs e);

    public class MouseWheelZoomEventArgs : EventArgs
    {
        public MouseWheelZoomEventArgs(int delta) { Delta = delta; }
        public int Delta { get; private set; }
    }

    public enum Office2007Theme { Silver }
    public enum AccelerateScrollingBehavior { IntelliMouseOnly }

    /// <summary>Supplies the group bar's drop-down menu; the application edits it by reflection.</summary>
    public class StandardMenusProvider
    {
        private readonly ContextMenu menu = new ContextMenu();
        internal StandardMenusProvider(params MenuItem[] items) { menu.MenuItems.AddRange(items); }
        internal ContextMenu Menu { get { return menu; } }
    }
}

namespace Syncfusion.Windows.Forms.Tools
{
    public enum TextAlignment { Center }
    public delegate void GroupBarItemEventHandler(object sender, GroupBarItemEventArgs args);
    public delegate void NavigationPaneDropDownClickEventHandler(object sender, NavigationPaneDropDownClickEventArgs e);

    public class GroupBarItemEventArgs : EventArgs
    {
        public GroupBarItemEventArgs(Syncfusion.Windows.Forms.Diagram.Controls.GroupBarItem item) { Item = item; }
        public Syncfusion.Windows.Forms.Diagram.Controls.GroupBarItem Item { get; private set; }
    }

    public class NavigationPaneDropDownClickEventArgs : EventArgs
    {
        public NavigationPaneDropDownClickEventArgs(object provider) { ContextMenuProvider = provider; }
        public object ContextMenuProvider { get; private set; }
    }
}

namespace Syncfusion.Runtime.Serialization
{
    public static class AppStateSerializer
    {
        /// <summary>Resolves saved type names against the loaded assemblies, whatever their version; binds only the
        /// types a palette or drawing holds (see <see cref="LooseBinder.Allowed"/>) and refuses any other.</summary>
        public static SerializationBinder CustomBinder { get { return new LooseBinder(); } }

        private class LooseBinder : SerializationBinder
        {
            /// <summary>The framework types the diagram's nodes and styles keep.</summary>
            private static readonly Type[] FrameworkTypes =
            {
                typeof(System.Drawing.Color), typeof(System.Drawing.Point), typeof(System.Drawing.PointF),
                typeof(System.Drawing.Size), typeof(System.Drawing.SizeF), typeof(System.Drawing.Rectangle),
                typeof(System.Drawing.RectangleF), typeof(System.Drawing.StringAlignment), typeof(System.Drawing.Bitmap),
                typeof(System.Drawing.Drawing2D.DashStyle), typeof(System.Drawing.Drawing2D.HatchStyle),
                typeof(System.Drawing.Drawing2D.InterpolationMode), typeof(System.Drawing.Drawing2D.SmoothingMode),
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                Type t = Type.GetType(typeName + ", " + assemblyName, false);
                if (t == null)
                {
                    string shortName = new AssemblyName(assemblyName).Name;
                    foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                        if (a.GetName().Name == shortName && (t = a.GetType(typeName, false)) != null)
                            break;
                }
                if (t == null)
                    t = Type.GetType(typeName, false);
                if (t == null || !Allowed(t))
                    throw new SerializationException("Type not allowed in a palette or drawing: " + typeName + ", " + assemblyName);
                return t;
            }

            /// <summary>The diagram's own types and those of the programs built on it, the framework types above,
            /// and lists and arrays of these.</summary>
            private static bool Allowed(Type t)
            {
                if (t.IsArray)
                    return Allowed(t.GetElementType());
                if (t.IsGenericType)
                    return t.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>) && Allowed(t.GetGenericArguments()[0]);
                if (t.IsPrimitive || t == typeof(string) || Array.IndexOf(FrameworkTypes, t) >= 0)
                    return true;
                Assembly diagram = typeof(AppStateSerializer).Assembly;
                return t.Assembly == diagram || Array.Exists(t.Assembly.GetReferencedAssemblies(), a => a.Name == diagram.GetName().Name);
            }
        }
    }
}

namespace Syncfusion
{
    public static class DiagramBaseAssembly
    {
        /// <summary>Maps requests for this assembly under any version to the loaded copy.</summary>
        public static Assembly AssemblyResolver(object sender, ResolveEventArgs args)
        {
            Assembly self = typeof(DiagramBaseAssembly).Assembly;
            return new AssemblyName(args.Name).Name == self.GetName().Name ? self : null;
        }
    }
}

// Namespaces the project only imports; one public type keeps each of them present.
namespace Syncfusion.Diagram { public static class NamespacePlaceholder { } }
namespace Syncfusion.Drawing { public static class NamespacePlaceholder { } }
namespace Syncfusion.Shared { public static class NamespacePlaceholder { } }
namespace Syncfusion.XPS { public static class NamespacePlaceholder { } }
namespace Syncfusion.Windows.Forms.Printing { public static class NamespacePlaceholder { } }
namespace Syncfusion.Windows.Forms.Diagram.Printing { public static class NamespacePlaceholder { } }
