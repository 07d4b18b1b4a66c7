/*
 * Message category codes; the last four members are aliases of the 30, 40 and 50 values.
 */
namespace QuataNo.Models.BidOpenModel
{
    public enum MessageType
    {
        其他 = 0,
        系统通知 = 10,
        交流区 = 20,
        多轮报价 = 60,
        多轮报价结束 = 61,
        用户消息 = 30,
        证书消息 = 40,
        系统消息 = 50,
        公告 = 70,
        实名认证结果 = 用户消息,
        Person = 用户消息,
        Decrypt = 证书消息,
        System = 系统消息
    }
}
