// Stand-in for the phone's touch screen: what the launcher's finger does on a stand-in control
// that Xamarin.Forms itself can't operate (its own Button, Entry, CheckBox... it operates as they are).
using System.Collections.Generic;

namespace Stubs.Device
{
    /// <summary>tap N</summary>
    public interface ITappable
    {
        void Tap();
    }

    /// <summary>pick N I</summary>
    public interface IPickable
    {
        IList<string> Choices { get; }
        void Pick(int index);
    }

    /// <summary>type N TEXT</summary>
    public interface ITypeable
    {
        void Type(string text);
    }

    /// <summary>tap N toggles it</summary>
    public interface ICheckable
    {
        bool IsChecked { get; set; }
    }
}
