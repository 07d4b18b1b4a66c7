/*
 * Shows a trade-information list that the user filters with three combo boxes: category, date
 * range and participation. Each selection handler opens popupLayout, writes its filter into
 * tradeViewModel, resets the page to 1, hands over the popup and calls InitTradeInfoList to
 * reload. The constructor opens the popup and gives it to the view model before any filter is
 * chosen. OnAppearing closes it and fills the three combo boxes with their fixed option lists.
 */
using System;
using System.Collections.Generic;

using QuataNo.Models;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuataNo.ViewModels;
using Xamarin.Essentials;
using Rg.Plugins.Popup.Services;
using System.Net.Http.Headers;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Newtonsoft.Json;

namespace QuataNo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewTradeInfoPage : ContentPage
    {
        public NewTradeInfoPage()
        {
            InitializeComponent();
            // Opened before the view model gets the popup reference, so the overlay is visible
            // from the first moment the page is built.
            popupLayout.IsOpen = true;
            tradeViewModel.parentPop = popupLayout;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The option lists are reassigned on every appearance, not only on first load.
            popupLayout.IsOpen = false;
            comboBox.ComboBoxSource = new List<string>() { "全部类别", "政府采购", "建设工程" };
            comboBoxDay.ComboBoxSource = new List<string>() { "全部日期", "今天", "近七天", "近1个月", "近3个月"};
            comboBoxMine.ComboBoxSource = new List<string>() { "我参与的", "全部项目" };
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }
        private async void OnBackButtonClicked(object sender, EventArgs e)
        {
            (sender as Syncfusion.XForms.Buttons.SfButton).IsEnabled = false;
            await Navigation.PopAsync();//返回上一页
        }
        public delegate void NavigateEventHandler(object sender);
        public static bool isAuchOk;
        private void comboBox_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            popupLayout.IsOpen = true;
            // -1 means every category; a value that matches no case also keeps -1. "政府采购" maps to
            // 1 and "建设工程" maps to 0.
            int bCodeclass = -1;
            switch (e.Value.ToString())
            {
                case "政府采购":
                    bCodeclass = 1;
                    break;
                case "建设工程":
                    bCodeclass = 0;
                    break;
                case "全部类别":
                    bCodeclass = -1;
                    break;
            }
            tradeViewModel.bCodeclass = bCodeclass;
            // The page counter is reset before reloading, so the new filter is queried from page
            // 1.
            tradeViewModel._currentPage = 1;
            tradeViewModel.parentPop = popupLayout;
            tradeViewModel.InitTradeInfoList();
        }
        private void comboBoxDay_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            popupLayout.IsOpen = true;
            // A value that matches no case leaves both bounds equal to the current moment.
            DateTime s_time = DateTime.Now;
            DateTime e_time = DateTime.Now;
            switch (e.Value.ToString())
            {
                case "全部日期":
                    // Formatting with "D" and parsing back drops the time of day, giving midnight.
                    // AddSeconds(-1) then moves to 23:59:59 of the day before. For example, at
                    // 15:00 on day D, "今天" yields D 00:00:00 to D 23:59:59.
                    s_time = Convert.ToDateTime(DateTime.Now.AddYears(-20).ToString("D")).AddSeconds(-1);
                    e_time = Convert.ToDateTime(DateTime.Now.AddMonths(1).ToString("D")).AddSeconds(-1);
                    break;
                case "今天":
                    s_time = DateTime.Now.Date;
                    e_time = Convert.ToDateTime(DateTime.Now.AddDays(1).ToString("D")).AddSeconds(-1);
                    break;
                case "近七天":
                    // The "yyyy-MM-dd" round trip likewise strips the time, so the range starts at
                    // midnight seven days back.
                    s_time= Convert.ToDateTime(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"));
                    e_time = Convert.ToDateTime(DateTime.Now.AddDays(1).ToString("D")).AddSeconds(-1);
                    break;
                case "近1个月":
                    s_time = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd"));
                    // Ends one second before the next midnight, so items from today fall inside
                    // the last-month and last-three-months ranges.
                    e_time = Convert.ToDateTime(DateTime.Now.AddDays(1).ToString("D")).AddSeconds(-1);
                    break;
                case "近3个月":
                    s_time = Convert.ToDateTime(DateTime.Now.AddMonths(-3).ToString("yyyy-MM-dd"));
                    e_time = Convert.ToDateTime(DateTime.Now.AddDays(1).ToString("D")).AddSeconds(-1);
                    break;
            }
            tradeViewModel.StartTime = s_time;
            tradeViewModel.EndTime = e_time;
            tradeViewModel._currentPage = 1;
            tradeViewModel.parentPop = popupLayout;
            tradeViewModel.InitTradeInfoList();
        }

        private void comboBoxMine_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            // As written, "我参与的" sets _isAll to 1 and "全部项目" sets it to 0. An unmatched value
            // keeps 0.
            int isAll = 0;
            switch (e.Value.ToString())
            {
                case "我参与的":
                    isAll = 1;
                    break;
                case "全部项目":
                    isAll = 0;
                    break;
            }
            popupLayout.IsOpen = true;
            tradeViewModel._currentPage = 1;
            tradeViewModel._isAll = isAll;
            tradeViewModel.parentPop = popupLayout;
            tradeViewModel.InitTradeInfoList();
        }
    }
}
