/*
 * Backs a paged list of trade records. Each command first adjusts shared fields: page number,
 * listing flag, search text and date range. It then calls InitTradeInfoList, which builds an
 * anonymous query object. InitProListAsync wraps that query with the user GUID and paging into a
 * BidOpenProjectModel for BidOpenService. The returned JSON is deserialized and appended to
 * TradeInfoNtts, and the list is cleared first only when IsChange is set or the command clears it
 * itself. Property setters raise PropertyChanged only when the new value differs.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace QuataNo.ViewModels
{
    public class TradeInfoListViewModel : INotifyPropertyChanged
    {
        private readonly LoginService _loginSer;

        /// <summary>
        /// Replaced in the constructor by App.Instance.LoginNtt, whose UserGuid is sent with every
        /// request, so it must be non-null before the first load.
        /// </summary>
        private LoginEntity _lgNtt = new LoginEntity();
        private Color _ykbLblColor;
        private Color _jrkbLblColor;
        private Color _ovlblColor;
        private string _searchText;
        private bool _isBusy;
        /// <summary>
        /// When true, the next InitTradeInfoList clears the list before appending and then resets
        /// it to false.
        /// </summary>
        private bool _isChange;
        private bool _isRefresh;
        private bool _isoverview;
        private bool _iskb;
        /// <summary>
        /// 1 selects the current listing and 2 selects the history listing. The value is set by
        /// KbingCommand and KbHistoryCommand and sent in the query.
        /// </summary>
        private int _flag = 1; 
        /// <summary>
        /// Sent unchanged inside the query and never assigned in this class, so it stays 0 unless
        /// set from outside.
        /// </summary>
        public int _isAll;
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        /// <summary>
        /// -1 means no class filter, and the query then leaves out the bCodeclass key entirely.
        /// </summary>
        public int bCodeclass { get; set; } = -1;
        public Syncfusion.XForms.PopupLayout.SfPopupLayout parentPop { get; set; }
        public Color YkbLblColor
        {
            get
            {
                return _ykbLblColor;
            }
            set
            {
                SetProperty(ref _ykbLblColor, value);
            }
        }
        public Color JRkbLblColor
        {
            get
            {
                return _jrkbLblColor;
            }
            set
            {
                SetProperty(ref _jrkbLblColor, value);
            }
        }
        /// <summary>
        /// 项目名称关键字
        /// </summary>
        public string SearchText
        {
            get { return _searchText; }
            set { SetProperty(ref _searchText, value); }
        }
        public bool IsBusy
        {
            get { return _isBusy; }
            set { SetProperty(ref _isBusy, value); }
        }

        private ObservableCollection<TradeInfoEntity> _tempNtts = new ObservableCollection<TradeInfoEntity>();
        public ObservableCollection<TradeInfoEntity> TradeInfoNtts { get; } = new ObservableCollection<TradeInfoEntity>();

        public bool IsOverview
        {
            get { return _isoverview; }
            set { SetProperty(ref _isoverview, value); }
        }
        public bool IsChange
        {
            get { return _isChange; }
            set { SetProperty(ref _isChange, value); }
        }
        public bool IsRefresh { get { return _isRefresh; } set { SetProperty(ref _isRefresh, value); } }
        /// <summary>
        /// A 1-based page index, sent as page, while p is the page size sent as rows.
        /// </summary>
        public int _currentPage = 1;
        int p = 5;

        BidOpenService _service = new BidOpenService();
        public Command<object> LoadMoreItemsCommand { get; set; }
        public Command<object> RefreshCommand { get; set; }
        public Command<object> SearchCommand { get; set; }

        public ICommand SelectionChangedCommand { get; set; }
        public ICommand KbingCommand { get; set; }
        public ICommand KbHistoryCommand { get; set; }
        public ICommand OverViewCommand { get; set; }
        public TradeInfoListViewModel()
        {
            if (parentPop != null)
            {
                this.parentPop.IsOpen = true;
            }
         
                _lgNtt = App.Instance.LoginNtt;
            // The first load runs here with page 1, flag 1 and a date range of today.
            InitTradeInfoList();
            JRkbLblColor = Color.FromHex("#0097fb");
            YkbLblColor = Color.FromHex("#b7babd");
            LoadMoreItemsCommand = new Command<object>(async (obj) =>
            {
                try
                {
                    IsBusy = true;
                    await Task.Delay(1000);
                    var row = this.TradeInfoNtts.Count;
                    // A full page always holds p rows, so a count that isn't a multiple of p means
                    // the last page was short. With p = 5, a count of 10 requests page 3, while a
                    // count of 7 gives 7 % 5 = 2 and stops.
                    if (row == 0 || (row % p != 0))
                    {
                        DependencyService.Get<IToast>().ShortAlert("数据已全部加载");
                        return;
                    }
                    // IsChange is false here, so the new page is appended after the rows already
                    // shown.
                    _currentPage++;
                    InitTradeInfoList();
                    DependencyService.Get<IToast>().ShortAlert("数据已加载");
                }
                finally
                {
                    IsBusy = false;
                }
            });
            KbingCommand = new Command(() =>
            {
                // Resetting the page and setting IsChange makes the load replace the listing
                // rather than append to it, and the two label colours swap to mark the selected
                // listing.
                _flag = 1;
                _currentPage = 1;
                IsChange = true;
                YkbLblColor = Color.FromHex("#b7babd");
                JRkbLblColor = Color.FromHex("#0097fb");
                InitTradeInfoList();
            });
            KbHistoryCommand = new Command(() =>
            {
                // The same reset as KbingCommand, but with flag 2 and the label colours reversed.
                _flag = 2;
                IsChange = true;
                _currentPage = 1;
                YkbLblColor = Color.FromHex("#0097fb");
                JRkbLblColor = Color.FromHex("#b7babd");
                InitTradeInfoList();
            });
            RefreshCommand = new Command<object>(async (obj) =>
            {
                IsRefresh = true;
                await Task.Delay(1000);
                _currentPage = 1;
                // Clears directly instead of through IsChange, so the load starts from an empty
                // list at page 1.
                TradeInfoNtts.Clear();
                InitTradeInfoList();
                IsRefresh = false;
                DependencyService.Get<IToast>().ShortAlert("数据已刷新");
            });
            SearchCommand = new Command<object>((obj) =>
            {
                TradeInfoNtts.Clear();
                _currentPage = 1;
                InitTradeInfoList();
            });
        }
        void RefreshCanExecutes()
        {
            (LoadMoreItemsCommand as Command).ChangeCanExecute();
        }

        /// <summary>
        /// Returns false and raises no event when Object.Equals finds the old and new values equal,
        /// so bindings update only on real changes.
        /// </summary>
        bool SetProperty<T>(ref T storage, T value,
                   [CallerMemberName] String propertyName = null)
        {
            if (Object.Equals(storage, value))
                return false;

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
        public async void InitTradeInfoList()
        {
            if (this.IsChange)
            {
                TradeInfoNtts.Clear();
            }
            // An unset start time becomes midnight today, and any value set earlier is kept across
            // calls.
            StartTime = StartTime == DateTime.MinValue ? DateTime.Now.Date : StartTime;
            // An unset end time becomes the end of today, one second before the next midnight.
            // For example, a call on the 5th gives 23:59:59 on the 5th.
            EndTime = EndTime == DateTime.MinValue ? DateTime.Now.Date.AddDays(1).AddSeconds(-1) : EndTime;
            // The two branches build different anonymous types, and the cast to dynamic lets them
            // share one variable. Their member names, such as _flag, become the JSON keys.
            var query = bCodeclass != -1 ? new { StartTime, EndTime, SearchText, _isAll, _flag, bCodeclass } :
                                      new { StartTime, EndTime, SearchText, _isAll, _flag } as dynamic;
            var result = await InitProListAsync(query);
            if (result.data!=null)
            {
                // The data payload is turned back into JSON text with ToString and parsed as a
                // list of TradeInfoEntity.
                _tempNtts = JsonConvert.DeserializeObject<ObservableCollection<TradeInfoEntity>>(result.data.ToString());

                // The descending fid order applies only within the page just fetched, and the page
                // is added after the existing items.
                _tempNtts.OrderByDescending(t => t.fid).ForEach(x =>
                {

                    TradeInfoNtts.Add(x);
                });
            }
            else
            {
                // Only status "104" produces a timeout toast, while other failures leave the list
                // as it was with no message.
                if (result.status == "104")
                {
                    DependencyService.Get<IToast>().ShortAlert("请求服务超时，请检查网络");
                }
            }
            // Resetting here makes later loads append unless a command sets IsChange again.
            this.IsChange = false;
            if (parentPop != null)
            {
                parentPop.IsOpen = false;
            }
        }
        
        /// <summary>
        /// The request model carries pagination and queryJson as JSON strings, with the query
        /// serialized from whatever object the caller passes in.
        /// </summary>
        private async Task<ApiResult> InitProListAsync(dynamic queryJson)
        {
            BidOpenProjectModel model = new BidOpenProjectModel
            {
                UserGuid = _lgNtt.UserGuid,
                pagination = Newtonsoft.Json.JsonConvert.SerializeObject(new
                {
                    rows = p,
                    page = _currentPage,
                    sidx = "desc",
                    sord = "date_kp"
                }),
                queryJson = Newtonsoft.Json.JsonConvert.SerializeObject(queryJson)
            };
            var result = await _service.GetProjectListAsync(model);
            return result;

        }
        /// <summary>
        /// Appends the items in the order given, without the fid sort that InitTradeInfoList
        /// applies.
        /// </summary>
        void AddItems(ObservableCollection<TradeInfoEntity> observableCollections)
        {
            observableCollections.ForEach(x =>
            {
                TradeInfoNtts.Add(x);
            });
        }
    }
}
