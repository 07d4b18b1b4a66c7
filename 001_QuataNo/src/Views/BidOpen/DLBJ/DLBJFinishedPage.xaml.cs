/*
 * Shows the result of a quotation round from a DLBJViewModel and project name given at
 * construction, filling its labels when the page appears and popping back when finished.
 */
using QuataNo.Models.Entity;
using QuataNo.ViewModels;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.BidOpen.DLBJ
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DLBJFinishedPage : ContentPage
    {
        private DLBJViewModel _dlbjVM;
        private bool _isSubmit;
        private string _projName;
        public DLBJFinishedPage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// OnAppearing reads the view model without a null check, so the page must be built with
        /// this constructor.
        /// </summary>
        public DLBJFinishedPage(DLBJViewModel dlbjVM, string projName, bool isSubmit = false) : this()
        {
            _dlbjVM = dlbjVM;
            _isSubmit = isSubmit;
            _projName = projName;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            detailGrid.IsVisible = _isSubmit;
            confirmLabel.Text = _isSubmit ? "提交报价成功" : "多轮报价结束";
            // Adds a currency sign only when PriceType contains "总价".
            iconSpan.Text = _dlbjVM.PriceType.Contains("总价") ? "￥ " : "";
            priceSpan.Text = _isSubmit ? _dlbjVM.TotalPrice : "报价未提交！";

            fTypeLabel.Text = _dlbjVM.PriceType;
            fProjLabel.Text = _projName;
            fPriceLabel.Text = _dlbjVM.TotalPrice;
            // Takes the bid name from the first detail entry; an empty list leaves the label null.
            fbLabel.Text = _dlbjVM.DlbjMXNtts.FirstOrDefault()?.BidName;
        }

        async void OnFinishClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }
    }
}
