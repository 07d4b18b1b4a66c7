namespace QuataNo.Views
{
    /// <summary>
    /// Plain holder with no change notification, so bound views won't refresh when properties
    /// change.
    /// </summary>
    public  class WebViewModel
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 是否出价
        /// </summary>
        public bool IsBidOpen { get; set; }

    }
}
