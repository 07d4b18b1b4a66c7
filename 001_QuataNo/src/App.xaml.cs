/*
 * Sets up the Xamarin.Forms application and holds shared session state for the pages, such as
 * login data, certificate users and the current bid-opening project, reachable through the static
 * Instance. The constructor sets up notifications on every platform except iOS, then opens on a
 * TutorialPage. OnStart initializes the certificate SDK and, only if that succeeds, stores a
 * single AppEntity with a fresh GUID when none exists yet. Incoming app links are checked for
 * authority and scheme before a page query value can reset MainPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuataNo.Views;
using QuataNo.Data;
using QuataNo.Models.Entity;
using QuataNo.Services;
using QuataNo.InterFace;
using QuataNo.CommonUtils;
using Newtonsoft.Json;

namespace QuataNo
{
    public partial class App : Application
    {
        private static readonly string AppName = "FlyMobileCA";
        public static App Instance { get; private set; }
        public LoginEntity LoginNtt { get; set; }

        /// <summary>
        /// Returns the first entry of CertUserNtts, or null when the list is empty or has been set
        /// to null.
        /// </summary>
        public CertUserEntity CertUserNtt
        {
            get
            {
                var collection = CertUserNtts;
                return collection?.FirstOrDefault();
            }
        }

        public bool IsLogin { get; set; }

        /// <summary>
        /// Deserializes LoginNtt.CorpEntity on every read, so each access yields a new object, and
        /// LoginNtt must be set beforehand.
        /// </summary>
        public AppCorpEntity AppCorpNtt
        {
            get
            {
                return JsonConvert.DeserializeObject<AppCorpEntity>(LoginNtt.CorpEntity);
            }
        }

        public List<CertUserEntity> CertUserNtts { get; set; } = new List<CertUserEntity>();

        /// <summary>
        /// 当前开标项目
        /// </summary>
        public TradeInfoEntity KBProjectEntity { get; set; }

        BaseDAO<AppEntity> dao = new BaseDAO<AppEntity>();
        public static string DefaultImageId = "default_image";
        public static string ImageIdToSave = null;

        public App()
        {
            InitializeComponent();
            if (Device.RuntimePlatform != Device.iOS)
            {
                var notificationManager = DependencyService.Get<INotificationManager>();
                notificationManager.Initialize();
            }
            Instance = this;
            MainPage = new TutorialPage();
        }

        protected override async void OnStart()
        {
            var sdk = DependencyService.Get<ICertService>();
            var sdkResult = await sdk.SdkInitAsync();
            if (sdkResult.Result)
            {
                // Only the first successful start writes a record, with fixed Id "1"; when SDK
                // init fails this is skipped entirely.
                if (dao.NoExist())
                {
                    //save new data
                    AppEntity entity = new AppEntity() { Id = "1", AppUUID = Guid.NewGuid().ToString(), IsUninstall = true };
                    dao.Save(entity);
                }
            }
        }

        protected override void OnAppLinkRequestReceived(Uri uri)
        {
            base.OnAppLinkRequestReceived(uri);

            // AppName lowercased gives "flymobileca", compared case-sensitively against the link's
            // authority.
            if (!uri.Authority.Equals(AppName.ToLowerInvariant())) return;

            // route app uri
            if (uri.Scheme.ToString() == "flyedtca")
            {
                // The "page" value from the link's query string is the only parameter read here.
                var para = LauncherUtil.ParseQueryString(uri);
                string page = string.Empty;
                if (para.TryGetValue("page", out page))
                {
                    // Any exception raised during the type lookup is caught and dropped, leaving
                    // MainPage unchanged.
                    try
                    {
                        // The query value is resolved only inside the QuataNo.Views namespace, and
                        // the result is used only when it is a TutorialPage type. Any other page
                        // name leaves MainPage unchanged.
                        var pageType = Type.GetType($"QuataNo.Views.{page}");
                        if (pageType != null && typeof(TutorialPage).IsAssignableFrom(pageType))
                        {
                            MainPage = new TutorialPage();
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        var msg = ex.Message;
                    }
                }
            }
        }
    }
}
