/*
 * Three liveness modes, LIP, ACTION and SILENT, visible only within this assembly.
 */
using QuataNo.Services.AuthSDK;
using Newtonsoft.Json;
using Plugin.Media;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace QuataNo.Views.NewApp.UserAuth
{
    internal enum LivenessType
    {
        LIP,
        ACTION,
        SILENT,
    }
}
