// Stand-in for Syncfusion's SfTreeView: builds TreeViewNodes from ItemsSource and the child
// collections that ChildPropertyName / HierarchyPropertyDescriptors name, shows one view per
// visible node from ItemTemplate (or its selector, which is handed the node), follows the
// collections when NotificationSubscriptionMode asks, and raises ItemTapped and QueryNodeSize.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Syncfusion.StandIn;
using Syncfusion.TreeView.Engine;
using Xamarin.Forms;

namespace Syncfusion.XForms.TreeView
{
    public enum SelectionMode { None, Single, SingleDeselect, Multiple, Extended }

    public enum ItemTemplateContextType { Item, Node }

    public enum NodeSizeMode { Fixed, Dynamic }

    public enum AutoExpandMode { None, RootNodesExpanded, AllNodesExpanded }

    public enum ExpandActionTarget { Expander, Node }

    public class ItemTappedEventArgs : EventArgs
    {
        public TreeViewNode Node { get; internal set; }
    }

    public class QueryNodeSizeEventArgs : EventArgs
    {
        public TreeViewNode Node { get; internal set; }
        public double Height { get; set; }
        public bool Handled { get; set; }
    }

    public class SfTreeView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = Bp.Create<SfTreeView, IEnumerable>(nameof(ItemsSource), null, t => t.BuildNodes());
        public static readonly BindableProperty ChildPropertyNameProperty = Bp.Create<SfTreeView, string>(nameof(ChildPropertyName), null, t => t.BuildNodes());
        public static readonly BindableProperty ItemTemplateProperty = Bp.Create<SfTreeView, DataTemplate>(nameof(ItemTemplate), null, t => t.ShowNodes(true));
        public static readonly BindableProperty ItemTemplateContextTypeProperty = Bp.Create<SfTreeView, ItemTemplateContextType>(nameof(ItemTemplateContextType), ItemTemplateContextType.Item, t => t.ShowNodes(true));
        public static readonly BindableProperty NotificationSubscriptionModeProperty = Bp.Create<SfTreeView, NotificationSubscriptionMode>(nameof(NotificationSubscriptionMode), NotificationSubscriptionMode.None, t => t.BuildNodes());
        public static readonly BindableProperty AutoExpandModeProperty = Bp.Create<SfTreeView, AutoExpandMode>(nameof(AutoExpandMode), AutoExpandMode.None, t =>
        {
            t.Nodes.Clear();
            t.BuildNodes();
        });
        public static readonly BindableProperty NodeSizeModeProperty = Bp.Create<SfTreeView, NodeSizeMode>(nameof(NodeSizeMode));
        public static readonly BindableProperty IndentationProperty = Bp.Create<SfTreeView, double>(nameof(Indentation), 40d, t => t.ShowNodes(true));
        /// <summary>
        /// Only stored: no expander icon is drawn here, while Syncfusion draws one in a column this
        /// wide.
        /// </summary>
        public static readonly BindableProperty ExpanderWidthProperty = Bp.Create<SfTreeView, double>(nameof(ExpanderWidth), 40d);
        /// <summary>
        /// Only stored, like FullRowSelect and SelectionBackgroundColor: a tap selects nothing
        /// here. Syncfusion tracks the selected items by this mode and highlights them.
        /// </summary>
        public static readonly BindableProperty SelectionModeProperty = Bp.Create<SfTreeView, SelectionMode>(nameof(SelectionMode), SelectionMode.Single);
        /// <summary>
        /// Only stored: nodes expand and collapse at once here, without the animation Syncfusion
        /// can run.
        /// </summary>
        public static readonly BindableProperty IsAnimationEnabledProperty = Bp.Create<SfTreeView, bool>(nameof(IsAnimationEnabled));
        public static readonly BindableProperty ExpandActionTargetProperty = Bp.Create<SfTreeView, ExpandActionTarget>(nameof(ExpandActionTarget));
        public static readonly BindableProperty FullRowSelectProperty = Bp.Create<SfTreeView, bool>(nameof(FullRowSelect));
        public static readonly BindableProperty SelectionBackgroundColorProperty = Bp.Create<SfTreeView, Color>(nameof(SelectionBackgroundColor), Color.Default);

