/*
 * Loads bid-opening project rows page by page from BidOpenService and exposes them to the view as
 * TradeInfoNtts, a bindable list, with commands to load more, refresh, search and switch between
 * the two tabs. Every command resets or advances _currentPage and then calls InitTradeInfoList.
 * That method builds the query from the date range, SearchText and optional bCodeclass, sends it
 * through InitProListAsync, and appends only rows whose opening time is later than the server
 * time. IsChange, _currentPage and _tempNtts are shared between the commands and the loader.
 * Callers set a flag or page before the load call, because the loader reads them when it runs.
 */
using QuataNo.Models;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace QuataNo.ViewModels.DZBH
{
    public class DZBHViewModel : INotifyPropertyChanged
    {
        private readonly LoginService _loginSer;
        /// <summary>
        /// Keeps this freshly constructed instance when GetIsLogin reports no login, and every
        /// request then sends its UserGuid.
        /// </summary>
        private LoginEntity _lgNtt=new LoginEntity();
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        private int _flag = 1; //默认操作今日开标
        public Syncfusion.XForms.PopupLayout.SfPopupLayout parentPop { get; set; }
        /// <summary>
        /// Page size, used both as the rows value sent to the server and as the threshold that
        /// decides whether another page exists.
        /// </summary>
        int p = 5;
        private Color _ykbLblColor;
        public Color YkbLblColor
        {
            get { return _ykbLblColor; }
            set { SetProperty(ref _ykbLblColor, value); }
        }
        private Color _jrkbLblColor;
        public Color JRkbLblColor
        {
            get { return _jrkbLblColor; }
            set { SetProperty(ref _jrkbLblColor, value); }
        }
        private Color _ovlblColor;
        /// <summary>
        /// With the value -1, no class filter is applied, because InitTradeInfoList then leaves the
        /// bCodeclass field out of the query.
        /// </summary>
        public int bCodeclass { get; set; } = -1;
        /// <summary>
        /// Holds the last page exactly as deserialized, before the date filter.
        /// LoadMoreItemsCommand counts this, not TradeInfoNtts.
        /// </summary>
        ObservableCollection<TradeInfoEntity> _tempNtts =new ObservableCollection<TradeInfoEntity>();
        public ObservableCollection<TradeInfoEntity> TradeInfoNtts { get; } = new ObservableCollection<TradeInfoEntity>();
        /// <summary>
        /// One-based page number sent in the pagination JSON. Load-more increments it, and the
        /// other commands reset it to 1.
        /// </summary>
        public int _currentPage = 1;
        private string _searchText;
        public string SearchText
        {
            get { return _searchText; }
            set { SetProperty(ref _searchText, value); }
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            set { SetProperty(ref _isBusy, value); }
        }
        private bool _isoverview;
        public bool IsOverview
        {
            get { return _isoverview; }
            set { SetProperty(ref _isoverview, value); }
        }
        private bool _isChange;
        private bool _isRefresh;
        private bool _iskb;
        public bool IsChange
        {
            get { return _isChange; }
            set { SetProperty(ref _isChange, value); }
        }

        public bool IsRefresh
        {
            get { return _isRefresh; }
            set { SetProperty(ref _isRefresh, value); }
        }
        BidOpenService _service = new BidOpenService();
        public Command<object> LoadMoreItemsCommand{ get; set; }
        public Command<object> RefreshCommand { get; set; }
        public Command<object> SearchCommand { get; set; }
        public ICommand SelectionChangedCommand { get; set; }
        public ICommand KbingCommand { get; set; }
        public ICommand KbHistoryCommand { get; set; }
        public ICommand OverViewCommand { get; set; }

        public DZBHViewModel()
        {
            if (parentPop != null)
            {
                parentPop.IsOpen = true;
            }
            _loginSer = new LoginService();
            if (_loginSer.GetIsLogin(out OptRslt outrslt))
            {
                _lgNtt = outrslt.ResultValue as LoginEntity;
            }
            
            // Starts the first page load as soon as the view model is built, using the default
            // date range and an empty search.
            InitTradeInfoList();
            JRkbLblColor = Color.FromHex("#0097fb");
            YkbLblColor = Color.FromHex("#b7babd");
            LoadMoreItemsCommand = new Command<object>(async (obj) =>
            {
                try
                {
                    IsBusy = true;
                    await System.Threading.Tasks.Task.Delay(1000);
                    // A page holds at most p (5) rows, so when the last page fetched from the
                    // server came back with fewer than 5 rows nothing remains; a full page still
                    // requests one more page.
                    if(_tempNtts.Count < p)
                    {
                        Xamarin.Forms.DependencyService.Get<IToast>().ShortAlert("数据已全部加载");
                        return;
                    }
                    // The page is advanced before the load, so InitTradeInfoList requests the next
                    // page and appends it without clearing.
                    _currentPage++;
                    
                    InitTradeInfoList();
                    DependencyService.Get<IToast>().ShortAlert("数据已加载");

                }
                finally
                {
                    // InitTradeInfoList is not awaited, so IsBusy goes false once the request has
                    // started, not when its rows arrive.
                    IsBusy = false;
                }
            });
            //今日开标
            KbingCommand = new Command(() =>
            {
                _flag = 1;
                _currentPage = 1;
                // Setting IsChange makes InitTradeInfoList clear the old tab's rows before
                // appending. The loader resets it afterwards.
                IsChange = true;
                YkbLblColor = Color.FromHex("#b7babd");
                JRkbLblColor = Color.FromHex("#0097fb");
                InitTradeInfoList();
            });

            //历史开标
            KbHistoryCommand = new Command(()=>
            {
                _flag = 2;
                IsChange = true;
                _currentPage = 1;                
                YkbLblColor =Color.FromHex("#0097fb");
                JRkbLblColor = Color.FromHex("#b7babd");
                InitTradeInfoList();
            });
            RefreshCommand = new Command<object>(async (obj) =>
            {
                IsRefresh =  true;
                await System.Threading.Tasks.Task.Delay(1000);
                _currentPage = 1;
                // Refresh and search clear the list themselves instead of going through IsChange,
                // then reload from page 1.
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
        private void RefreshCanExecutes()
        {
            LoadMoreItemsCommand.ChangeCanExecute();
        }
        /// <summary>
        /// Raises PropertyChanged only when the value actually differs, and reports whether it did.
        /// CallerMemberName supplies the calling property's name.
        /// </summary>
        private bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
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

        /// <summary>
        /// Runs as async void, so callers continue before the rows arrive, and any exception is not
        /// returned to them.
        /// </summary>
        public async void InitTradeInfoList()
        {
            if (IsChange)
            {
                TradeInfoNtts.Clear();
            }
            // Defaults apply only while the dates are unset. StartTime becomes today's midnight.
            // EndTime becomes one second before midnight of the same day next month; run on 10
            // March, that is 9 April 23:59:59. The round trip through the long date string drops
            // the time of day.
            this.StartTime = this.StartTime == DateTime.MinValue ? DateTime.Now.Date : this.StartTime;
            this.EndTime = this.EndTime == DateTime.MinValue ? Convert.ToDateTime(DateTime.Now.AddMonths(1).ToString("D")).AddSeconds(-1) : this.EndTime;
            dynamic queryJson;
            // Two anonymous shapes are used so that the server receives bCodeclass only when a
            // class is chosen. Both send status 0.
            if (this.bCodeclass != -1)
            {
                queryJson = new
                {
                    date_KP = this.StartTime,
                    date_KP2 = this.EndTime,
                    name = this.SearchText,
                    bCodeclass = bCodeclass,
                    status = 0
                };
            }
            else
            {
                queryJson = new
                {
                    date_KP = this.StartTime,
                    date_KP2 = this.EndTime,
                    name = this.SearchText,
                    status = 0
                };
            }
            var list = await this.InitProListAsync(queryJson);
            if (list.data!=null)
            {
                // Replaces the previous page. If 2 of 5 returned rows are filtered out below, the
                // list grows by 3, but the count here stays 5, so load-more keeps going.
                _tempNtts = JsonConvert.DeserializeObject<ObservableCollection<TradeInfoEntity>>(list.data.ToString());
                // Only rows whose bid opening is still after the server's clock are shown, so a
                // page of 5 can add fewer than 5 items.
                _tempNtts.Where(t => t.date_KP > t.ServerTime).ForEach(t => TradeInfoNtts.Add(t));
            }
            else if (list.status == "104")
            {
                // Only status 104 produces a message. Other responses without data leave the list
                // unchanged and silent.
                Xamarin.Forms.DependencyService.Get<IToast>().ShortAlert("请求服务超时，请检查网络");
            }
            // Reset here so that later load-more or search calls append instead of clearing.
            IsChange = false;
            if (parentPop != null)
            {
                parentPop.IsOpen = false;
            }
        }

        #region 请求API数据
        /// <summary>
        /// 请求平台获取开标列表
        /// </summary>
        private async Task<ApiResult> InitProListAsync(dynamic queryJson)
        {
            // Pagination and query are each serialized to a JSON string inside the request model.
            // The rows are sorted descending by opening date.
            BidOpenProjectModel model = new BidOpenProjectModel()
            {
                UserGuid = _lgNtt.UserGuid,
                pagination = JsonConvert.SerializeObject(new
                {
                    rows = p,
                    page = this._currentPage,
                    sort = "desc",
                    sidx = "date_kp"
                }),
                queryJson = JsonConvert.SerializeObject(queryJson)
            };
            var result = await this._service.GetProjectListAsync(model);
            return result;
        }
        private void AddItems(ObservableCollection<TradeInfoEntity> observableCollections)
        {
            // Appends in the given order, one Add per item, so the view receives a change
            // notification for each row.
            observableCollections.ForEach(x => { TradeInfoNtts.Add(x); });
        }
        #endregion
    }
}
