/*
 * Header cell templates for the page's data grid. The name, quantity and unit headers are plain
 * centred labels, while the price header combines coloured text with an icon glyph. Each template
 * property returns a new DataTemplate on every read. The price template looks up its resources
 * only when a header is created, trying the page first and then the application.
 */
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Renderers;
using QuataNo.Services;
using QuataNo.ViewModels;
using Rg.Plugins.Popup.Services;
using Syncfusion.SfDataGrid.XForms;
using System;
using System.Drawing;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;

namespace QuataNo.Views.BidOpen.DLBJ
{
    public partial class DLBJTestPage : ContentPage
    {
        public delegate void ReceiveEventHandler(object sender);

        private DataTemplate NameHeaderTemplate => new DataTemplate(() => CreateHeaderLabel("名称"));

        private DataTemplate QuantityHeaderTemplate => new DataTemplate(() => CreateHeaderLabel("数量"));

        private DataTemplate UnitHeaderTemplate => new DataTemplate(() => CreateHeaderLabel("单位"));

        /// <summary>
        /// Both spans use RGB 250,118,92. If the edit or IconFonts key is found nowhere, the cast
        /// yields null, leaving the glyph text empty and the font unset.
        /// </summary>
        private DataTemplate PriceHeaderTemplate => new DataTemplate(() =>
        {
            var headerColor = Color.FromRgb(250, 118, 92);
            var formattedText = new FormattedString();
            formattedText.Spans.Add(new Span { Text = "单价  ", TextColor = headerColor });
            formattedText.Spans.Add(new Span
            {
                Text = (string)FindPageResource("edit"),
                TextColor = headerColor,
                FontFamily = (string)FindPageResource("IconFonts")
            });
            return new Label
            {
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                CharacterSpacing = 10,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                FormattedText = formattedText
            };
        });

        private static Label CreateHeaderLabel(string text)
        {
            return new Label
            {
                Text = text,
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
        }

        /// <summary>
        /// A key in the page's resources wins over the same key at application level; returns null
        /// when neither holds it or when Application.Current is null.
        /// </summary>
        private object FindPageResource(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return value;
            }
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }
            return null;
        }
    }
}
