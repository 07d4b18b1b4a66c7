/*
 * Loads a project's chat history in one synchronous service call and maps each message to a
 * MessageInfo for display, choosing the avatar and template from the sender.
 */
using System.Collections.ObjectModel;
using System.Linq;
using QuataNo.Models.BidOpenModel;
using QuataNo.Services;

namespace QuataNo.ViewModels
{
    /// <summary>
    /// 项目交流区的历史消息
    /// </summary>
    public class MessageInfoRepository
    {
        private readonly string _keyGuid;

        public MessageInfoRepository(string keyGuid)
        {
            _keyGuid = keyGuid;
        }

        public ObservableCollection<MessageInfo> GenerateInfo()
        {
            var userGuid = App.Instance.LoginNtt?.UserGuid;
            var result = new BidOpenService().GetUserMessage(new MessageInputPage()
            {
                Pguid = _keyGuid,
                MessageType = (int)MessageType.交流区,
                PageIndex = 1,
                PageSize = 1000
            });
            var list = result?.result?.list;
            // A null response or a missing list gives an empty collection instead of null.
            if (list == null)
            {
                return new ObservableCollection<MessageInfo>();
            }
            // Sellers and bidders get one avatar, and every other role gets the other. A message
            // is outgoing when its UserGuid equals the logged-in user's; with nobody logged in,
            // userGuid is null, so only messages with a null UserGuid count as outgoing.
            return new ObservableCollection<MessageInfo>(list.Select(m => new MessageInfo
            {
                Text = m.Text,
                Username = m.Name,
                DateTime = m.AddTime,
                ProfileImage = m.RoleName == "供应商" || m.RoleName == "投标人" ? "gys.png" : "dl.png",
                TemplateType = m.UserGuid == userGuid ? TemplateType.OutGoingText : TemplateType.IncomingText
            }));
        }
    }
}
