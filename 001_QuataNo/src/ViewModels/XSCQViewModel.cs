/*
 * Drives a bid-opening screen. It polls a server once a second for the decryption status of one
 * trade item and shows a flickering percentage until the final result arrives. The constructor
 * starts two timers: t2 calls checkParam every 1000 ms and t calls changeParam every 10 ms.
 * checkParam sets the shared isStart flag and the candidate list in XSEntity.Params. changeParam
 * reads them and draws a random candidate into ShowResult. XSClass holds the display strings and
 * flags and raises PropertyChanged on every assignment so bound views refresh.
 */
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;


namespace QuataNo.ViewModels
{
    using System.Timers;
    using Xamarin.Forms;
    using System.ComponentModel;
    /// <summary>
    /// View model for one bid-opening item; its display state lives in XSEntity rather than in its
    /// own properties.
    /// </summary>
    public class XSCQViewModel
    {
        /// <summary>
        /// 竞标开标用加密数据值
        /// </summary>
        public XSClass XSEntity { get; set; }
        /// <summary>
        /// 开标项目信息
        /// </summary>
        public TradeInfoEntity _item = new TradeInfoEntity();
        /// <summary>
        /// 定时器
        /// </summary>
        Timer t;
        /// <summary>
        /// 定时器2
        /// </summary>
        Timer t2;
        /// <summary>
        /// 记时器
        /// </summary>
        private int counter = 11;
        /// <summary>
        /// 接口服务
        /// </summary>
        BidOpenService _service = new BidOpenService();
        /// <summary>
        /// 是否开始执行数据变化
        /// </summary>
        private bool isStart = false;

        /// <summary>
        /// Leaves XSEntity null and creates no timers, so only StopTimer is usable on an instance
        /// built this way.
        /// </summary>
        public XSCQViewModel()
        { 

        }

