/*
 * Base bindable node with Id, Name, Remark, Grade and a string Cost. Every setter stores the value
 * and then raises PropertyChanged under the property's own name, even when the value is unchanged.
 */
using System.ComponentModel;

namespace QuataNo.Models.DataModel
{
    public class ProjNode : INotifyPropertyChanged
    {
        private string id;
        public string Id
        {
            get { return id; }
            set
            {
                id = value; RaisedOnPropertyChanged("Id");
            }
        }

        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; RaisedOnPropertyChanged("Name"); }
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
            set { grade = value; RaisedOnPropertyChanged("Grade"); }
        }

        /// <summary>
        /// 金额
        /// </summary>
        private string cost;

        /// <summary>
        /// Cost is a string, so any number formatting has to happen before assignment, and no
        /// arithmetic is done here.
        /// </summary>
        public string Cost
        {
            get { return cost; }
            set
            {
                cost = value;
                RaisedOnPropertyChanged("Cost");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// It is public so that subclasses such as BidNode can notify for their own properties. The
        /// null-conditional invoke makes it a no-op when there are no listeners.
        /// </summary>
        public void RaisedOnPropertyChanged(string _PropertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(_PropertyName));
        }
    }
}
