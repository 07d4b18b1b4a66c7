/*
 * Full-screen page that shows one media item under a custom title bar with a back button. One
 * constructor shows an item's remark and loads its Href in a WebView. The other shows a pending
 * file as an image with a delete button. Both go through the private constructor, which hides the
 * navigation, Shell nav and tab bars and creates the shared body stack that each public
 * constructor then fills.
 */
using System;
using QuataNo.Models.DataModel;
using QuataNo.Renderers;
using Xamarin.Forms;

namespace QuataNo.Views.NewApp.ZaoJia
{
    /// <summary>
    /// 查看单个影像：清单中的视频，或待上传的文件（可删除）。
    /// </summary>
    public class MediaShowPage : ContentPage
    {
        private readonly StackLayout _body = new StackLayout { Padding = new Thickness(15), VerticalOptions = LayoutOptions.FillAndExpand };

        private MediaShowPage(string title)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            Shell.SetNavBarIsVisible(this, false);
            Shell.SetTabBarIsVisible(this, false);
            BackgroundColor = Color.FromHex("#F6F9FD");
            var backBtn = new Button { Text = (string)Application.Current.Resources["left"], BackgroundColor = Color.Transparent, TextColor = Color.Black };
            backBtn.Clicked += async (s, e) => await Navigation.PopAsync();
            Content = new StackLayout
            {
                Spacing = 0,
                Children = { new TitleView { Title = title, TextColor = Color.Black, LeadingView = backBtn }, _body }
            };
        }

        /// <summary>
        /// 播放清单中的视频。
        /// </summary>
        public MediaShowPage(QDItem item) : this(item.FileName)
        {
            _body.Children.Add(new Label { Text = item.Remark, TextColor = Color.FromHex("#616161") });
            _body.Children.Add(new WebView { Source = item.Href, VerticalOptions = LayoutOptions.FillAndExpand });
        }

        /// <summary>
        /// 预览待上传的文件，“删除”从上传列表中移除。
        /// </summary>
        public MediaShowPage(MediaNode node, Action<MediaNode> delete) : this(node.FileName)
        {
            // Non-video nodes with a local path show that file. Videos, and nodes without a path,
            // fall back to ImgSource, so a video is shown as its ImgSource image.
            var source = !node.IsVideo && !string.IsNullOrEmpty(node.FilePath) ? node.FilePath : node.ImgSource;
            _body.Children.Add(new Image { Source = source, Aspect = Aspect.AspectFit, VerticalOptions = LayoutOptions.FillAndExpand });
            var deleteBtn = new Button { Text = "删除", TextColor = Color.FromHex("#DA0303"), BackgroundColor = Color.White };
            deleteBtn.Clicked += async (s, e) =>
            {
                // The callback runs before the pop, so the caller's list is already updated when
                // the previous page shows again.
                delete(node);
                await Navigation.PopAsync();
            };
            _body.Children.Add(deleteBtn);
        }
    }
}
