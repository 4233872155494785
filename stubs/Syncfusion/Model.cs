// Stand-in for the Syncfusion Essential Diagram library: the model (document) with its layers,
// event sink and undo history.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>The document: top-level nodes, layers, page size and units.</summary>
    public class Model : Component, ISupportInitialize
    {
        private NodeCollection nodes = new NodeCollection();
        private LayerCollection layers = new LayerCollection();
        private LayerCollection activeLayers = new LayerCollection();
        private string name = "Model";
        private SizeF logicalSize = new SizeF(794, 1123);
        private MeasureUnits units = MeasureUnits.Pixel;
        private int updateDepth, nameCounter;
        private bool modified, pendingChange;
        internal bool loading;
        private readonly ModelEventSink eventSink = new ModelEventSink();
        private readonly HistoryManager history;
        private readonly DocumentSize documentSize;

        /// <summary>Raised after any change (for repainting and side panels).</summary>
        internal event Action Changed;

        public Model()
        {
            history = new HistoryManager(this);
            documentSize = new DocumentSize(this);
            layers.changed = OnChanged;
        }

        public Model(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public string Name
        {
            get { return name; }
            set
            {
                if (name == value)
                    return;
                name = value;
                if (!loading)
                    eventSink.RaisePropertyChanged(this, "Name");
                OnChanged();
            }
        }

        public bool Modified { get { return modified; } set { modified = value; } }
        /// <summary>Unit of the model; its nodes' numbers are kept and read in the new unit.</summary>
        public MeasureUnits MeasurementUnits
        {
            get { return units; }
            set
            {
                units = value;
                foreach (Node n in nodes)
                    n.TakeUnits(value, 1);
                OnChanged();
            }
        }
        /// <summary>Page size in the model's units.</summary>
        public SizeF LogicalSize { get { return logicalSize; } set { logicalSize = value; modified = true; OnChanged(); } }
        /// <summary>The page size again, as an object whose sides can be set one at a time.</summary>
        public DocumentSize DocumentSize { get { return documentSize; } }
        public DocumentScale DocumentScale { get; } = new DocumentScale();
        public LineStyle LineStyle { get; } = new LineStyle();
        public FillStyle FillStyle { get; } = new FillStyle();
        public BackgroundStyle BackgroundStyle { get; } = new BackgroundStyle();
        public ShadowStyle ShadowStyle { get; } = new ShadowStyle();
        public RenderingStyle RenderingStyle { get; } = new RenderingStyle();
        public bool BoundaryConstraintsEnabled { get; set; }
        public float LineBridgeSize { get; set; }
        public bool SizeToContent { get; set; }
        public LayerCollection Layers { get { return layers; } }
        /// <summary>Layers that newly added nodes join.</summary>
        public LayerCollection ActiveLayers { get { return activeLayers; } }
        public NodeCollection Nodes { get { return nodes; } }
        public HistoryManager HistoryManager { get { return history; } }
        public ModelEventSink EventSink { get { return eventSink; } }

        public void BeginInit() { }
        public void EndInit() { }

        public void BeginUpdate() { updateDepth++; }

        public void EndUpdate()
        {
            if (updateDepth > 0 && --updateDepth == 0 && pendingChange)
                OnChanged();
        }

        public int AppendChild(Node node)
        {
            InsertChild(node, nodes.Count);
            return nodes.IndexOf(node);
        }

        public void InsertChild(Node node, int index)
        {
            InsertChildren(new[] { node }, index);
        }

        /// <summary>Adds nodes at <paramref name="index"/>; they join the active layers. One insert event for all.</summary>
        internal void InsertChildren(IList<Node> list, int index)
        {
            List<Node> added = new List<Node>();
            foreach (Node node in list)
            {
                if (node == null || nodes.Contains(node))
                    continue;
                if (node.parent != null)
                    node.parent.Nodes.Remove(node);
                node.parent = null;
                node.model = this;
                node.SetUnits(units);
                nodes.items.Insert(Math.Max(0, Math.Min(index++, nodes.Count)), node);
                foreach (Layer l in activeLayers)
                    if (!node.Layers.Contains(l))
                        node.Layers.items.Add(l);
                foreach (Layer l in node.Layers)
                    if (layers.Contains(l) && !l.Nodes.Contains(node))
                        l.Nodes.items.Add(node);
                if (string.IsNullOrEmpty(node.Name))
                    node.SetDefaultName(node.GetType().Name + (++nameCounter));
                added.Add(node);
            }
            if (added.Count == 0)
                return;
            modified = true;
            eventSink.RaiseCollectionChanged(CollectionExChangeType.Insert, added);
            OnChanged();
        }

        /// <summary>Takes the node out of the model and out of its layers.</summary>
        public void RemoveChild(Node node)
        {
            if (node == null || !nodes.items.Remove(node))
                return;
            Detach(node);
            modified = true;
            eventSink.RaiseCollectionChanged(CollectionExChangeType.Remove, new[] { node });
            OnChanged();
        }

        private void Detach(Node node)
        {
            foreach (Layer l in node.Layers)
                l.Nodes.items.Remove(node);
            node.Layers.items.Clear();
            node.model = null;
        }

        public void Clear()
        {
            if (nodes.Count == 0)
                return;
            List<Node> old = new List<Node>(nodes);
            nodes.items.Clear();
            foreach (Node n in old)
                Detach(n);
            modified = true;
            eventSink.RaiseCollectionChanged(CollectionExChangeType.Clear, old);
            OnChanged();
        }

        /// <summary>Union of the visible nodes' bounds in model units (empty when there are none).</summary>
        public RectangleF GetBoundingRect()
        {
            RectangleF r = RectangleF.Empty;
            bool first = true;
            foreach (Node n in nodes)
            {
                if (!IsVisible(n))
                    continue;
                RectangleF b = n.BoundingRectangle;
                r = first ? b : RectangleF.Union(r, b);
                first = false;
            }
            return r;
        }

        /// <summary>A node in layers is shown when at least one of them is visible.</summary>
        internal static bool IsVisible(Node n)
        {
            if (!n.Visible)
                return false;
            if (n.Layers.Count == 0)
                return true;
            foreach (Layer l in n.Layers)
                if (l.Visible)
                    return true;
            return false;
        }

        internal void NodeChanged(Node node, string property)
        {
            if (loading)
                return;
            modified = true;
            eventSink.RaisePropertyChanged(node, property);
            OnChanged();
        }

        internal void OnChanged()
        {
            if (updateDepth > 0)
            {
                pendingChange = true;
                return;
            }
            pendingChange = false;
            if (!loading)
                history.dirty = true;
            if (Changed != null)
                Changed();
        }

        // ---- persistence (files and undo snapshots) ----

        [Serializable]
        private class State
        {
            public NodeCollection Nodes;
            public LayerCollection Layers, ActiveLayers;
            public SizeF LogicalSize;
            public MeasureUnits Units;
            public string Name;
        }

        internal void Save(Stream stream)
        {
            State s = new State { Nodes = nodes, Layers = layers, ActiveLayers = activeLayers, LogicalSize = logicalSize, Units = units, Name = name };
            new BinaryFormatter().Serialize(stream, s);
        }

        /// <summary>Replaces the content with a saved one; subscriptions to this model stay.</summary>
        internal void Load(Stream stream)
        {
            BinaryFormatter bf = new BinaryFormatter { Binder = Syncfusion.Runtime.Serialization.AppStateSerializer.CustomBinder };
            State s = (State)bf.Deserialize(stream);
            loading = true;
            try
            {
                foreach (Node n in nodes)
                    n.model = null;
                nodes.items.Clear();
                nodes.items.AddRange(s.Nodes);
                foreach (Node n in nodes)
                {
                    n.model = this;
                    n.TakeUnits(s.Units, 1);
                }
                layers.items.Clear();
                layers.items.AddRange(s.Layers);
                activeLayers.items.Clear();
                activeLayers.items.AddRange(s.ActiveLayers);
                foreach (Layer l in layers)
                    l.model = this;
                logicalSize = s.LogicalSize;
                units = s.Units;
                if (!string.IsNullOrEmpty(s.Name))
                    name = s.Name;
            }
            finally
            {
                loading = false;
            }
            OnChanged();
        }

        internal byte[] Snapshot()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Save(ms);
                return ms.ToArray();
            }
        }
    }

    /// <summary>Page size of the model, in model units (the same as LogicalSize).</summary>
    public class DocumentSize
    {
        private readonly Model model;
        internal DocumentSize(Model model) { this.model = model; }

        public float Width
        {
            get { return model.LogicalSize.Width; }
            set { model.LogicalSize = new SizeF(value, model.LogicalSize.Height); }
        }

        public float Height
        {
            get { return model.LogicalSize.Height; }
            set { model.LogicalSize = new SizeF(model.LogicalSize.Width, value); }
        }

        public MeasureUnits WidthMeasureUnit { get; set; }
        public MeasureUnits HeightMeasureUnit { get; set; }
    }

    [Serializable]
    public class Layer
    {
        private bool visible = true;
        private NodeCollection nodes = new NodeCollection();
        [NonSerialized] internal Model model;

        public string Name { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (model != null) model.OnChanged(); }
        }
        public NodeCollection Nodes { get { return nodes; } }
        public override string ToString() { return Name; }
    }

    [Serializable]
    public class LayerCollection : ItemList<Layer>
    {
        [NonSerialized] internal Action changed;

        public LayerCollection() { }
        public LayerCollection(LayerCollection other) { items.AddRange(other.items); }

        public void AddRange(LayerCollection other)
        {
            foreach (Layer l in other.items)
                if (!items.Contains(l))
                    items.Add(l);
            Changed();
        }

        protected override void Changed()
        {
            if (changed != null)
                changed();
        }
    }

    /// <summary>Events of the model's nodes.</summary>
    public class ModelEventSink
    {
        public event RotationChangedEventHandler RotationChanged;
        public event SizeChangedEventHandler SizeChanged;
        public event SizeChangingEventHandler SizeChanging;
        public event PropertyChangedEventHandler PropertyChanged;
        public event CollectionExEventHandler NodeCollectionChanged;

        internal void RaiseRotationChanged(Node n) { RotationChanged?.Invoke(new RotationChangedEventArgs(n)); }
        internal void RaiseSizeChanged(Node n) { SizeChanged?.Invoke(new SizeChangedEventArgs(n)); }
        internal void RaiseSizeChanging(Node n) { SizeChanging?.Invoke(new SizeChangingEventArgs(n)); }
        internal void RaisePropertyChanged(object o, string name) { PropertyChanged?.Invoke(new PropertyChangedEventArgs(o, name)); }
        internal void RaiseCollectionChanged(CollectionExChangeType type, IList<Node> nodes)
        {
            NodeCollectionChanged?.Invoke(new CollectionExEventArgs(type, nodes));
        }
    }

    /// <summary>Undo and redo by whole-model snapshots taken after each edit.</summary>
    public class HistoryManager
    {
        private readonly Model model;
        private readonly List<byte[]> states = new List<byte[]>();
        private int current = -1;
        private const int MaxStates = 50;
        /// <summary>Set by every change, cleared when the state is recorded or restored.</summary>
        internal bool dirty = true;

        internal HistoryManager(Model model) { this.model = model; }

        public bool CanUndo { get { return current > 0; } }
        public bool CanRedo { get { return current < states.Count - 1; } }

        /// <summary>Records the current content as the newest state.</summary>
        internal void Commit()
        {
            if (!dirty && current >= 0)
                return;
            dirty = false;
            byte[] s = model.Snapshot();
            if (current >= 0 && Same(states[current], s))
                return;
            states.RemoveRange(current + 1, states.Count - current - 1);
            states.Add(s);
            if (states.Count > MaxStates)
                states.RemoveAt(0);
            current = states.Count - 1;
        }

        public void Undo()
        {
            Commit();
            if (CanUndo)
                Restore(--current);
        }

        public void Redo()
        {
            if (CanRedo)
                Restore(++current);
        }

        public void ClearHistory()
        {
            states.Clear();
            current = -1;
            dirty = true;
            Commit();
        }

        private void Restore(int index)
        {
            using (MemoryStream ms = new MemoryStream(states[index]))
                model.Load(ms);
            dirty = false;
            model.Modified = true;
        }

        private static bool Same(byte[] a, byte[] b)
        {
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
                if (a[i] != b[i])
                    return false;
            return true;
        }
    }
}