        /// <summary>
        /// Starting the timers here means polling and flickering begin as soon as the view model is
        /// constructed.
        /// </summary>
        public XSCQViewModel(TradeInfoEntity item)
        {
            _item = item;
            // A missing XSDto is replaced with empty name and code, so BidNameShow starts as "()"
            // instead of failing on null.
            _item.XSDto = _item.XSDto ?? new XSDto { BidName = "", Code = "" };
            // Initial placeholders keep the four-digit "00.00%" shape that later updates also
            // produce.
            XSEntity = new XSClass
            {
                Params = "0000",
                Result = "0000%",
                ShowResult = "00.00%",              
                BidNameShow = $"{_item.XSDto.BidName}({_item.XSDto.Code})"
            };
            XSEntity.IsProcessShow = true;
            XSEntity.IsResultShow = false;
            //数字变化定时器
            t = new Timer(10);//实例化Timer类，设置间隔时间为10毫秒；   
            // Ticks every 10 ms but changes nothing until checkParam sets isStart on a status-1
            // response.
            t.Elapsed += new ElapsedEventHandler(changeParam);//到达时间的时候执行事件；   
            t.AutoReset = true;//设置是执行一次（false）还是一直执行(true)； 
            t.Enabled = true;//是否执行System.Timers.Timer.Elapsed事件；   
            //检查服务器端是否已经解密
            t2 = new Timer(1000);//实例化Timer类，设置间隔时间为1秒；   
            // One-second poll; checkParam stops this timer itself once status 2 is returned.
            t2.Elapsed += new ElapsedEventHandler(checkParam);//到达时间的时候执行事件；   
            t2.AutoReset = true;//设置是执行一次（false）还是一直执行(true)； 
            t2.Enabled = true;//是否执行System.Timers.Timer.Elapsed事件；   
        }
        /// <summary>
        /// 获取解密结果信息
        /// </summary>
        /// <returns></returns>
        public async Task<XSDto> GetXsInfoAsync(int status)
        {
            // The request carries the item's KeyGuid as text plus the status code being asked
            // about.
            var info = await _service.GetXSCQStatusAsync(new BidXSCQModel()
            {
                Pguid = _item.KeyGuid.ToString(),
                Staus = status

            });
            // Only the status string "100" counts as success; any other value makes the caller
            // treat that status as not reached.
            if (info.status == "100")
            {
                return JsonConvert.DeserializeObject<XSDto>(info.data.ToString());
            }
            else
                return null;
        }
        public XSDto GetXsInfo(int status)
        {
            // Blocks the caller until the async request completes; a failure surfaces as an
            // AggregateException from Result.
            return Task.Run(() => GetXsInfoAsync(status)).Result;
        }
        /// <summary>
        /// 停止定时器
        /// </summary>
        public void StopTimer()
        {
            // Null-conditional calls let this run on an instance from the parameterless
            // constructor, where no timers exist.
            t?.Stop();
            t2?.Stop();
        }
        /// <summary>
        /// 检查服务器解密结果
        /// </summary>
        public async void checkParam(object source, ElapsedEventArgs e)
        {

            //解密状态0没有解密信息
            var param = await GetXsInfoAsync(0);
            // Statuses are queried in order 0, 1, 2, and the first non-null answer ends the tick,
            // so one tick costs up to three requests.
            if (param != null)
            {
                XSEntity.BidNameShow = $"{param.BidName}({param.Code})";
                XSEntity.Result = "00.00%";
                XSEntity.ShowResult = "00.00%";              
                return;
            }
            //解密状态0没有解密信息

            //解密状态为1，解密中
            var param1 = await GetXsInfoAsync(1);
            // Status 1 restarts the flicker timer if it was stopped and refreshes the candidate
            // list every second, unless StopTimer has stopped the polling meanwhile.
            if (param1 != null)
            {
                if (!t.Enabled && t2.Enabled)
                {
                    t.Start();
                }
                XSEntity.Params = param1.Value;
                XSEntity.IsProcessShow = true;
                XSEntity.IsResultShow = false;
                isStart = true;
                return;
            }
            //解密状态为1，解密中

            //解密状态为2，解密完成
            var param2 = await GetXsInfoAsync(2);
            if (param2 != null)
            {
                // Clearing isStart stops changeParam from overwriting ShowResult with random
                // candidates after the final value is set.
                isStart = false;
                if (t != null)
                {
                    t.Stop();
                }
                t2.Stop();
                XSEntity.IsProcessShow = false;
                XSEntity.IsResultShow = true;
                // The fraction is scaled to a four-digit integer string, e.g. 0.1234 becomes
                // "1234" and is shown as "12.34%".
                string rs = (param2.Result * 10000).ToString("0000");
                XSEntity.Result = rs.Substring(0, 2) + "." + rs.Substring(2, 2) + "%";
                XSEntity.ShowResult = rs.Substring(0, 2) + "." + rs.Substring(2, 2) + "%";
            }
            //解密状态为2，解密完成
        }
        /// <summary>
        /// 数值变化
        /// </summary>
        public async void changeParam(object source, ElapsedEventArgs e)
        {
            // isStart is true only between a status-1 and a status-2 response.
            if (isStart)
            {
                Random rad = new Random();
                int rnum = rad.Next(1000, 10000);
                var randNum = rnum.ToString();
                // Params holds the candidate values from the status-1 response, separated by ';'.
                var strl = XSEntity.Params.Split(';');
                // Ordering by a fresh random key and taking the first element picks one candidate
                // at random on each tick.
                randNum = strl.OrderBy(i => rad.NextDouble()).Take(1).FirstOrDefault();
                // Same scaling as the final result: a candidate "0.0567" becomes "0567", displayed
                // as "05.67%".
                randNum = (Convert.ToDouble(randNum) * 10000).ToString("0000");
                // Elapsed runs on a thread-pool thread, so the ShowResult write is posted to the
                // UI thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (randNum != "0")
                        XSEntity.ShowResult = randNum.Substring(0, 2) + "." + randNum.Substring(2, 2) + "%";
                    else
                        XSEntity.ShowResult = "00.00%";
                });
            }
        }
        /// <summary>
        /// 属性更改事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for this view model only; changes inside XSEntity are announced
        /// by XSClass itself.
        /// </summary>
        public void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

    }

    /// <summary> 开标解密展示数据类 </summary>
    public class XSClass:INotifyPropertyChanged
    {

        #region 属性更新

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called by every setter below, so each assignment notifies bound views, even when the
        /// value is unchanged.
        /// </summary>
        public void RaisedOnPropertyChanged(string _PropertyName) //这里注意设置为public。因为我怕外部设置属性的时候，报无法访问是受保护。
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(_PropertyName));

            }
        }
        #endregion

        #region FiledProperty

        private string _result;
        private string _params;       
        private string _showResult;
        private string _bidNameShow;
        private bool _isProcessShow;
        private bool _isResultShow;
        /// <summary>
        /// Set to true while decryption is running; checkParam flips it and IsResultShow when
        /// status 2 arrives.
        /// </summary>
        public  bool IsProcessShow
        {
            get
            {
                return _isProcessShow;
            }
            set
            {
                _isProcessShow = value;
                RaisedOnPropertyChanged("IsProcessShow");
            }
        }
        public bool IsResultShow
        {
            get
            {
                return _isResultShow;
            }
            set
            {
                _isResultShow = value;
                RaisedOnPropertyChanged("IsResultShow");
            }
        }
        public string BidNameShow
        {
            get
            {
                return _bidNameShow;
            }
            set
            {
                _bidNameShow = value;
                RaisedOnPropertyChanged("BidNameShow");
            }
        }
        public string Result
        {
            get
            {
                return _result;
            }
            set
            {
                _result = value;
                RaisedOnPropertyChanged("Result");
            }
        }
        public string Params
        {
            get
            {
                return _params;
            }
            set
            {
                _params = value;
                RaisedOnPropertyChanged("Params");
            }
        }
        public string ShowResult
        {
            get
            {
                return _showResult;
            }
            set
            {
                _showResult = value;
                RaisedOnPropertyChanged("ShowResult");
            }
        }
        #endregion

    }

}
