/*
 * Drives a Syncfusion tree view of TNode project items whose children load on demand.
 * TreeViewOnDemandCommand is enabled only for nodes of Grade 3. When run, it expands a node that
 * already has children. Otherwise it works on the main thread: it waits two seconds, requests the
 * child list for the node's Id from CertUserHttpService, and then populates and expands the node.
 */
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.DataModel;
using QuataNo.Services.Http;
using Syncfusion.TreeView.Engine;
using Syncfusion.XForms.TreeView;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace QuataNo.ViewModels
{
    public class MyProjViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        #region Fields（字段）

        #region 添加子节点重要字段
        private readonly CertUserHttpService _cuhServ = new CertUserHttpService();
        #endregion

        ObservableCollection<TNode> _projList;

        #endregion

        #region Properties（属性）
        public ObservableCollection<TNode> ProjList
        {
            get
            {
                return _projList;
            }
            set
            {
                _projList = value;
                
            }
        }

        #endregion
        #region Constructors（构造函数）

        public MyProjViewModel()
        {
            this.GenerateSource();
           
        }
        #endregion
        #region ICommand（命令）
        public ICommand TreeViewOnDemandCommand { get; set; }



        public Command<object> TappedCommand
        {
            get ;
            set ;
        }
        #endregion

        #region Methods（生成列表数据及相关处理）
        void GenerateSource()
        {
            this.TappedCommand = new Command<object>(this.TappedCommandMethod);
            this.TreeViewOnDemandCommand = new Command(ExecuteOnDemandLoading, CanExecuteOnDemandLoading);
        }

        /// <summary>
        /// Expects a TreeViewNode whose Content is a TNode, and any other parameter throws; nodes
        /// of any other Grade are not loaded on demand.
        /// </summary>
        private bool CanExecuteOnDemandLoading(object sender)
        {
            return (((sender as TreeViewNode).Content as TNode).Grade==3) ? true:false;
        }


        private void ExecuteOnDemandLoading(object obj)
        {
            var node = obj as TreeViewNode;
            // If children are already loaded, the node is just expanded, so a second expand does
            // not repeat the request.
            if (node.ChildNodes.Count > 0)
            {                
                node.IsExpanded = true;
                return;
            }            
            node.ShowExpanderAnimation = true; //显示加载动画
            var n = node.Content as TNode;//类化转化

            Device.BeginInvokeOnMainThread(async () =>
            {
                await Task.Delay(2000);
                var bidinfo =await _cuhServ.GetFileOrgListAsync(n.Id);
                // A null response or null data leaves the node without children, and the animation
                // is still switched off below.
                if (bidinfo?.data != null)
                {
                    node.PopulateChildNodes(bidinfo.data); //关键是这一步，将数据给TreeView添加进去
                    // An empty list adds no children and leaves the node collapsed.
                    if (bidinfo.data.Count() > 0)
                    {
                        node.IsExpanded = true;
                    }

                }
                node.ShowExpanderAnimation = false; // 关闭动画
            });            
        }




        void TappedCommandMethod(object obj) {
          var info=  (obj as Syncfusion.XForms.TreeView.ItemTappedEventArgs).Node.Content as TNode;
          _ = info.Grade;
        }
        #endregion


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    }
}
