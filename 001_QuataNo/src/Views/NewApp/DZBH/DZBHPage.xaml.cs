/*
 * Code-behind for a Xamarin.Forms page that lists trade information, filtered by three Syncfusion
 * combo boxes for category, time span and area. Every selection follows the same steps: open the
 * popup layout, set any filter values on the view model, reset its page counter to 1, give it the
 * popup and call InitTradeInfoList. The popup opens in the constructor and closes when the page
 * appears.
 */
using QuataNo.ViewModels.DZBH;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.XForms.ComboBox;
using Syncfusion.XForms.PopupLayout;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp.DZBH
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DZBHPage : ContentPage
    {
        public DZBHPage()
        {
            InitializeComponent();
            popupLayout.IsOpen = true;
            dzpbViewModel.parentPop = popupLayout;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Closes the popup opened in the constructor.
            popupLayout.IsOpen = false;
            #region 填充combox值
            var Source = new List<string>() {
                "全部类别", "政府采购", "建设工程"
            };
            comboBox.ComboBoxSource = Source;

            var SourceDay = new List<string>()
            {
                "近1个月"
            };
            comboBoxDay.ComboBoxSource = SourceDay;

            var SourceArea = new List<string>()
            {
                "全部地区", "青岛"
            };
            comboBoxArea.ComboBoxSource = SourceArea;

            #endregion
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        /// <summary>
        /// The button is disabled before awaiting PopAsync, so a second tap during the pop cannot
        /// start another navigation.
        /// </summary>
        async void OnBackButtonClicked(object sender, EventArgs e)
        {
            (sender as Syncfusion.XForms.Buttons.SfButton).IsEnabled = false;
            await Navigation.PopAsync();
        }

        private void comboBox_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            popupLayout.IsOpen = true;
            var value = e.Value.ToString();
            int bCode = -1;
            // Maps the label to a category code: "政府采购" gives 1, "建设工程" gives 0, and any other
            // label gives -1.
            switch (value)
            {
                case "政府采购": bCode = 1; break;
                case "建设工程": bCode = 0; break;
                default: bCode = -1; break;
            }
            dzpbViewModel.bCodeclass = bCode;
            // Restarts at page 1 so the reload begins at the first page of the new filter.
            dzpbViewModel._currentPage = 1;
            dzpbViewModel.parentPop = popupLayout;
            dzpbViewModel.InitTradeInfoList();
        }

        private void comboBoxDay_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            popupLayout.IsOpen = true;
            var value = e.Value.ToString();
            var nowStart = DateTime.Now;
            var nowEnd = DateTime.Now;
            // Start stays at the current moment. The end is one month ahead, and the long-date
            // round trip drops the time of day to midnight, so subtracting one second gives
            // 23:59:59 of the previous day.
            if (value == "近1个月")
            {
                DateTime now = DateTime.Now;
                now = now.AddMonths(1);
                now = Convert.ToDateTime(now.ToString("D"));
                nowEnd =now.AddSeconds(-1);
            }
            dzpbViewModel.StartTime = nowStart;
            dzpbViewModel.EndTime = nowEnd;
            dzpbViewModel._currentPage = 1;
            dzpbViewModel.parentPop = popupLayout;
            dzpbViewModel.InitTradeInfoList();
        }

        private void comboBoxArea_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            popupLayout.IsOpen = true;
            // Reloads from page 1 with the category and time values already on the view model.
            dzpbViewModel._currentPage = 1;
            dzpbViewModel.parentPop = popupLayout;
            dzpbViewModel.InitTradeInfoList();
        }
    }
}
