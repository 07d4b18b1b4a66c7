/*
 * Contract for app version queries, a first-run check, starting an update from a URL with a
 * progress handler, closing the app and opening a PDF by path.
 */
using QuataNo.Views;
using static QuataNo.Views.UpdateManagePage;

namespace QuataNo.Services
{
    public interface IVersionManager
    {
        int VersionCode { get; }
        void Update(string url,UpdateProgressEventHandler _proCallBackEvent);
        void CloseApp();
        int GetVersion();
        bool IsFirst();
        void OpenPdf(string filePath);
    }
}
