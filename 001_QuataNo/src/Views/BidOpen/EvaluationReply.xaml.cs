/*
 * Shows a page where a user answers the review questions for one bid and then saves them as a
 * draft or submits them. Each constructor fills the user and record keys in _model and the bid key
 * in _bidInfo from a different source. OnAppearing then loads the questions for that user and bid
 * and binds a view model to them. Save sends the answers with IsFinal 0. Post warns about blank
 * answers and sends them with IsFinal 1. A successful submit marks the view model finished, so
 * both buttons stop doing anything.
 */
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;

namespace QuataNo.Views.BidOpen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EvaluationReply : ContentPage
    {
        readonly BidOpenService _service = new BidOpenService();
        EvaluationReplyViewModel _viewmodel;
        /// <summary>
        /// Created up front so that constructors which set only some keys still have an object to
        /// fill; the first constructor replaces both instances.
        /// </summary>
        BidInfoModel _bidInfo = new BidInfoModel();
        BidOpenModel _model = new BidOpenModel();

        /// <summary>
        /// 评标列表-开标记录-评审答疑-答疑
        /// </summary>
        public EvaluationReply(BidOpenAPIDTO input, BidOpenModel bmodel, TradeInfoEntity item, int flag, BidInfoModel bidInfo)
        {
            InitializeComponent();
            _model = bmodel;
            _bidInfo = bidInfo;
            _bidInfo.ProjectName = input.ProjectName;
            // The page binds to the bid info first so the project name can show; OnAppearing
            // replaces this with the view model once questions load.
            BindingContext = _bidInfo;
        }

        /// <summary>
        /// 列表 
        /// </summary>
        public EvaluationReply(string bidguid, string userguid, string pguid)
        {
            InitializeComponent();
            _model.KeyGuid = pguid;
            _model.UserGuid = userguid;
            _bidInfo.BidGuid = bidguid;
        }

        public EvaluationReply(Messages messages)
        {
            InitializeComponent();
            _model.KeyGuid = messages.PGuid.ToString();
            _model.UserGuid = messages.UserGuid?.ToString();
            _bidInfo.BidGuid = messages.Bguid?.ToString();
            // The project name is the title text before the first colon, e.g. "Road:Reply" gives
            // "Road"; a title without a colon is used whole.
            _bidInfo.ProjectName = messages.MessageTitle.Split(':')[0];
            BindingContext = _bidInfo;
        }

        /// <summary>
        /// 招标答辩 评标答疑 跳转
        /// </summary>
        public EvaluationReply(string bidguid, BidOpenModel bidOpenNtt)
        {
            InitializeComponent();
            _model = bidOpenNtt;
            _bidInfo.BidGuid = bidguid;
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so returning to the page reloads the questions and
            // rebuilds the view model, discarding unsaved edits.
            var ret = await _service.GetReplyInfo(new { _model.UserGuid, _bidInfo.BidGuid });

            // Only status "100" counts as success; any other reply leaves the page unchanged with
            // no message.
            if (ret.status == "100")
            {
                var list = JsonConvert.DeserializeObject<List<ReplyEntity>>(ret.data.ToString());
                if (list != null && list.Count > 0)
                {
                    // The countdown seconds and the finished flag come from the first question
                    // only; a null IsFinished is read as 0, meaning not finished.
                    var sec = list[0].RemainSec;
                    _viewmodel = new EvaluationReplyViewModel(sec, list);
                    _viewmodel.IsFinished = list[0].IsFinished.GetValueOrDefault() != 0;

                    BindingContext = _viewmodel;
                }
            }
        }

        protected async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        protected async void SaveBtnClicked(object sender, EventArgs e)
        {
            // _viewmodel is null when no questions were loaded; there is nothing to save then.
            if (_viewmodel == null || _viewmodel.IsFinished) return;

            var param = GetParams();
            param.IsFinal = 0;

            var ret = await _service.SaveReply(param);
            if (ret.status == "100")
            {
                DependencyService.Get<IToast>().LongAlert("保存成功");
            }
            else
            {
                DependencyService.Get<IToast>().LongAlert(ret.message);
            }
        }

        protected async void PostBtnClicked(object sender, EventArgs e)
        {
            if (_viewmodel == null || _viewmodel.IsFinished) return;

            // A single null or empty answer is enough to trigger the confirmation prompt.
            bool isnull = false;
            foreach (var item in _viewmodel.ReplyList)
            {
                if (string.IsNullOrEmpty(item.ReplyContent))
                {
                    isnull = true;
                    break;
                }
            }

            if (isnull)
            {
                var isSubmit = await DisplayAlert("提示", "您有题目未进行作答，请确认是否提交", "确定", "取消");
                if (isSubmit)
                    SubmitReply();
                else
                    return;
            }
            else
            {
                SubmitReply();
            }
        }

        private async void SubmitReply()
        {
            var param = GetParams();
            param.IsFinal = 1;
            var ret = await _service.SaveReply(param);
            if (ret.status == "100")
            {
                DependencyService.Get<IToast>().LongAlert("提交成功");
                // Once this is set, both the save and post handlers return at their first check.
                _viewmodel.IsFinished = true;
            }
            else
            {
                DependencyService.Get<IToast>().LongAlert(ret.message);
            }
        }

        private PostReplyEntity GetParams()
        {
            var param = new PostReplyEntity();
            List<ReplyContentEntity> contentList = new List<ReplyContentEntity>();
            // Builds one content entry per question, linked to it by the question's KeyGuid.
            _viewmodel.ReplyList.ForEach(x => contentList.Add(new ReplyContentEntity() { ItemKeyGuid = x.KeyGuid, Content = x.ReplyContent }));

            param.ContentInfos = contentList;
            param.KeyGuid = _model.KeyGuid;
            param.UserGuid = _model.UserGuid;
            // The bid id is taken from the first question's SubID, so this needs at least one item
            // in ReplyList.
            param.Bidid = _viewmodel.ReplyList[0].SubID;
            return param;
        }
    }
}
