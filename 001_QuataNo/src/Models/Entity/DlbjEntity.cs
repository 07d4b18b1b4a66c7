/*
 * Holds the bindable data for quoting prices over several rounds: a shared base with the bid
 * identity and round number, per-round settings, quoted line items, per-round history rows and a
 * bid summary. Each property of DlbjBaseEntity and its subclasses that has a backing field raises
 * PropertyChanged from its setter through OnPropertyChanged, which picks up the caller's property
 * name. Auto-properties and computed getters raise nothing themselves; only RoundStatusStr is
 * re-announced, by the RoundStatus and IsSubmited setters. DlbjEntity combines the round settings
 * with its items in MxList and builds its display text from RoundTime, RoundStatus, IsSubmited,
 * IsLast and Price_Unit each time it is read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using QuataNo.Models.BidOpenModel;
using QuataNo.Views;

namespace QuataNo.Models.Entity
{
    //任务信息和项目信息基础类
    public class DlbjBaseEntity : INotifyPropertyChanged
    {
        /// <summary>
        /// Every setter below assigns and then notifies without comparing values, so assigning the
        /// same value again still raises PropertyChanged.
        /// </summary>
        int bID;
        public int BID
        {
            get { return bID; }
            set
            {
                bID = value;
                OnPropertyChanged();
            }
        }

        int oldBID;
        public int OldBID
        {
            get { return oldBID; }
            set
            {
                oldBID = value;
                OnPropertyChanged();
            }
        }

        string bidName;
        public string BidName
        {
            get { return bidName; }
            set
            {
                bidName = value;
                OnPropertyChanged();
            }
        }

        string bidGuid;
        public string BidGuid
        {
            get { return bidGuid; }
            set
            {
                bidGuid = value;
                OnPropertyChanged();
            }
        }

        //报价轮次
        int roundTime;
        /// <summary>
        /// RoundTime feeds DlbjEntity's RoundStatus and RoundName getters, but its setter announces
        /// only RoundTime and not those derived values.
        /// </summary>
        public int RoundTime
        {
            get { return roundTime; }
            set
            {
                roundTime = value;
                OnPropertyChanged();
            }
        }
        
        /// <summary>
        /// CallerMemberName fills propertyName with the calling property's name, so setters call
        /// this with no argument. To announce a different property, pass its name explicitly, as
        /// DlbjEntity does for RoundStatusStr. The null-conditional invoke makes raising the event
        /// with no subscribers a no-op.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Round settings and state for one bid, without line items. DlbjEntity repeats these round
    /// fields and adds submission state, a total price and the item list.
    /// </summary>
    public class DlbjRoundInfoEntity : DlbjBaseEntity
    {

        string _operator;
        public string Operator
        {
            get { return _operator; }
            set
            {
                _operator = value;
                OnPropertyChanged();
            }
        }

        int roundStatus;
        public int RoundStatus
        {
            get { return roundStatus; }
            set
            {
                roundStatus = value;
                OnPropertyChanged();
            }
        }

        string actStartTime;
        public string ActStartTime
        {
            get { return actStartTime; }
            set
            {
                actStartTime = value;
                OnPropertyChanged();
            }
        }

        string finishTime;
        public string FinishTime
        {
            get { return finishTime; }
            set
            {
                finishTime = value;
                OnPropertyChanged();
            }
        }

        int roundTake;
        public int RoundTake
        {
            get { return roundTake; }
            set
            {
                roundTake = value;
                OnPropertyChanged();
            }
        }

          int _zbKindClassID;
        public int zbKindClassID
        {
            get { return _zbKindClassID; }
            set
            {
                _zbKindClassID = value;
                OnPropertyChanged();
            }
        }

        int clockTime;
        public int ClockTime
        {
            get { return clockTime; }
            set
            {
                clockTime = value;
                OnPropertyChanged();
            }
        }

        bool isLast;
        public bool IsLast
        {
            get { return isLast; }
            set
            {
                isLast = value;
                OnPropertyChanged();
            }
        }

        bool isTotalPrice;
        public bool IsTotalPrice
        {
            get { return isTotalPrice; }
            set
            {
                isTotalPrice = value;
                OnPropertyChanged();
            }
        }

        bool isCanSubmit;
        public bool IsCanSubmit
        {
            get { return isCanSubmit; }
            set
            {
                isCanSubmit = value;
                OnPropertyChanged();
            }
        }

        string price_Unit_Des;
        public string Price_Unit_Des
        {
            get { return price_Unit_Des; }
            set
            {
                price_Unit_Des = value;
                OnPropertyChanged();
            }
        }

        int price_Unit;
        public int Price_Unit
        {
            get { return price_Unit; }
            set
            {
                price_Unit = value;
                OnPropertyChanged();
            }
        }

        string message;
        public string Message
        {
            get { return message; }
            set {
                message = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// ProjName is a plain auto-property, so changing it after binding raises no notice.
        /// </summary>
        public string ProjName{get;set;}
    }

    /// <summary>
    /// One quoted line item of a bid round, identified by GoodsID and GoodsGuid alongside the
    /// inherited bid and round fields.
    /// </summary>
    public class DlbjMXEntity: DlbjBaseEntity
    {   
        string corpName;
        public string CorpName
        {
            get { return corpName; }
            set
            {
                corpName = value;
                OnPropertyChanged();
            }
        }

        int dogID;
        public int DogID
        {
            get { return dogID; }
            set
            {
                dogID = value;
                OnPropertyChanged();
            }
        }

        int goodsID;
        public int GoodsID
        {
            get { return goodsID; }
            set
            {
                goodsID = value;
                OnPropertyChanged();
            }
        }

        string goodsName;
        public string GoodsName
        {
            get { return goodsName; }
            set
            {
                goodsName = value;
                OnPropertyChanged();
            }
        }

        double price;
        public double Price
        {
            get { return price; }
            set
            {
                price = value;
                OnPropertyChanged();
            }
        }

        double number;
        public double Number
        {
            get { return number; }
            set
            {
                number = value;
                OnPropertyChanged();
            }
        }
        
        string spec;
        public string Spec
        {
            get { return spec; }
            set
            {
                spec = value;
                OnPropertyChanged();
            }
        }

        string goodsGuid;
        public string GoodsGuid
        {
            get { return goodsGuid; }
            set
            {
                goodsGuid = value;
                OnPropertyChanged();
            }
        }

        string unit;
        public string Unit
        {
            get { return unit; }
            set
            {
                unit = value;
                OnPropertyChanged();
            }
        }

        


    }

    //不同报价轮次的历史记录
    public class DlbjHistoryPriceEntity: DlbjBaseEntity
    {
        /// <summary>
        /// These auto-properties raise no change notice, unlike the inherited ones.
        /// </summary>
        public string UnCorpOrgCodeit{get;set;}
        public int Status{get;set;}

        /// <summary>
        /// Only Status 1 gives the submitted label; 0, 2 or any other value gives the other label.
        /// It is recomputed from Status on each read but never announced.
        /// </summary>
        public string StatusStr{
            get{
                if(Status == 1)
                {
                    return "已提交";
                }
                return "未提交";
            }
        }

        public string UpdateTime{get;set;}
        /// <summary>
        /// DateTime.Parse reads UpdateTime with the current culture, and ToString writes it back in
        /// that culture's default date-time format. Each read of this getter throws
        /// ArgumentNullException when UpdateTime is null and FormatException when the text cannot
        /// be parsed.
        /// </summary>
        public string HistoryTime{
            get{
                return DateTime.Parse(UpdateTime).ToString();
            }
        }
        
        public double m_Sum_ZJ{get; set;}
    }

    /// <summary>
    /// Plain bid summary with no change notification; setting a property after binding raises
    /// nothing.
    /// </summary>
    public class BidInfoModel
    {
        public int BidInfoId{get;set;}
        public int Code{get;set;}
        public string BidName{get;set;}
        public string BidGuid{get;set;}
        public int zbBidKindClassID{get;set;}
        public int ProjectInfoId{get;set;}
        public string ProjectGuid{get;set;}
        public string ProjectName{get;set;}
        public int ZbFlag{get;set;}
        public string DatePBStart{get;set;}
    }

    public class DlbjMXHistoryEntity
    {   
        int bID;
        int oldBID;
        string bidName;
        string bidGuid;
        int roundTime;
        string _corpName;
        int _dogID;
        int _goodsID;
        string _goodsName;
        double _price;
        double _number;
        string _spec;
        string _goodsGuid;
        string _unit;
    }

     /// <summary>
     /// Full state of one quoting round for the bound view: the round settings plus submission and
     /// running flags, the total price and the quoted items.
     /// </summary>
     public class DlbjEntity : DlbjBaseEntity
    {

        string _operator;
        public string Operator
        {
            get { return _operator; }
            set
            {
                _operator = value;
                OnPropertyChanged();
            }
        }

        int _roundStatus;
        public int RoundStatus
        {
            get { 
                // Reading this when RoundTime is 1 writes 3 into the backing field and returns 3,
                // so in the first round any value set earlier is lost on the next read. For
                // example, RoundTime 1 with RoundStatus set to 2 reads back 3, and RoundStatusStr
                // then shows the submitted or ended label instead of the running one. The getter
                // raises no notice for this overwrite.
                if(RoundTime == 1)
                {
                    _roundStatus = 3;
                }
                return _roundStatus; 
            }
            set
            {
                _roundStatus = value;
                OnPropertyChanged();
                // RoundStatusStr is computed from this value, so its name is raised too, which
                // makes bindings re-read it.
                OnPropertyChanged(nameof(RoundStatusStr));
            }
        }

        string _actStartTime;
        public string ActStartTime
        {
            get { return _actStartTime; }
            set
            {
                _actStartTime = value;
                OnPropertyChanged();
            }
        }

        string _finishTime;
        public string FinishTime
        {
            get { return _finishTime; }
            set
            {
                _finishTime = value;
                OnPropertyChanged();
            }
        }

        int _roundTake;
        public int RoundTake
        {
            get { return _roundTake; }
            set
            {
                _roundTake = value;
                OnPropertyChanged();
            }
        }

        int _zbKindClassID;
        public int zbKindClassID
        {
            get { return _zbKindClassID; }
            set
            {
                _zbKindClassID = value;
                OnPropertyChanged();
            }
        }

        int _clockTime;
        public int ClockTime
        {
            get { return _clockTime; }
            set
            {
                _clockTime = value;
                OnPropertyChanged();
            }
        }

        bool _isLast;
        public bool IsLast
        {
            get { return _isLast; }
            set
            {
                _isLast = value;
                OnPropertyChanged();
            }
        }

        bool _isTotalPrice;
        public bool IsTotalPrice
        {
            get { return _isTotalPrice; }
            set
            {
                _isTotalPrice = value;
                OnPropertyChanged();
            }
        }

        bool _isSubmited;
        public bool IsSubmited
        {
            get { return _isSubmited; }
            set
            {
                _isSubmited = value;
                OnPropertyChanged();
                // RoundStatusStr is re-announced because, for any status other than 0 or 2, its
                // result depends on IsSubmited.
                OnPropertyChanged(nameof(RoundStatusStr));
            }
        }

        bool _isRoundRunning;
        public bool IsRoundRunning
        {
            get { return _isRoundRunning; }
            set
            {
                _isRoundRunning = value;
                OnPropertyChanged();
            }
        }

        string _price_Unit_Des;
        public string Price_Unit_Des
        {
            get { return _price_Unit_Des; }
            set
            {
                _price_Unit_Des = value;
                OnPropertyChanged();
            }
        }

        int _price_Unit;
        public int Price_Unit
        {
            get { return _price_Unit; }
            set
            {
                _price_Unit = value;
                OnPropertyChanged();
            }
        }

        string _message;
        public string Message
        {
            get { return _message; }
            set {
                _message = value;
                OnPropertyChanged();
            }
        }

        string _totalPrice;
        /// <summary>
        /// TotalPrice is stored as text and is not computed from MxList.
        /// </summary>
        public string TotalPrice{
            get{ return _totalPrice;}
            set{ _totalPrice = value;
            OnPropertyChanged();}
        }

        List<DlbjMXEntity> dlbjMXNtts;
        /// <summary>
        /// Only assigning a new list raises a notice. Adding to or removing from the current list
        /// does not, because List&lt;T&gt; has no change events.
        /// </summary>
        public List<DlbjMXEntity> MxList{
            get{ return dlbjMXNtts;}
            set{ dlbjMXNtts = value;
            OnPropertyChanged();}
        }

        /// <summary>
        /// Like the one in DlbjRoundInfoEntity, this ProjName raises no change notice.
        /// </summary>
        public string ProjName{get;set;}

        /// <summary>
        /// Recomputed from Price_Unit on each read: 1 selects the rate label and any other value
        /// the total-price label. Price_Unit's setter raises only its own name.
        /// </summary>
        public string PriceType{
            get{
                if(Price_Unit == 1){
                    return "费率：";
                }
                return "总价格：";
            }
        }

        bool _isVisible;
        public bool IsVisible{
            get{
                return _isVisible;
            }
            set{
                _isVisible = value; OnPropertyChanged();
            }
        }

        /// <summary>
        /// IsLast takes precedence over the round number; otherwise RoundTime goes into the text,
        /// so RoundTime 3 gives 第3轮报价. The setters of IsLast and RoundTime raise only their own
        /// names.
        /// </summary>
        public string RoundName{
            get{
                if(IsLast){
                    return "最后一轮报价";
                }
                return $"第{RoundTime}轮报价";
            }
        }

        /// <summary>
        /// The checks run in order: RoundStatus 0, then 2, then IsSubmited. Any other status, such
        /// as 1 or 3, gets the submitted or the ended label depending on IsSubmited. RoundStatus is
        /// read through its getter, so round 1 never shows the not-started or running labels.
        /// </summary>
        public string RoundStatusStr{
            get{
                if(RoundStatus == 0){
                   return "(未开始)";
                }else if(RoundStatus == 2){
                    return "(正在报价)";
                }
                if(IsSubmited){
                    return "(已提交)";
                }
                return "(已结束)";
            }
        }
   }
}
