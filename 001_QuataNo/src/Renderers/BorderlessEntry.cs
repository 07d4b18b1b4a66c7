/*
 * An Entry subtype with no added behavior; Preserve keeps its members through linking.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace QuataNo.Renderers
{
    [Preserve(AllMembers = true)]
    public class BorderlessEntry : Entry
    {
        public BorderlessEntry()
        {
        }
    }
}
