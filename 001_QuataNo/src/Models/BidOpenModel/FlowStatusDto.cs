/*
 * Records a flow ID, its status code and a timestamp as one entry.
 */
using System;

namespace QuataNo.Models.BidOpenModel
{
    public class FlowStatusDto
    {
        public int FlowID { get; set; }
        public int FlowStatus { get; set; }
        public DateTime IstTime { get; set; }
    }
}
