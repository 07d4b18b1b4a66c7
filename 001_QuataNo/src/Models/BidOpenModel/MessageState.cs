/*
 * Delivery states of a message: unsent, sent or deleted, stored as 0 to 2.
 */
namespace QuataNo.Models.BidOpenModel
{
    public enum MessageState
    {
        未发送 = 0,
        已发送 = 1,
        已删除 = 2
    }
}
