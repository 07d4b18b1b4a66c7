/*
 * A page that lets the user pick a document, checks it, sometimes renames it on disk, and passes
 * it to the view model for upload. A tap opens an action sheet, the first option leads through
 * File1Tapped to SelectFile, and SelectFile uses GetFixedFileName to build any new name. The page
 * shares its view model with the bindings, so the upload and the stored FileSource both come from
 * the constructor's instance.
 */
using QuataNo.Common;
using QuataNo.Common.ViewModel;
using QuataNo.Helper;
using QuataNo.JsonClass;
using QuataNo.Model;
using QuataNo.Service;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using QuataNo.Global;
using Plugin.FilePicker;
using Plugin.FilePicker.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.BidOpen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BidOpenYY_CG : ContentPage
    {


        #region 页面初始化加载
        /// <summary>
        /// Only the constructor taking a section GUID creates this, so a page built with the
        /// parameterless constructor has no view model and no binding context.
        /// </summary>
        private BidOpenYY_CGViewModel viewModel = null;
        public BidOpenYY_CG()
        {
            InitializeComponent();
        }
        public BidOpenYY_CG(string bidSectionGUID)
        {
            InitializeComponent();
            viewModel = new BidOpenYY_CGViewModel();
            viewModel.BidSectionGUID = bidSectionGUID;

            this.BindingContext = viewModel;
            // Starts with the popup closed, whatever the XAML sets.
            popupLayout.IsOpen = false;
        }
        #endregion

        #region 帮助
        private void SfButtonHelp_Clicked(object sender, EventArgs e)
        {
            string str = "\t1. 质询好帮手，采购、招标、招商有得帮\n" +
                         "\t2. 支持联系人及联系人电话填写\n" +
                         "\t3. 支持质疑函上传\n";
            ToastNotification.ShowInfo(str);
        }
        #endregion

        void OnTapGestureRecognizerTapped(object sender, EventArgs args)
        {
            AlertHelper.GetActionSheetPicker((s, a) =>
            {
                // Only the first action-sheet entry starts file selection; every other choice does
                // nothing.
                if (a.Index == 0)
                {
                    File1Tapped();
                }
            }, "取消", null);

        }

        async void File1Tapped()
        {
            try
            {
                SelectFile();
                await Task.CompletedTask;
            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// Any exception in picking, copying or uploading is caught below and shown as a generic
        /// error toast.
        /// </summary>
        public async Task SelectFile()
        {
            try
            {
                DocumentFile res = await CrossFilePicker.Current.PickFile();
                if (res != null)
                {
                    string fileSource = res.FilePath;
                    // The file name gets shortened if needed while the original extension is kept,
                    // e.g. a long "report" name with ".pdf" becomes a timestamp-based name plus
                    // ".pdf".
                    string result = GetFixedFileName(Path.GetFileNameWithoutExtension(fileSource)) + Path.GetExtension(fileSource);
                    // This check runs before anything touches the picked file, so a rejected file
                    // stays as it is. It is case-insensitive, and only .doc, .docx and .pdf pass.
                    var isSecondType = !(Path.GetExtension(res.FileName).ToLower().Equals(".doc") ||
                                          Path.GetExtension(res.FileName).ToLower().Equals(".docx") ||
                                          Path.GetExtension(res.FileName).ToLower().Equals(".pdf"));
                    if (isSecondType)
                    {
                        ToastNotification.ShowError("请选择合法文件");
                        return;
                    }
                    // Unlike the check above, this comparison is case-sensitive and reads FilePath
                    // rather than FileName.
                    var isTencentSource = Path.GetExtension(res.FilePath).Equals(".gba") ||
                                          Path.GetExtension(res.FilePath).Equals(".gbx") ||
                                          Path.GetExtension(res.FilePath).Equals(".obb");
                    if (isTencentSource)
                    {
                        // The renamed copy stays in the picked file's directory. File.Copy throws
                        // if that name already exists, which ends in the error toast.
                        string filePath = Path.Combine(Path.GetDirectoryName(fileSource), result);
                        File.Copy(fileSource, filePath);
                        if (File.Exists(fileSource))
                            File.Delete(fileSource);
                        // The upload and the displayed name then use the renamed path.
                        res.FilePath = filePath;
                    }

                    var bms = await viewModel.UploadFileNew(res);
                    // This is the text after the last '/'. With no '/', LastIndexOf gives -1, so
                    // the whole path is shown.
                    FileText.Text = res.FilePath.Substring(res.FilePath.LastIndexOf("/") + 1);
                    viewModel.FileSource = res.FilePath;
                }
            }
            catch (Exception exception)
            {
                ToastNotification.ShowError("功能出问题，请联系开发人员");
            }
        }
        /// <summary>
        /// A name of up to 31 characters is kept as is. A longer one is replaced by an 18-digit UTC
        /// timestamp, and both then go through WithCurrentTimeSuffix.
        /// </summary>
        public static string GetFixedFileName(string fileName)
        {
            const int MAX_FILE_NAME_LENGTH = 31;
            const string CurrentUTCTime = "yyyyMMddHHmmssffff";
            var sb = new StringBuilder();
            sb.Append(fileName);
            if (fileName.Length > MAX_FILE_NAME_LENGTH)
            {
                sb.Clear();
                var timespan = DateTimeOffset.UtcNow.ToString(CurrentUTCTime);
                sb.Append(timespan);
            }
            return sb.ToString().WithCurrentTimeSuffix();
        }
    }
}
