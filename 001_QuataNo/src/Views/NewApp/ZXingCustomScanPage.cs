/*
 * Builds a QR scanning screen. ZXingScanOverlay lays out a 240×240 frame, a hint label and an
 * optional flash toggle in three rows. ZXingCustomScanPage shows whatever view it is given and
 * decodes the camera frames pushed into OnPreviewFrame with ZXing's QR reader. The first
 * successful decode raises OnScanResult once and closes the modal page, and a flag makes it ignore
 * any later frames.
 */
using System;
using Xamarin.Forms;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

namespace QuataNo.Views.NewApp
{
    public class ZXingScanOverlayOptions
    {
        public Color ScanColor { get; set; }
        public bool ShowFlash { get; set; }
    }

    /// <summary>
    /// 扫描框、提示文字，以及（ShowFlash 时）闪光灯开关。
    /// </summary>
    public class ZXingScanOverlay : Grid
    {
        /// <summary>
        /// Toggled by the flash button. This class only records the state and updates the button
        /// text.
        /// </summary>
        public bool IsTorchOn { get; private set; }

        public ZXingScanOverlay(ZXingScanOverlayOptions options)
        {
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            Children.Add(new Frame
            {
                BorderColor = options.ScanColor,
                BackgroundColor = Color.Transparent,
                HasShadow = false,
                WidthRequest = 240,
                HeightRequest = 240,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            }, 0, 0);
            Children.Add(new Label
            {
                Text = "将二维码放入框内，即可自动扫描",
                TextColor = options.ScanColor,
                HorizontalOptions = LayoutOptions.Center
            }, 0, 1);
            // Without the button, the third row has Auto height and no child, so it takes no
            // space.
            if (options.ShowFlash)
            {
                var flashBtn = new Button { Text = "打开闪光灯", Margin = new Thickness(0, 10, 0, 30), HorizontalOptions = LayoutOptions.Center };
                flashBtn.Clicked += (s, e) =>
                {
                    IsTorchOn = !IsTorchOn;
                    flashBtn.Text = IsTorchOn ? "关闭闪光灯" : "打开闪光灯";
                };
                Children.Add(flashBtn, 0, 2);
            }
        }
    }

    /// <summary>
    /// 扫码页：相机每帧调用 OnPreviewFrame，识别出二维码后触发 OnScanResult 并关闭本页。
    /// </summary>
    public class ZXingCustomScanPage : ContentPage
    {
        private readonly QRCodeReader _reader = new QRCodeReader();
        /// <summary>
        /// Set after the first decoded result, so the event fires and the page pops at most once
        /// even if more frames arrive.
        /// </summary>
        private bool _scanned;

        public event Action<Result> OnScanResult;

        public ZXingCustomScanPage(View overlay)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            BackgroundColor = Color.Black;
            Content = overlay;
        }

        /// <summary>
        /// 相机预览帧：8 位灰度，按行排列。
        /// </summary>
        public void OnPreviewFrame(byte[] luminance, int width, int height)
        {
            if (_scanned)
                return;
            // The crop area is the whole frame (left 0, top 0, full width and height), and false
            // means the image is not flipped horizontally.
            var source = new PlanarYUVLuminanceSource(luminance, width, height, 0, 0, width, height, false);
            Result result;
            try
            {
                result = _reader.decode(new BinaryBitmap(new HybridBinarizer(source)));
            }
            catch (ReaderException)
            {
                // A frame with no readable QR code ends here or at the null check below, and the
                // next frame gets a fresh attempt.
                return;
            }
            if (result == null)
                return;
            _scanned = true;
            OnScanResult?.Invoke(result);
            // Navigation has to run on the UI thread, so the pop is posted there rather than run
            // on the thread that delivered the frame.
            Device.BeginInvokeOnMainThread(async () => await Navigation.PopModalAsync());
        }
    }
}
