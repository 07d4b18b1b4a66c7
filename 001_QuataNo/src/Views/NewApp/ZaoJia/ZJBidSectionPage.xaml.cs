/*
 * Loads periods from the service, fills the combo box with their titles, then fetches the node's
 * record for the first period and binds the page to it. Choosing another title maps it back to its
 * period ID and fetches and binds again. A popup stays open during the first load. Tapping a list
 * item flips its IsVisible flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.XForms.ComboBox;
using QuataNo.Models.DataModel;
using QuataNo.Services;
using QuataNo.Services.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp.ZaoJia
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZJBidSectionPage : ContentPage
    {
        private readonly IToast _itoast = DependencyService.Get<IToast>();
        private readonly CertUserHttpService _cuhServ = new CertUserHttpService();
        ActivityNode _node;
        WlNode wlNode;
        /// <summary>
        /// Set only in OnAppearing; comboBox_SelectionChanged reads it to turn a title back into an
        /// ID.
        /// </summary>
        PeriodResult period;
        public ZJBidSectionPage(ActivityNode node)
        {
            InitializeComponent();
            _node = node;
        }

        /// <summary>
        /// Uses a fixed node Id of 7443.
        /// </summary>
        public ZJBidSectionPage()
        {
            InitializeComponent();
            //测试
            _node = new ActivityNode() { Id = 7443 };
        }


        protected override async void OnAppearing()
        {
            base.OnAppearing();
            {
                popupLayout.IsOpen = true;

                period = await _cuhServ.GetPeriodList();
                var resolutionList = new List<string>();
                // If the call fails or returns no periods, the combo box stays empty and the
                // BindingContext is not set, but the popup still closes.
                if (period.Result && period.data.Any())
                {
                    period.data.ForEach(x => { resolutionList.Add(x.Title); });
                    comboBox.ComboBoxSource = resolutionList;
                    // The watermark shows the first title because the record fetched next belongs
                    // to that first period.
                    comboBox.Watermark = resolutionList[0];
                    var a = await _cuhServ.GetWlList(period.data[0].ID, _node.Id.ToString());
                    wlNode = a.data;
                    this.BindingContext = wlNode;
                }
                popupLayout.IsOpen = false;
            }
        }

        private async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        /// <summary>
        /// Stores the result in wlNode only and does not set BindingContext.
        /// </summary>
        private async void GetWl(PeriodNode periodNode, string id)
        {
            var a = await _cuhServ.GetWlList(periodNode.ID, id);
            wlNode = a.data;
        }

        private async void comboBox_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            string selectValue = e.Value.ToString();
            // If several periods share a title, the ID of the first match is used.
            string selectID = period.data.Where(x => x.Title == selectValue).FirstOrDefault().ID;
            var a = await _cuhServ.GetWlList(selectID, _node.Id.ToString());
            wlNode = a.data;
            this.BindingContext = wlNode;
        }

        private void projListView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            var result = e.ItemData as Totallist;
            result.IsVisible = !result.IsVisible;
        }
    }
}
