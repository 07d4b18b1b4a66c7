/*
 * Shows the chat record of a bid opening: the page binds to the trade item, while its list view
 * binds to a view model built from that item and the list itself. A behavior on the list picks
 * message templates, and the back button pops the page.
 */
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.ViewModels;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.BidOpen
{
    /// <summary>
    /// 开标交流聊天记录
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BidOpenChat : ContentPage
    {
        int _flag;
        BidOpenAPIDTO _input = new BidOpenAPIDTO();
        BidOpenModel _bmodel = new BidOpenModel();
        TradeInfoEntity _item = new TradeInfoEntity();
        public BidOpenChat(BidOpenAPIDTO input, BidOpenModel bmodel, TradeInfoEntity item, int flag)
        {

            _flag = flag;
            _input = input;
            _bmodel = bmodel;
            _item = item;
            // Must run before listView is used, since that XAML-named field is assigned during
            // this call.
            InitializeComponent();
            this.BindingContext = item;
            var viewModel = new BidOpenChatViewModel(_item, listView);
            // Replaces the trade item the list would otherwise inherit from the page, so list
            // bindings resolve against the view model.
            listView.BindingContext = viewModel;
            //绑定MessageInfo选择器的行为
            listView.Behaviors.Add(new HelpClass.DataTemplateSelectorBehavior());
        }

        /// <summary>
        /// 返回事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void OnBackButtonClicked(Object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }
    }
}
