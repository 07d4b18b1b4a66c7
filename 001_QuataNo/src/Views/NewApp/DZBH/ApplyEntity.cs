namespace QuataNo.Views.NewApp.DZBH
{
    /// <summary>
    /// 落实整治实体类
    /// </summary>
    public class ApplyEntity
    {
        /// <summary>
        /// 单据地址
        /// </summary>
        public string ApplyUrl
        {
            // Unvalidated auto-property; stays null until a caller assigns it.
            get; set;
        }
    }
}
