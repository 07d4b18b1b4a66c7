/*
 * Shows a list of seal images fetched for one user. Each constructor stores its arguments and
 * calls InitData, which picks a branch from the sign name and calls QrspService.GetUserSign. It
 * deserializes the returned JSON into CA_SignSealImgDTO items and turns each base64 image into a
 * SignModel in _vmNttList. OnAppearing hands that list to signList, and the back button pops the
 * page.
 */
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Models.Model;
using QuataNo.Services;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewAddSignPage
    {
        private LoginEntity lgNtt;
        private CertUserEntity cuNtt;
        private string _userid;
        private string _appUserKey;

        private string _signName = "个人印章";
        private List<SignModel> _vmNttList = new List<SignModel>();

        /// <summary>
        /// With no arguments, lgNtt stays null and _signName keeps its field default, so neither
        /// branch of InitData matches and the list stays empty.
        /// </summary>
        public NewAddSignPage()
        {
            InitializeComponent();
            InitData();
        }
        public NewAddSignPage(string userid,string appUserKey,string signName="证书印章")
        {
            InitializeComponent();
            _userid = userid;
            _appUserKey = appUserKey;
            _signName = signName;
            InitData();
        }

        public NewAddSignPage(LoginEntity lgNtt , string signName = "个人印章")
        {
            InitializeComponent();
            this.lgNtt = lgNtt;
            _signName = signName;
            InitData();
        }

        void InitData()
        { 
            // The first branch needs both the default name and a LoginEntity. A LoginEntity passed
            // with any other name falls through to the second check, and any name other than the
            // two shown loads nothing.
            if(_signName=="个人印章" && lgNtt != null)
            {
                QrspService qrspService = new QrspService();
                ApiRsltModel apiRslt = qrspService.GetUserSign(lgNtt.AppUserKey, lgNtt.AppUserKey);
                // When Result is false nothing is added, so the page shows an empty list.
                if (apiRslt.Result)
                {
                    List<CA_SignSealImgDTO> dynamicObject = JsonConvert.DeserializeObject<List<CA_SignSealImgDTO>>(apiRslt.Data.ToString());
                    foreach (var item in dynamicObject)
                    {
                        // The lambda runs each time the image asks for a stream, so base64
                        // decoding happens at display time and each request gets a fresh
                        // MemoryStream.
                        var t = ImageSource.FromStream(() =>
                        {
                            return new System.IO.MemoryStream(Convert.FromBase64String(item.SignImg));
                        });
                        _vmNttList.Add(new SignModel() { SignName = "个人印章", SignImg = t });
                    }
                }
            }
            else if (_signName == "证书印章")
            {
                QrspService qrspService = new QrspService();
                ApiRsltModel apiRslt = qrspService.GetUserSign(_userid, _appUserKey);
                if (apiRslt.Result)
                {
                    List<CA_SignSealImgDTO> dynamicObject = JsonConvert.DeserializeObject<List<CA_SignSealImgDTO>>(apiRslt.Data.ToString());
                    foreach (var item in dynamicObject)
                    {
                        var t = ImageSource.FromStream(() =>
                        {
                            return new System.IO.MemoryStream(Convert.FromBase64String(item.SignImg));
                        });
                        _vmNttList.Add(new SignModel() { SignName = "证书印章", SignImg = t });
                    }
                }
            }
        }



        protected override void OnAppearing()
        {
            base.OnAppearing();
            signList.SetBinding(ItemsView.ItemsSourceProperty, new Binding("vmNttList"));
            signList.ItemsSource = _vmNttList;
        }

        protected async void OnBackButtonClicked(System.Object sender, System.EventArgs e)
        {
            await Navigation.PopAsync();
        }
    }
}
