/*
 * Lists the certificate users held on the app instance and opens a detail page for the one the
 * user picks. The constructor shows a loading popup and keeps the login info. Each time the page
 * appears, the handler turns every certificate user entity into a view model, sets the list, then
 * hides the popup. Selecting a row pushes a detail page keyed by that row's certificate user ID.
 */
using QuataNo.Models.Entity;
using QuataNo.Services;
using QuataNo.ViewModels;
using Newtonsoft.Json;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.Buttons;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.MobileCA
{
    /// <summary>
    /// 证书管理
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CertListPage : ContentPage
    {

        /// <summary>
        /// 当前登录信息
        /// </summary>
        private LoginEntity _loginNtt;


        /// <summary>
        /// 初始化 <see cref="T:QuataNo.Views.MobileCA.CertListPage"/> class.
        /// </summary>
        public CertListPage()
        {
            InitializeComponent();
            popupLayout.IsOpen = true;
            // The login is read once at construction, and every row's Name comes from it rather
            // than from the certificate user entity.
            _loginNtt = App.Instance.LoginNtt;

            this.Appearing += (s, e) =>
            {
                _ = App.Instance.AppCorpNtt;
                var _certUserNtts = App.Instance.CertUserNtts;

                // When there are no certificate users, ItemsSource is left unchanged.
                if (_certUserNtts != null && _certUserNtts.Any())
                {
                    var certUserList = new List<CertUserViewModel>();
                    foreach (var certUserNtt in _certUserNtts)
                    {
                        certUserList.Add(new CertUserViewModel()
                        {
                            UserType = certUserNtt.UserType,
                            Name = _loginNtt.Name,
                            Phone = certUserNtt.Phone,
                            CorpName = certUserNtt.CorpName,
                            CertUserID = certUserNtt.CertUserID,
                            AdminPin = certUserNtt.AdminPin,
                            AppUserKey = certUserNtt.AppUserKey
                        });
                    }
                    // A new list is built on every appearance, so returning from the detail page
                    // rebuilds the rows.
                    this.CertUserList.ItemsSource = certUserList;

                }

                // The popup closes whether or not any rows were built.
                popupLayout.IsOpen = false;

            };
        }

        /// <summary>
        /// 视同返回按钮
        /// </summary>
        protected async void OnBackButtonClicked(object sender, EventArgs e)
        {
            (sender as SfButton).IsEnabled = false;
            // The button is disabled before awaiting, so repeated taps cannot pop the page twice.
            await Navigation.PopAsync();
        }

        /// <summary>
        /// 证书列表选择
        /// </summary>
        private async void SfListView_SelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // Only the first newly added item is used, and a deselection leaves no added item and
            // returns here.
            var certUserViewModel = e.AddedItems.FirstOrDefault() as CertUserViewModel;
            if (certUserViewModel == null)
            {
                return;
            }
            await Navigation.PushAsync(new CertInfoPage(certUserViewModel.CertUserID));
        }

    }
}
