// Stand-in for Syncfusion's OnPlatformOrientationThickness markup extension: the thickness for the
// device's idiom (the phone stand-in is held in portrait).
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syncfusion.XForms.Core
{
    public class OnPlatformOrientationThickness : IMarkupExtension<Thickness>
    {
        public Thickness PhonePortrait { get; set; }
        public Thickness PhoneLandscape { get; set; }
        public Thickness TabletPortrait { get; set; }
        public Thickness TabletLandscape { get; set; }
        public Thickness Desktop { get; set; }

        public Thickness ProvideValue(IServiceProvider serviceProvider)
        {
            return Device.Idiom == TargetIdiom.Tablet ? TabletPortrait : Device.Idiom == TargetIdiom.Desktop ? Desktop : PhonePortrait;
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }
}
