/*
 * Drives a timed reply screen. The view model takes the remaining seconds and the reply items,
 * runs a countdown that rewrites CountDownTitle on each tick, and switches the text and
 * save-button state when time runs out or when IsFinished is set. The constructor either starts
 * the countdown through LoadAsync or, when no time is left, applies the expired state at once.
 * LoadAsync subscribes the tick and completion handlers, UnloadAsync removes them, and completion
 * calls UnloadAsync itself. ReplyEntity, PostReplyEntity and ReplyContentEntity are plain data
 * shapes for the reply items and for the content posted back.
 */
using QuataNo.Models.BidOpenModel;
using QuataNo.CommonUtils;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace QuataNo.Models.Entity
{
    public class EvaluationReplyViewModel : BaseViewModel
    {
        private int _RemainSec;
        /// <summary>
        /// RemainSec and ReplyList are set once in the constructor, so they raise no change notice.
        /// </summary>
        public int RemainSec { get { return _RemainSec; } set { _RemainSec = value; } }

        private bool _TextReadOnly = true;
        private bool _SaveButtonEnabled = true;
        private string _SaveButtonText = "保存(不提交)";

        private List<ReplyEntity> _ReplyList;
        public List<ReplyEntity> ReplyList { get { return _ReplyList; } set { _ReplyList = value; } }

        public bool TextReadOnly { get { return _TextReadOnly; } set { SetProperty(ref _TextReadOnly, value); } }
        public bool SaveButtonEnabled { get { return _SaveButtonEnabled; } set { SetProperty(ref _SaveButtonEnabled, value); } }
        public string SaveButtonText { get { return _SaveButtonText; } set { SetProperty(ref _SaveButtonText, value); } }

        private bool _IsFinished;
        private string _countDownTitle;
        public string CountDownTitle { get => _countDownTitle; set => SetProperty(ref _countDownTitle,value, "CountDownTitle"); }

        private CountDown _countDown;

        public bool IsFinished
        {
            get
            {
                return _IsFinished;
            }
            set
            {
                // Only true changes the controls: it makes the text read-only, disables save and
                // sets the submitted label. Setting false leaves the controls as they are and does
                // not undo that state. The IsFinished notice is raised by name after the dependent
                // properties have changed.
                _IsFinished = value;
                if (_IsFinished)
                {
                    TextReadOnly = true;
                    SaveButtonEnabled = false;
                    SaveButtonText = "答辩已提交";
                }
                OnPropertyChanged("IsFinished");
            }
        }

        public EvaluationReplyViewModel(int remainSec, List<ReplyEntity> replyList)
        {
            this.RemainSec = remainSec;
            this.ReplyList = replyList;
            // _countDown is assigned only in this branch. With a remainSec of 0 or less it stays
            // null, and LoadAsync or UnloadAsync would then throw NullReferenceException if
            // called.
            if (this.RemainSec > 0)
            {
                // The end time is fixed from the local clock at construction; for example,
                // remainSec 90 gives an EndDate 90 seconds after the constructor runs.
                var timeStamp = TimeSpan.FromSeconds(remainSec);
                _countDown = new CountDown { EndDate = (DateTime.Now.Add(timeStamp)) };
                LoadAsync();
            }
            else
            {
                CountDownTitle = "答辩时间到";
                TextReadOnly = false;
                SaveButtonEnabled = false;
                SaveButtonText = "答辩已截止";

            }
        }

        private Action<bool> countDownComplete;

        public override System.Threading.Tasks.Task LoadAsync()
        {
            // Each call adds the handlers again, so a second call without UnloadAsync in between
            // would run each handler twice per event.
            _countDown.Start(interval:1);
            _countDown.Ticked += OnCountdownTicked;
            _countDown.Completed += OnCountdownCompleted;
            return base.LoadAsync();
        }

        private void OnCountdownTicked()
        {
            var hour =  _countDown.RemainTime.Hours;
            var minute =  _countDown.RemainTime.Minutes; 
            var second =  _countDown.RemainTime.Seconds;
            // Each part is padded to two digits, so 1 hour 5 minutes 9 seconds gives 01:05:09;
            // values of 10 or more are written as they are.
            CountDownTitle = $"{(hour < 10 ? $"0{hour}" : hour.ToString())}:{(minute < 10 ? $"0{minute}" : minute.ToString())}:{(second < 10 ? $"0{second}" : second.ToString())}";
        }

        public override System.Threading.Tasks.Task UnloadAsync()
        {
            _countDown.Ticked -= OnCountdownTicked;
            _countDown.Completed -= OnCountdownCompleted;
            return base.UnloadAsync();
        }

        /// <summary>
        /// Applies the same expired state that the constructor sets when no time remains.
        /// </summary>
        private void OnCountdownCompleted()
        {
            CountDownTitle = "答辩时间到";
            TextReadOnly = false;
            SaveButtonEnabled = false;
            SaveButtonText = "答辩已截止";
            // UnloadAsync detaches both handlers from _countDown; the task it returns is not
            // awaited.
            UnloadAsync();
        }
    }

    public class ReplyEntity
    {

        public int? ID { get; set; }
        public int? SubID { get; set; }
        public string KeyGuid { get; set; }
        public string ReplySubject { get; set; }
        public string CreateTime { get; set; }
        public string SubjectType { get; set; }
        public string Remark { get; set; }
        public int? tbCorpID { get; set; }
        public string tbCorpName { get; set; }

        public string ReplyContent { get; set; }//既做文本显示，也做文本编辑的按钮，是传给服务器的内容字段。

        public int? TimeLimit { get; set; }

        public string ReplyStartTime { get; set; }

        public int? IsFinished { get; set; }

        public int? RowIndex { get; set; }

        public string SendTime { get; set; }

        public string StopTime { get; set; }

        public int RemainSec { get; set; }
    }

    public class PostReplyEntity
    {
        public List<ReplyContentEntity> ContentInfos { get; set; }
        public string KeyGuid { get; set; }

        public int IsFinal { get; set; }
        public string UserGuid { get; set; }
        public int? Bidid { get; set; }
        public string BidGuid { get; set; }
    }


    public class ReplyContentEntity
    {
        public string Content { get; set; }
        public string ItemKeyGuid { get; set; }
    }

}
