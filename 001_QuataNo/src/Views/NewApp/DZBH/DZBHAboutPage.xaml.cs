/*
 * Shows a page whose title and body text come from the constructor and are bound through an
 * anonymous object, with a back button that pops the page off the navigation stack.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp.DZBH
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DZBHAboutPage : ContentPage
    {
        public DZBHAboutPage(string title, string text = "")
        {
            InitializeComponent();
            // An empty text argument, including the default, falls back to the built-in numbered
            // notes; null is not equal to "", so it binds a null Text instead.
            BindingContext = new { Title = title, Text = text == "" ? "1、电子保函申请的条件，投标人必须在公共资源网注册并公示主体信息。 \r\n\r\n2、电子保函编码是申请电子保函的重要信息，系统随机生成电子保函编码，一个标段（包）对应一个电子保函编码，同时投多个标段（包），应分别申请。 \r\n\r\n3、获取电子保函编码后，请选择保函机构，系统会自动进入到到您选择的保函机构网址，您需要在保函机构网站上完成电子保函的申请。\r\n\r\n4、首次申请电子保函的用户请尽量在保证金缴纳截止日期前两到三个工作日完成申请前的手续。 \r\n\r\n5、在第三方保函机构网站办理申请电子保函手续时，请您仔细核对电子保函编码，请您务必在开标时间前完成电子保函出函手续。 \r\n\r\n6、同一标段（包）同一投标人只需申请一个电子保函编码，请勿重复申请。\r\n\r\n7、电子保函有有效期，请确保电子保函的有效期能覆盖项目的投标有效期。如项目延期，已申请电子保函的企业，请登录对应电子保函平台查看保函有效期，如申请的电子保函在开标日期前已过期的，请联系出函机构重新出函。\r\n\r\n8、电子保函申请成功后，请在第三方保函机构网站下载电子保函附件。" : text };
        }

        async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }
    }
}
