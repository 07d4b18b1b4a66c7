/*
 * Plain data carrier made only of auto-properties, with no logic, validation or links between
 * fields; callers outside it fill and read every value.
 */
using System;

namespace QuataNo.Models.BidOpenModel
{
    public class KBJLDto
    {
        /// <summary>
        /// id
        /// </summary>
        public int Id { get; set; }

        public int dogid { get; set; }

        public string corpname { get; set; }

        public string zlsm { get; set; }

        public string projectgq { get; set; }

        /// <summary>
        /// 总计
        /// </summary>
        public string sum_zj { get; set; }


        /// <summary>
        /// sum_qd and sum_qt are decimal while sum_zj is a string, and no field here is computed
        /// from another.
        /// </summary>
        public Decimal sum_qd { get; set; }


        public decimal sum_qt { get; set; }

        public System.Guid userguid { get; set; }

        /// <summary>
        /// signadatetime is nullable and stays null until assigned.
        /// </summary>
        public Nullable<System.DateTime> signadatetime { get; set; }

        public string isqian { get; set; }

        public int bcodeclass { get; set; }

        public string bidname { get; set; }

        public System.Guid keyguid { get; set; }

        public string bstatus { get; set; }
        public string hbcontent { get; set; }


    }
}