        readonly StackLayout rows = new StackLayout { Spacing = 0 };
        Dictionary<TreeViewNode, View> nodeViews = new Dictionary<TreeViewNode, View>();
        readonly List<INotifyCollectionChanged> watchedCollections = new List<INotifyCollectionChanged>();
        readonly List<INotifyPropertyChanged> watchedItems = new List<INotifyPropertyChanged>();

        public SfTreeView()
        {
            Content = rows;
            HierarchyPropertyDescriptors.CollectionChanged += (s, e) => BuildNodes();
        }

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public string ChildPropertyName { get => (string)GetValue(ChildPropertyNameProperty); set => SetValue(ChildPropertyNameProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public ItemTemplateContextType ItemTemplateContextType { get => (ItemTemplateContextType)GetValue(ItemTemplateContextTypeProperty); set => SetValue(ItemTemplateContextTypeProperty, value); }
        public NotificationSubscriptionMode NotificationSubscriptionMode { get => (NotificationSubscriptionMode)GetValue(NotificationSubscriptionModeProperty); set => SetValue(NotificationSubscriptionModeProperty, value); }
        public AutoExpandMode AutoExpandMode { get => (AutoExpandMode)GetValue(AutoExpandModeProperty); set => SetValue(AutoExpandModeProperty, value); }
        public NodeSizeMode NodeSizeMode { get => (NodeSizeMode)GetValue(NodeSizeModeProperty); set => SetValue(NodeSizeModeProperty, value); }
        public double Indentation { get => (double)GetValue(IndentationProperty); set => SetValue(IndentationProperty, value); }
        public double ExpanderWidth { get => (double)GetValue(ExpanderWidthProperty); set => SetValue(ExpanderWidthProperty, value); }
        public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public bool IsAnimationEnabled { get => (bool)GetValue(IsAnimationEnabledProperty); set => SetValue(IsAnimationEnabledProperty, value); }
        public ExpandActionTarget ExpandActionTarget { get => (ExpandActionTarget)GetValue(ExpandActionTargetProperty); set => SetValue(ExpandActionTargetProperty, value); }
        public bool FullRowSelect { get => (bool)GetValue(FullRowSelectProperty); set => SetValue(FullRowSelectProperty, value); }
        public Color SelectionBackgroundColor { get => (Color)GetValue(SelectionBackgroundColorProperty); set => SetValue(SelectionBackgroundColorProperty, value); }
        public HierarchyPropertyDescriptors HierarchyPropertyDescriptors { get; } = new HierarchyPropertyDescriptors();
        public TreeViewNodeCollection Nodes { get; } = new TreeViewNodeCollection();

        public event EventHandler<ItemTappedEventArgs> ItemTapped;
        public event EventHandler<QueryNodeSizeEventArgs> QueryNodeSize;

        /// <summary>Re-builds the nodes from the items, keeping the nodes (and their expansion) of items still there.</summary>
        void BuildNodes()
        {
            foreach (var c in watchedCollections)
                c.CollectionChanged -= OnSourceChanged;
            foreach (var p in watchedItems)
                p.PropertyChanged -= OnItemChanged;
            watchedCollections.Clear();
            watchedItems.Clear();
            var old = new Dictionary<object, TreeViewNode>(ReferenceEqualityComparer.Instance);
            foreach (var node in AllNodes(Nodes).Where(n => n.Content != null))
                old[node.Content] = node;
            Nodes.Clear();
            Watch(ItemsSource);
            foreach (var item in ItemsSource ?? new object[0])
                Nodes.Add(CreateNode(item, null, old));
            ShowNodes();
        }

        internal TreeViewNode CreateNode(object item, TreeViewNode parent, Dictionary<object, TreeViewNode> old = null)
        {
            var level = parent == null ? 0 : parent.Level + 1;
            if (old == null || item == null || !old.TryGetValue(item, out var node))
                node = new TreeViewNode
                {
                    Content = item,
                    IsExpanded = AutoExpandMode == AutoExpandMode.AllNodesExpanded || (AutoExpandMode == AutoExpandMode.RootNodesExpanded && level == 0)
                };
            node.Tree = this;
            node.ParentNode = parent;
            node.Level = level;
            node.ChildNodes.Clear();
            if (item is INotifyPropertyChanged notifying && NotificationSubscriptionMode.HasFlag(NotificationSubscriptionMode.PropertyChange))
            {
                notifying.PropertyChanged += OnItemChanged;
                watchedItems.Add(notifying);
            }
            var children = ChildrenOf(item);
            Watch(children);
            foreach (var child in children ?? new object[0])
                node.ChildNodes.Add(CreateNode(child, node, old));
            return node;
        }

        IEnumerable ChildrenOf(object item)
        {
            var name = ChildrenPropertyOf(item);
            return string.IsNullOrEmpty(name) ? null : item?.GetType().GetProperty(name)?.GetValue(item) as IEnumerable;
        }

        void Watch(IEnumerable collection)
        {
            if (collection is INotifyCollectionChanged notifying && NotificationSubscriptionMode.HasFlag(NotificationSubscriptionMode.CollectionChange))
            {
                notifying.CollectionChanged += OnSourceChanged;
                watchedCollections.Add(notifying);
            }
        }

        void OnSourceChanged(object sender, NotifyCollectionChangedEventArgs e) => BuildNodes();

        void OnItemChanged(object sender, PropertyChangedEventArgs e)
        {
            if (ChildrenPropertyOf(sender) == e.PropertyName)
                BuildNodes();
        }

        string ChildrenPropertyOf(object item) =>
            HierarchyPropertyDescriptors.FirstOrDefault(d => d.TargetType?.IsInstanceOfType(item) == true)?.ChildPropertyName ?? ChildPropertyName;

        static IEnumerable<TreeViewNode> AllNodes(IEnumerable<TreeViewNode> nodes) => nodes.SelectMany(n => new[] { n }.Concat(AllNodes(n.ChildNodes)));

        /// <summary>Shows the visible nodes (roots, and the children of expanded nodes).</summary>
        internal void ShowNodes(bool rebuildViews = false)
        {
            var views = new Dictionary<TreeViewNode, View>();
            rows.Children.Clear();
            foreach (var node in Visible(Nodes))
            {
                if (rebuildViews || !nodeViews.TryGetValue(node, out var view))
                    view = NodeView(node);
                views[node] = view;
                rows.Children.Add(view);
            }
            nodeViews = views;
        }

        static IEnumerable<TreeViewNode> Visible(IEnumerable<TreeViewNode> nodes) =>
            nodes.SelectMany(n => new[] { n }.Concat(n.IsExpanded ? Visible(n.ChildNodes) : Enumerable.Empty<TreeViewNode>()));

        View NodeView(TreeViewNode node)
        {
            var view = Templates.Build(ItemTemplate, node, this) ?? new Label { Text = node.Content?.ToString() };
            var row = new TapView(view, () => OnNodeTapped(node))
            {
                BindingContext = ItemTemplateContextType == ItemTemplateContextType.Node ? node : node.Content,
                Margin = new Thickness(node.Level * Indentation, 0, 0, 0)
            };
            var size = new QueryNodeSizeEventArgs { Node = node };
            QueryNodeSize?.Invoke(this, size);
            if (size.Handled && size.Height > 0)
                row.HeightRequest = size.Height;
            return row;
        }

        void OnNodeTapped(TreeViewNode node)
        {
            ItemTapped?.Invoke(this, new ItemTappedEventArgs { Node = node });
            // ExpandActionTarget.Expander is the enum's first member and so this stub's default.
            // Under it a tap never toggles, because no expander is drawn. Syncfusion toggles the
            // node when its expander icon is tapped.
            if (ExpandActionTarget == ExpandActionTarget.Node && node.HasChildNodes)
                node.IsExpanded = !node.IsExpanded;
        }
    }
}
