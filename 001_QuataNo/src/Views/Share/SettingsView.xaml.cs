/*
 * Hosts three Syncfusion combo boxes that serve as menus: each choice either pushes a page onto
 * the navigation stack or shows a toast. The four public fields are handed to every page
 * constructor, so the host must set them before the user picks an item. After each choice the box
 * text is reset to its menu title. When a dropdown closes, all three selections are cleared.
 */
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using QuataNo.Views.BidOpen;
using Syncfusion.XForms.ComboBox;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.Share
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsView : ContentView
    {
        /// <summary>
        /// These fields start as freshly constructed empty objects, and flag starts at 0. Pages
        /// pushed below receive whatever values are held at the moment of selection.
        /// </summary>
        public QuataNo.Models.HttpModel.BidOpenModel BidOpenNtt = new QuataNo.Models.HttpModel.BidOpenModel();
        public TradeInfoEntity TradeNtt = new TradeInfoEntity();
        public BidOpenAPIDTO BidOpenDto = new BidOpenAPIDTO();
        /// <summary>
        /// Passed unchanged to several page constructors. It is never read or changed inside this
        /// view.
        /// </summary>
        public int flag;

        public SettingsView()
        {
            InitializeComponent();

        }
        /// <summary>
        /// 评标交互下拉框
        /// </summary>
        private async void comboBoxPB_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            var comboboxS = sender as SfComboBox;
            // Overwriting Text keeps the box showing its menu title rather than the chosen item.
            comboboxS.Text = "评标交互";
            // The null-conditional means a null value, as when the close handler clears the
            // selection, matches no case and does nothing.
            switch (e.Value?.ToString())
            {
                case "多轮报价":
                    await Navigation.PushAsync(new BidSelectedPage(TradeNtt, flag) { Title = BidOpenDto.ProjectName });
                    break;
                case "答辩":
                    // The reply list is built with a literal 1 here, whereas the objection path in
                    // the other menu passes 0.
                    await Navigation.PushAsync(new ReplyBidListPage(BidOpenDto, BidOpenNtt, TradeNtt, 1) { Title = BidOpenDto.ProjectName });
                    break;
                case "磋商":
                    DependencyService.Get<IToast>().LongAlert("磋商功能即将上线");
                    break;
            }
        }

        /// <summary>
        /// 开标信息下拉框
        /// </summary>
        private async void comboBoxKB_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            var comboboxS = sender as SfComboBox;
            comboboxS.Text = "开标信息";
            switch (e.Value?.ToString())
            {
                case "项目详情":
                    await Navigation.PushAsync(new BidOpenProjectInfoPage(BidOpenDto, BidOpenNtt, TradeNtt, flag) { Title = BidOpenDto.ProjectName });
                    break;
                case "开标公告":
                    await Navigation.PushAsync(new GGInfoPage(BidOpenDto, BidOpenNtt, TradeNtt, flag) { Title = BidOpenDto.ProjectName });
                    break;
                case "质疑/异议":
                    {
                        // Only BCodeClass values 0 and 1 navigate; any other value leaves the user
                        // on the current page.
                        switch (TradeNtt.BCodeClass)
                        {
                            case 0:
                                await Navigation.PushAsync(new ReplyBidListPage(BidOpenDto, BidOpenNtt, TradeNtt, 0) { Title = BidOpenDto.ProjectName });
                                break;
                            case 1:
                                await Navigation.PushAsync(new BidOpenYY_CG(BidOpenDto, BidOpenNtt, TradeNtt, flag) { Title = BidOpenDto.ProjectName });
                                break;
                        }

                        break;
                    }
            }
        }
        /// <summary>
        /// 标后信息下拉框
        /// </summary>
        private void comboBoxBH_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            var comboboxS = sender as SfComboBox;
            // As with the other menus, the title is restored before the choice is handled.
            comboboxS.Text = "标后信息";
            switch (e.Value?.ToString())
            {
                case "中标公告":
                    DependencyService.Get<IToast>().LongAlert("中标公告功能即将上线");
                    break;
                case "预中标公示":
                    DependencyService.Get<IToast>().LongAlert("预中标公示功能即将上线");
                    break;
            }
        }
        /// <summary>
        /// 下拉框关闭时
        /// </summary>
        private void comboBox_DropDownClosed(object sender, System.EventArgs e)
        {
            // Clearing every selection lets the same item trigger SelectionChanged again the next
            // time it is picked.
            comboBoxKB.SelectedItem = null;
            comboBoxBH.SelectedItem = null;
            comboBoxPB.SelectedItem = null;
        }

    }
}
