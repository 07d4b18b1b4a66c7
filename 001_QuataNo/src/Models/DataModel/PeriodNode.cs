/*
 * Identifier and display title for one material period, with no behavior.
 */
namespace QuataNo.Models.DataModel
{
    /// <summary>
    /// 材料期数
    /// </summary>
    public class PeriodNode
    {
        public string ID { get; set; }

        public string Title { get; set; }
    }
}
