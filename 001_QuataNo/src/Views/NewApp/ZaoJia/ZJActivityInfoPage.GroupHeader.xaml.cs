/*
 * Builds in code the data template for a list's group header rows. Each row is a horizontal line
 * holding an icon label, the group key and the group's item count. The row's background colour
 * comes from a converter that gets the whole group object. Resources used by the template are
 * looked up first on the page, then on the application.
 */
using QuataNo.Models;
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
        // Group header: icon, group name and number of items in the group.
        DataTemplate CreateGroupHeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                var headerLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
                // Path "." hands the group object itself to the converter, with projListView as
                // the converter parameter.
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
                // Key and Count are read from the group object; for a group keyed "A" holding 3
                // items, the two labels read "项目:A" and "-共3项".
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
                countLabel.SetBinding(Label.TextProperty, new Binding("Count", stringFormat: "-共{0}项"));
                headerLayout.Children.Add(countLabel);

                // The factory runs once per header row, so each row gets its own new labels.
                return new ViewCell { View = headerLayout };
            });
        }

        /// <summary>
        /// The page's resources win over the application's for the same key. A key found in neither
        /// gives null, and the casts at the call sites then yield null instead of throwing.
        /// </summary>
        object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out object value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
