/*
 * Pairs a user identifier string with one trade-info record as a single input.
 */
using QuataNo.Models.Entity;

namespace QuataNo.Models.BidOpenModel
{
    public class BidOpenInput
    {
        public string UserGuid { get; set; }

        public TradeInfoEntity PInfo { get; set; }
    }
}
