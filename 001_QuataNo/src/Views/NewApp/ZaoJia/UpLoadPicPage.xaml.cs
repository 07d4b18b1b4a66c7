/*
 * Collects photos, videos and picked files for one activity node and uploads each one as a JSON
 * body that carries the shared remark text. The capture and picker handlers read each item's bytes
 * into a MediaNode. Its Id and file name come from the node passed to the constructor, and it is
 * added to mediaNodes, which the list view displays and the view model points at. Tapping a list
 * record opens a preview page that gets DeleteAction to remove that item. Submit walks the same
 * collection in order and closes the page once every item succeeds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using QuataNo.Models.DataModel;
using QuataNo.Services;
using QuataNo.Services.Http;
using Newtonsoft.Json;
using Plugin.FilePicker;
using Plugin.FilePicker.Abstractions;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp.ZaoJia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpLoadPicPage : ContentPage
    {

        /// <summary>
        /// Set only by the ActivityNode constructor, and every media handler reads node.Id, so
        /// adding media depends on that constructor having been used.
        /// </summary>
        private ActivityNode node;
        private readonly List<byte[]> imgBytesList=new List<byte[]>();
        private PicViewModel picViewModel;

        /// <summary>
        /// One collection shared by the list view, the view model, the submit loop and
        /// DeleteAction, so adding or removing an item here updates all of them.
        /// </summary>
        private ObservableCollection<MediaNode> mediaNodes=new ObservableCollection<MediaNode>();

        readonly IToast _itoast = DependencyService.Get<IToast>();
        private readonly CertUserHttpService _cuhServ = new CertUserHttpService();

        public UpLoadPicPage(string number)
        {
            InitializeComponent();
            picViewModel = new PicViewModel();
            BindingContext = picViewModel;
            picList.ItemsSource = mediaNodes;
        }
        public UpLoadPicPage(ActivityNode obj)
        {
            InitializeComponent();
            picViewModel=new PicViewModel {ProjName = obj.Name};
            BindingContext = picViewModel;
            node = obj;
            // The null-conditional calls make a collection that is still null a no-op instead of a
            // crash.
            mediaNodes?.Clear();
            picViewModel.MediaNodes?.Clear();
            picList.ItemsSource = mediaNodes;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs each time the page shows again, for example after returning from MediaShowPage,
            // so the view model keeps pointing at this same collection.
            picViewModel.MediaNodes = mediaNodes;
        }

        private async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        /// <summary>
        /// Sends one POST per media node, in collection order, and every request carries the same
        /// remark text. The busy popup opens before the first request and closes after the last
        /// one, or at the first one the server does not answer with code "200", which stops the
        /// upload and keeps the page open. With an empty list, only a notice is shown and nothing
        /// is sent.
        /// </summary>
        private void OnSubmitBtnClicked(object sender, EventArgs e)
        {
            if (mediaNodes.Any())
            {
                // The popup and toasts are set inside this main-thread callback, and the handler
                // itself returns at once without waiting for the uploads.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        popupLayout.IsOpen = true;
                        const string url = "https://erp.example/portal/api/v1/Gczj/UploadBinary";

                        foreach (var temp in mediaNodes)
                        {
                            // The anonymous property names become the JSON keys, and Json.NET
                            // writes the FileBody byte array as a base64 string.
                            var content = JsonConvert.SerializeObject(new
                            {

                                Remark = richText.Text,
                                Name = temp.FileName,
                                TenderId = temp.Id, 
                                FileBody = temp.FileBody,

                            });

                        
                            var json = await new HttpService<object>().PostAsync(url, content, "");
                            var result = JsonConvert.DeserializeObject<TempResponse>(json);
                            // A null result, as when the body deserializes to null, also fails
                            // this check. Items already sent stay sent, and the collection is left
                            // unchanged for a retry.
                            if (result?.code != "200")
                            {
                                popupLayout.IsOpen = false;
                                _itoast.LongAlert("上传失败");
                                return;
                            }
                        }

                        popupLayout.IsOpen = false;
                        _itoast.LongAlert("上传成功");
                        await Navigation.PopAsync();
                    }
                    catch (Exception)
                    {
                        popupLayout.IsOpen = false;
                        _itoast.LongAlert("上传失败");
                    }
                });
            }
            else
            {
                _itoast.LongAlert("请上传图片");
            }
        }

        private async void OnRegionBtnClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ZJBidSectionPage(node));
        }

       private async void OnCameraBtnClicked(object sender, EventArgs e)
        {
            // The sheet returns the chosen button's text. Cancel or dismissal matches no case
            // below, so nothing is added, but Initialize still runs.
            var action=await DisplayActionSheet("选择上传类型", "取消",null,
                "拍摄照片","拍摄视频","相册照片","相册视频","上传附件" );

            await CrossMedia.Current.Initialize();

            switch (action)
            {
                case "拍摄照片":
                    await TakePhotoByCamera();
                    break;
                case "拍摄视频":
                    await TakeVideoByCamera();
                    break;
                case "上传附件":
                    await PickFileFromPhone();
                    break;
                case "相册照片":
                    await PickPicFromPhone();
                    break;
                case "相册视频":
                    await PickVideoFromPhone();
                    break;
            }


        }

        /// <summary>
        /// Reads bytes on a thread-pool thread but adds each node on the main thread, because the
        /// collection is bound to the list view. Every image gets the name node.Id plus ".png", so
        /// with Id 42 three photos are all named "42.png".
        /// </summary>
        private Task CreateImgNode(List<MediaFile> files)
        {
            return Task.Run(() =>
            {
                foreach (var file in files)
                {
                    var stream = file.GetStream();
                    var bytes = new byte[stream.Length];
                    stream.Read(bytes, 0, bytes.Length);
                    stream.Seek(0, SeekOrigin.Begin);
                    // Each loop pass captures its own file and bytes, so every queued add uses the
                    // matching item.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        mediaNodes.Add(new MediaNode
                        {
                            Id = node.Id,
                            ImgSource = file.Path,
                            FilePath = file.Path,
                            FileBody = bytes,
                            FileName = $"{node.Id}.png",
                        });
                        picViewModel.MediaNodes = mediaNodes;
                    });
                }
            });
        }

        /// <summary>
        /// Video items get a fixed placeholder thumbnail instead of their own path, are named
        /// node.Id plus ".mp4", and are marked IsVideo so other code can tell them apart from
        /// images.
        /// </summary>
        private Task CreateVideoNode(MediaFile video)
        {
            return Task.Run(() =>
            {
                var stream = video.GetStream();
                var bytes = new byte[stream.Length];
                stream.Read(bytes, 0, bytes.Length);
                stream.Seek(0, SeekOrigin.Begin);


                Device.BeginInvokeOnMainThread(() =>
                {
                    mediaNodes.Add(new MediaNode
                    {
                        Id = node.Id,
                        ImgSource = "videoNode.jpg",
                        FilePath = video.Path,
                        FileBody = bytes,
                        FileName = $"{node.Id}.mp4",
                        IsVideo = true,
                    });
                    picViewModel.MediaNodes = mediaNodes;
                });
            });
        }

        private async Task TakePhotoByCamera()
        {
            // The capture is refused unless a camera exists and photo capture is supported, and
            // the alert is awaited before returning.
            if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
            {
                await DisplayAlert("无可用设备", "没有可用相机，请检查摄像机", "确认");
                return;
            }

            var mediaFile = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions()
            {
                Directory = "Sample",
                Name = $"{new Guid()}.jpg",
                PhotoSize = PhotoSize.Large 
            });

            // A null result ends here and nothing is added.
            if (mediaFile == null) return;
            var files=new List<MediaFile> {mediaFile};
            await CreateImgNode(files);
        }

        private async Task TakeVideoByCamera()
        {
            if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakeVideoSupported)
            {
                await DisplayAlert("无可用设备", "没有可用相机，请检查摄像机", "确认");
                return;
            }

            var mediaFile = await CrossMedia.Current.TakeVideoAsync(new StoreVideoOptions()
            {
                Directory = "SampleVideo",
                Name = $"{new Guid()}.mp4",
                Quality = VideoQuality.Medium
            });

            if (mediaFile == null) return;
            await CreateVideoNode(mediaFile);
        }

        private async Task PickPicFromPhone()
        {
            if (!CrossMedia.Current.IsPickPhotoSupported)
            {
                await DisplayAlert("相册不可用", "相册不可用，请检查相册权限", "确认");
                return;
            }
            // Multi-select picking can return several files, and they all go through CreateImgNode
            // together.
            var mediaFiles=await CrossMedia.Current.PickPhotosAsync(new PickMediaOptions()
            {
                PhotoSize = PhotoSize.Medium
            });
            if (mediaFiles == null) return;

            await CreateImgNode(mediaFiles);
        }

        private async Task PickVideoFromPhone()
        {
            if (!CrossMedia.Current.IsPickVideoSupported)
            {
                await DisplayAlert("相册不可用", "相册不可用，请检查相册权限", "确认");
                return;
            }
            var mediaFile = await CrossMedia.Current.PickVideoAsync();
            if (mediaFile == null) return;
            await CreateVideoNode(mediaFile);
        }

        private async Task PickFileFromPhone()
        {
            var file = await CrossFilePicker.Current.PickFile();
            if(file==null)return;
            // The picker's data array becomes the upload body directly. FilePath is left unset,
            // unlike camera and gallery items.
            var mediaNode=new MediaNode
            {
                Id = node.Id,
                FileBody = file.DataArray,
                FileName = file.FileName,
            };

            // EndsWith here is case-sensitive, so "plan.pdf" gets the PDF icon while "plan.PDF"
            // falls through to the generic icon.
            if (file.FileName.EndsWith("pdf"))
            {
                mediaNode.ImgSource = "pdffile.jpg";
            }
            else if(file.FileName.EndsWith("docx")||file.FileName.EndsWith("doc"))
            {
                mediaNode.ImgSource = "wordfile.jpg";
            }
            else
            {
                mediaNode.ImgSource = "elsefile.jpg";
            }

            // Unlike the media helpers, this adds the item directly from the handler's own
            // continuation, with no main-thread dispatch.
            mediaNodes.Add(mediaNode);
            picViewModel.MediaNodes = mediaNodes;
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Tapping forwards to the same action sheet as the camera button.
            OnCameraBtnClicked(sender,e);
        }

        private async void picList_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Only data records open a preview, so taps on non-record items are ignored.
            if (e.ItemType == Syncfusion.ListView.XForms.ItemType.Record)
            {
                var obj = e.ItemData as MediaNode;
                await Navigation.PushAsync(new MediaShowPage(obj,DeleteAction));
            }
        }

        private void DeleteAction(MediaNode node)
        {
            // The guard makes a repeated delete of the same node a no-op. A removed item leaves
            // the list view and is skipped by the next submit.
            if (mediaNodes.Contains(node))
            {
                mediaNodes.Remove(node);
            }
        }
    }
}
