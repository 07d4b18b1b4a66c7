/*
 * Builds two popup content templates for this page: a spinning load indicator and a scrollable
 * column of six numbered instruction labels in Chinese. Each method returns a DataTemplate whose
 * factory runs each time the template is inflated, so every use gets new views. The indicator
 * shares the page's popupLayout through its binding context.
 */
using QuataNo.Models;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.BidOpen
{
    public partial class BidOpenYY_CG : ContentPage
    {
        private DataTemplate LoadIndicatorTemplate()
        {
            // The factory creates a new ActivityIndicator on each call, so views are not shared
            // between popups.
            return new DataTemplate(() =>
            {
                var indicatorView = new ActivityIndicator
                {
                    WidthRequest = 40,
                    HeightRequest = 40,
                    VerticalOptions = LayoutOptions.Center,
                    Color = Color.FromHex("#567CD7")
                };

                // A name scope rooted at the indicator lets code look it up by the name
                // "indicatorView" within the template.
                var nameScope = new NameScope();
                NameScope.SetNameScope(indicatorView, nameScope);
                ((INameScope)nameScope).RegisterName("indicatorView", indicatorView);
                // StyleId is filled in only when nothing has set it yet.
                if (indicatorView.StyleId == null)
                {
                    indicatorView.StyleId = "indicatorView";
                }

                // Bindings on the indicator resolve against popupLayout.
                indicatorView.BindingContext = popupLayout;
                // IsRunning is set here, so the indicator spins as soon as it is shown.
                indicatorView.IsRunning = true;
                indicatorView.IsVisible = true;

                return indicatorView;
            });
        }

        private DataTemplate LoadDataTemplate()
        {
            return new DataTemplate(() =>
            {
                StackLayout sl = new StackLayout();

                // The StackLayout sits inside a ScrollView so text taller than the popup can still
                // be scrolled.
                ScrollView scrollView = new ScrollView()
                {
                    Content = sl
                };

                sl.Orientation = StackOrientation.Vertical;
                sl.Margin = new Thickness(10);
                var lbl0 = new Label
                {
                    Text = "质疑函制作说明："
                };
                sl.Children.Add(lbl0);
                var lbl1 = new Label
                {
                    Text = "1.供应商提出质疑时，应提交质疑函和必要的证明材料。 "
                };
                sl.Children.Add(lbl1);

                var lbl2 = new Label
                {
                    Text = "2.质疑供应商若委托代理人进行质疑的，质疑函应按要求列明'授权代表'的有关内容，并在附件中提交由质疑供应商签署的授权委托书。授权委托书应载明代理人的姓名或者名称、代理事项、具体权限、期限和相关事项。        "
                };
                sl.Children.Add(lbl2);

                var lbl3 = new Label
                {
                    Text = "3.质疑供应商若对项目的某一分包进行质疑，质疑函中应列明具体分包号。        "
                };
                sl.Children.Add(lbl3);

                var lbl4 = new Label
                {
                    Text = "4.质疑函的质疑事项应具体、明确，并有必要的事实依据和法律依据。"
                };
                sl.Children.Add(lbl4);

                var lbl5 = new Label
                {
                    Text = "5.质疑函的质疑请求应与质疑事项相关。"
                };
                sl.Children.Add(lbl5);

                var lbl6 = new Label
                {
                    Text = "6.质疑供应商为自然人的，质疑函应由本人签字；质疑供应商为法人或者其他组织的，质疑函应由法定代表人、主要负责人，或者其授权代表签字或者盖章，并加盖公章。"
                };
                sl.Children.Add(lbl6);

                // The ScrollView, not the StackLayout, is the template's root view.
                return scrollView;
            });
        }
        
    }
}
