/*
 * Picks a row template for tree view nodes: ConversationTemplate for level-0 roots and
 * ReplyTemplate for every deeper level.
 */
using SQLite;
using Syncfusion.TreeView.Engine;
using Xamarin.Forms;

namespace QuataNo.Behaviors
{
    [PreserveAttribute(AllMembers = true)]
    public class ItemTemplateSelector: DataTemplateSelector
    {
        public DataTemplate ConversationTemplate { get; set; }

        public DataTemplate ReplyTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // An item that is not a TreeViewNode becomes null and throws here.
            if ((item as TreeViewNode).Level == 0)
                return ConversationTemplate;
            else
                return ReplyTemplate;
        }
    }
}
