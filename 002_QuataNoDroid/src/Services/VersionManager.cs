using System;
using System.IO;
using System.Net.Http;
using Android.Content;
using QuataNo.Services;
using Xamarin.Forms;
using static QuataNo.Views.UpdateManagePage;

[assembly: Dependency(typeof(QuataNo.Droid.Services.VersionManager))]
namespace QuataNo.Droid.Services
{
    public class VersionManager : IVersionManager
    {
        /// <summary>
        /// 已安装版本号（versionCode：csproj 的 ApplicationVersion，即程序集版本的 Build 位）
        /// </summary>
        public int VersionCode => typeof(MainActivity).Assembly.GetName().Version.Build;

        public int GetVersion() => VersionCode;

        public bool IsFirst() => throw new NotSupportedException();

        /// <summary>
        /// 下载APK并交给系统安装
        /// </summary>
        public async void Update(string url, UpdateProgressEventHandler _proCallBackEvent)
        {
            try
            {
                // Every update overwrites the same update.apk in the private files directory.
                var apk = Path.Combine(Android.App.Application.Context.FilesDir.AbsolutePath, "update.apk");
                using (var client = new HttpClient())
                using (var response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead))
                {
                    response.EnsureSuccessStatusCode();
                    // ContentLength is missing when the server sends no length; total is then -1
                    // and only the final progress report is made.
                    long total = response.Content.Headers.ContentLength ?? -1, read = 0;
                    using (var input = await response.Content.ReadAsStreamAsync())
                    using (var output = File.Create(apk))
                    {
                        var buffer = new byte[81920];
                        int n;
                        while ((n = await input.ReadAsync(buffer, 0, buffer.Length)) > 0)
                        {
                            await output.WriteAsync(buffer, 0, n);
                            read += n;
                            if (total > 0)
                            {
                                // For example, 40960 of 163840 bytes read reports 0.25.
                                _proCallBackEvent?.Invoke((double)read / total);
                            }
                        }
                    }
                }
                // Reported after every completed download, even when the length was unknown.
                _proCallBackEvent?.Invoke(1);
                OpenFile(apk);
            }
            catch (Exception ex)
            {
                // Any failure, a non-success status included, is only logged. Progress never
                // reaches 1 and OpenFile is not called.
                Android.Util.Log.Error("VersionManager", "下载失败 " + ex.Message);
            }
        }

        public void CloseApp()
        {
            (MainActivity.ActivityContext as Android.App.Activity)?.Finish();
        }

        public void OpenPdf(string filePath) => OpenFile(filePath);

        private static void OpenFile(string path)
        {
            // The stored activity context is used when set, and the application context otherwise.
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("file://" + path));
            (MainActivity.ActivityContext ?? Android.App.Application.Context).StartActivity(intent);
        }
    }
}
