/*
 * Extends ProjNode into a tree node: Children holds nested BidNodes, and both added properties
 * notify through the inherited RaisedOnPropertyChanged.
 */
using System.Collections.ObjectModel;

namespace QuataNo.Models.DataModel
{
    public class BidNode: ProjNode
    {
        private bool isVisible;

        /// <summary>
        /// 是否显示扫描图标
        /// </summary>
        public bool IsVisible
        {
            get { return isVisible; }
            set { isVisible = value;RaisedOnPropertyChanged("IsVisible"); }
        }


        private ObservableCollection<BidNode> _children;

        public ObservableCollection<BidNode> Children
        {
            get { return _children; }
            // Children starts null. Replacing it notifies here, while changes to its items are
            // reported by the collection itself.
            set
            {
                _children = value;
                RaisedOnPropertyChanged("Children");
            }
        }
    }
}
