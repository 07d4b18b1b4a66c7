/*
 * Standalone bindable tree node with Id, Name, Remark, Grade and a children collection of its own
 * type, so trees of any depth can be built.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace QuataNo.Models.DataModel
{
    /// <summary>
    /// It does not derive from ProjNode, so code that takes a ProjNode cannot accept a TNode.
    /// </summary>
    public class TNode:INotifyPropertyChanged
    {
        private string id;
        public string Id
        {
            get { return id; }
            set { id = value;RaisedOnPropertyChanged("Id"); }
        }

        private string name;

        public string Name
        {
            get { return name; }
            set { name = value;RaisedOnPropertyChanged("Name"); }
        }

        private string remark;

        public string Remark
        {
            get { return remark; }
            set { remark = value; RaisedOnPropertyChanged("Remark"); }
        }

        private int grade;

        public int Grade
        {
            get { return grade; }
            set { grade = value;RaisedOnPropertyChanged("Grade"); }
        }

        /// <summary>
        /// 子节点集
        /// </summary>
        private ObservableCollection<TNode> _children;

        /// <summary>
        /// Both the property and its notification use the lowercase name children, so bindings must
        /// use that exact path. The collection starts null.
        /// </summary>
        public ObservableCollection<TNode> children
        {
            get { return _children; }
            set { _children = value;RaisedOnPropertyChanged("children"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void RaisedOnPropertyChanged(string _PropertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(_PropertyName));
        }
        
    }
}
