/*
 * An Editor subtype with no added behavior; Preserve keeps its members through linking.
 */
using Xamarin.Forms.Internals;

namespace QuataNo.Renderers
{
    [Preserve(AllMembers = true)]
    public class BorderlessEditor : Xamarin.Forms.Editor
    {
        public BorderlessEditor()
        {
        }
    }
}
