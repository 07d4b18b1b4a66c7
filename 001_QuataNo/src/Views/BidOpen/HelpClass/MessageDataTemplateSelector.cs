/*
 * Chooses how each chat message row is drawn in a Syncfusion list: the selector maps every item to
 * one of two templates that it builds once and reuses for all rows. The behavior and the two
 * content views carry no members of their own.
 */
using QuataNo.ViewModels;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;

namespace QuataNo.Views.BidOpen.HelpClass
{
    /// <summary>
    /// 按消息的 TemplateType 选择收到/发出的气泡模板。
    /// </summary>
    public class MessageDataTemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate _incomingTemplate = new DataTemplate(typeof(IncomingImageTemplate));
        private readonly DataTemplate _outgoingTemplate = new DataTemplate(typeof(OutgoingTextTemplate));

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Anything that is not a MessageInfo, null included, gives a null TemplateType here
            // and so gets the incoming template.
            return (item as MessageInfo)?.TemplateType == TemplateType.OutGoingText ? _outgoingTemplate : _incomingTemplate;
        }
    }

    /// <summary>
    /// 聊天列表的行为（模板由 MessageDataTemplateSelector 选择）。
    /// </summary>
    public class DataTemplateSelectorBehavior : Behavior<SfListView>
    {
    }

    public class IncomingCustomContentView : ContentView
    {
    }

    public class OutgoingCustomContentView : ContentView
    {
    }
}
