/*
 * Collects an address, postal code, contact name, phone and one picked file, and submits them
 * through the bid-open service. The query model is seeded in the constructor from the passed trade
 * item and the app's company details. The tap handler stores a picked file, and the add handler
 * fills in the entry fields and sends the request. It then reports the result in a toast and
 * leaves the page.
 */
using System;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using Newtonsoft.Json;
using Plugin.Media.Abstractions;
using Plugin.FilePicker;
using Plugin.FilePicker.Abstractions;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuataNo.Models.BidOpenModel;

namespace QuataNo.Views.BidOpen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BidOpenYY_CG : ContentPage
    {
        private BidOpenAPIDTO _input = new BidOpenAPIDTO();
        private BidOpenModel _bmodel = new BidOpenModel();
        private TradeInfoEntity _item = new TradeInfoEntity();
        private BidOpenService _service = new BidOpenService();
        int _flag = 0;
        BidOpenQueryModel _queryModel;
        FileData PickedFile;
        public BidOpenYY_CG(BidOpenAPIDTO input,BidOpenModel bmodel,TradeInfoEntity item,int flag)
        {
            _flag = flag;
            _input = input;
            _bmodel = bmodel;
            _item = item;
            // Identity fields are set once here; the entry texts and the file are copied in only
            // when the add button is clicked, so repeated submits overwrite them on the same
            // model.
            _queryModel = new BidOpenQueryModel()
            {
                Keyguid = _item.KeyGuid,
                CorpName = App.Instance.AppCorpNtt.CorpName,
                OrganizationCode = App.Instance.AppCorpNtt.SocialCreditCode,
                DogId = Convert.ToInt32(_item.loginEntity.DogId),
                empDogID = -1
            };
            InitializeComponent();
            ControlTemplate = new ControlTemplate(CreatePageTemplate);
            BindingContext = item;
        }

        protected async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        protected async void OnYYAddClicked(object sender, EventArgs e)
        {
            _queryModel.Address = AddressEntry.Text;
            _queryModel.ZipCode = MailEntry.Text;
            _queryModel.LinkMan = ContactUserEntry.Text;
            _queryModel.Tel = ContactUserPhoneEntry.Text;

            // PickedFile is set only by the tap handler, so a file must be chosen first; otherwise
            // a toast asks for the attachment and nothing is sent.
            if (PickedFile == null)
            {
                DependencyService.Get<IToast>(DependencyFetchTarget.GlobalInstance).LongAlert("请添加质疑函附件");
                return;
            }
            _queryModel.FileName = PickedFile.FileName;
            _queryModel.FileBody = PickedFile.DataArray;
            // The popup stays open while the service call is awaited.
            popupLayout.IsOpen = true;

            var res = await _service.setKBGCQuery(_queryModel);
            // Only status "100" counts as success; any other status shows the service's message
            // instead.
            if (res.status != "100")
            {
                DependencyService.Get<IToast>(DependencyFetchTarget.GlobalInstance).LongAlert(res.message);
            }
            //添加成功
            else
            {
                DependencyService.Get<IToast>(DependencyFetchTarget.GlobalInstance).LongAlert("添加成功");
            }
            // The page is popped whether the call succeeded or not, and the popup is closed after
            // navigation.
            await Navigation.PopAsync();
            popupLayout.IsOpen = false;
            

        }
        protected async void OnTapGestureRecognizerTapped(object sender, EventArgs args)
        {
            FileData fileData = await CrossFilePicker.Current.PickFile();
            // A cancelled pick returns null, which keeps any earlier file and its path label
            // unchanged.
            if (fileData != null)
            {
                FileText.Text = "选取文件路径 :" + fileData.FilePath;
                PickedFile = fileData;
            }

        }

        private void SfButtonHelp_Clicked(object sender, EventArgs e)
        {
            helpPopupLayout.IsOpen = true;
        }
    }
}
