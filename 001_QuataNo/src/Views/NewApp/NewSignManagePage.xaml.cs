/*
 * A page that binds its content to a new SealViewModel, pops back or pushes the add-sign page on
 * button taps, and recolors tab header labels whenever the selected tab changes.
 */
using System;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.TabView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewSignManagePage : ContentPage
    {
        public NewSignManagePage()
        {
            InitializeComponent();
            // Each page instance creates its own view model, so state is not shared between
            // visits.
            this.BindingContext = new SealViewModel();
        }

        protected async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        protected async void OnAddButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new NewAddSignPage());
        }

        /// <summary>
        /// 更改tab颜色
        /// </summary>
        private void SfTabView_SelectionChanged(object sender, Syncfusion.XForms.TabView.SelectionChangedEventArgs e)
        {
            SfTabView tab = sender as SfTabView;
            // The newly selected tab supplies the highlight color used for every matching label.
            SfTabItem selectedItem = tab.Items[e.Index];
            int tabIndex = 0;
            foreach (SfTabItem item in tab.Items)
            {
                // Every tab header must be a Grid; any other header makes the as-cast null and
                // reading Children throws.
                foreach (View view in (item.HeaderContent as Grid).Children)
                {

                    if (view is Syncfusion.XForms.Border.SfBorder)
                    {
                        Label label = (view as Syncfusion.XForms.Border.SfBorder).Content as Label;
                        if (label != null)
                        {
                            // With three tabs and e.Index 1, labels in the second header take
                            // SelectionColor while the first and third turn black.
                            label.TextColor = tabIndex.Equals(e.Index) ? selectedItem.SelectionColor : Color.FromHex("#000000");
                        }
                    }
                }
                // The counter advances in Items order so it stays aligned with e.Index.
                tabIndex += 1;
            }
        }

        private void SfListView_SelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {

        }
    }
}
