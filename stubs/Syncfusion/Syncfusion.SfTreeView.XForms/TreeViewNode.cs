// Stand-ins for Syncfusion's tree engine (Syncfusion.TreeView.Engine): the nodes SfTreeView builds
// over its items, and the descriptors naming each type's child collection.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Syncfusion.XForms.TreeView;

namespace Syncfusion.TreeView.Engine
{
    [Flags]
    public enum NotificationSubscriptionMode { None = 0, CollectionChange = 1, PropertyChange = 2 }

    public class HierarchyPropertyDescriptor
    {
        public Type TargetType { get; set; }
        public string ChildPropertyName { get; set; }
    }

    public class HierarchyPropertyDescriptors : ObservableCollection<HierarchyPropertyDescriptor>
    {
    }

    public class TreeViewNodeCollection : ObservableCollection<TreeViewNode>
    {
    }

    public class TreeViewNode : INotifyPropertyChanged
    {
        bool isExpanded, showExpanderAnimation;
        internal SfTreeView Tree;

        public object Content { get; set; }
        public TreeViewNodeCollection ChildNodes { get; } = new TreeViewNodeCollection();
        public TreeViewNode ParentNode { get; internal set; }
        public int Level { get; internal set; }
        public bool HasChildNodes => ChildNodes.Count > 0;
        public bool IsExpanded { get => isExpanded; set => Set(ref isExpanded, value); }
        public bool ShowExpanderAnimation { get => showExpanderAnimation; set => Set(ref showExpanderAnimation, value); }

        /// <summary>This node and the nodes shown under it.</summary>
        public int VisibleNodesCount => 1 + (IsExpanded ? ChildNodes.Sum(n => n.VisibleNodesCount) : 0);

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Adds a child node for each item (load on demand).</summary>
        public void PopulateChildNodes(IEnumerable childItems)
        {
            foreach (var item in childItems)
                ChildNodes.Add(Tree != null ? Tree.CreateNode(item, this) : new TreeViewNode { Content = item, ParentNode = this, Level = Level + 1 });
            Tree?.ShowNodes();
        }

        void Set(ref bool field, bool value, [CallerMemberName] string name = null)
        {
            if (field == value)
                return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            if (name == nameof(IsExpanded))
                Tree?.ShowNodes();
        }
    }
}
