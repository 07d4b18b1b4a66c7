using QuataNo.Helpers;
using QuataNo.Models;
using QuataNo.Views.NewApp.ZaoJia.child;
using QuataNo.Views.NewApp.ZaoJia.childs;
using QuataNo.WebSvc;
using Newtonsoft.Json;
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin;
using Xamarin.Forms.Xaml;


namespace QuataNo.Views.NewApp.ZaoJia
{
    public partial class ZJActivityInfoPage : ContentPage
    {
        ZJActivity SelectZJActivity;
        string ACTIVITY_ID;
        public ZJActivityInfoPage(ZJActivity CurZJActivity)
        {
            InitializeComponent();


            if (CurZJActivity == null)
            {
                // A null activity falls back to the list page's shared static ACTIVITY_ID, so that
                // value must already be set before this page is built without an argument.
                ACTIVITY_ID = ZJActivityListPage.ACTIVITY_ID;

            }
            else
            {
                ACTIVITY_ID = CurZJActivity.ACTIVITY_ID;
            }

            // Deferred LINQ query: the filter runs again each time the list enumerates it, so it
            // reflects ActivitiesInfoList at that moment, not at construction.
            var source = from names in ZJDataLib.ActivitiesInfoList
                         where names.ACTIVITY_ID == ACTIVITY_ID
                         select names;
            projListView.ItemsSource = source;
        }

        // Group header: icon, group name and number of items in the group.
        DataTemplate CreateGroupHeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                var headerLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
                // The binding path "." passes the whole group to the converter, with the list view
                // as its parameter, to pick the background color.
                headerLayout.SetBinding(VisualElement.BackgroundColorProperty,
                    new Binding(".", converter: (IValueConverter)FindStaticResource("IndexToColorConverter"), converterParameter: projListView));

                var iconLabel = new Label
                {
                    Text = (string)FindStaticResource("detail"),
                    Style = (Style)FindStaticResource("IconLabelStyle"),
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.Start,
                    Margin = new Thickness(0)
                };
                headerLayout.Children.Add(iconLabel);

                var keyLabel = new Label
                {
                    FontSize = 16,
                    TextColor = Color.Black,
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Start,
                    Margin = new Thickness(20, 0, 0, 0)
                };
                // Key is the group's key; the format gives e.g. "项目:A" for key "A".
                keyLabel.SetBinding(Label.TextProperty, new Binding("Key", stringFormat: "项目:{0}"));
                headerLayout.Children.Add(keyLabel);

                var countLabel = new Label
                {
                    FontSize = 16,
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Start,
                    TextColor = Color.Black
                };
                // Count is the number of items in the group; 3 items shows "-共3项".
                countLabel.SetBinding(Label.TextProperty, new Binding("Count", stringFormat: "-共{0}项"));
                headerLayout.Children.Add(countLabel);

                return new ViewCell { View = headerLayout };
            });
        }

        /// <summary>
        /// Page resources win over application resources; returns null when neither has the key, so
        /// callers' casts then yield null.
        /// </summary>
        object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out object value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        // Event handler to be triggered when an item is tapped.
        async void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e == null)
                return;

            ZJProjectInfo projInfo;

            // A direct cast throws InvalidCastException if a tapped item is not a ZJProjectInfo.
            projInfo = (ZJProjectInfo)e.Item;

            if (projInfo == null)
                return;

            // Set before navigating so the waiting marker shows while the detail page is built and
            // pushed.
            projInfo.ShowWaiting = true;

            await Navigation.PushAsync(new ZJProjectMoreInfoPage(projInfo));
        }
    }
}
