// Stand-in for Syncfusion's DataSource (Syncfusion.DataSource.Portable): groups a source by the
// properties its GroupDescriptors name; SfListView shows the groups it makes.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Syncfusion.DataSource
{
    public class GroupDescriptor
    {
        public string PropertyName { get; set; }
    }

    public class GroupResult
    {
        public object Key { get; internal set; }
        public IList Items { get; } = new List<object>();
        public int Count => Items.Count;
        public int Level { get; internal set; } = 1;
        public bool IsExpand { get; set; } = true;
    }

    public class DataSource
    {
        public ObservableCollection<GroupDescriptor> GroupDescriptors { get; } = new ObservableCollection<GroupDescriptor>();

        public IEnumerable Source { get; set; }

        /// <summary>The groups of Source by the first descriptor, in the order their keys first appear.</summary>
        public IList<GroupResult> Groups
        {
            get
            {
                var descriptor = GroupDescriptors.FirstOrDefault();
                var groups = new List<GroupResult>();
                if (descriptor == null || Source == null)
                    return groups;
                foreach (var item in Source)
                {
                    var key = item?.GetType().GetProperty(descriptor.PropertyName)?.GetValue(item);
                    var group = groups.FirstOrDefault(g => Equals(g.Key, key));
                    if (group == null)
                        groups.Add(group = new GroupResult { Key = key });
                    group.Items.Add(item);
                }
                return groups;
            }
        }
    }
}
