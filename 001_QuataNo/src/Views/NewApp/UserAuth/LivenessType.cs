using QuataNo.ClassHelpers;
using QuataNo.Helpers;
using QuataNo.Helpers.Digest;
using QuataNo.Models.Entity.ResultEntity;
using QuataNo.Models.Http;
using QuataNo.Models.Http.RequestModel;
using QuataNo.Services.AuthSDK;
using QuataNo.Services.ZipCut;
using Newtonsoft.Json;
using Plugin.Media;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace QuataNo.Views.NewApp.UserAuth
{
    /// <summary>
    /// Face liveness detection modes: lip reading, performed actions, or silent passive detection
    /// without user prompts.
    /// </summary>
    internal enum LivenessType
    {
        LIP,
        ACTION,
        SILENT,
    }
}
