/*
 * Polls a platform timer every interval seconds and recomputes the time left until EndDate. It
 * raises Ticked on every poll, and raises Completed once the time left reaches zero, after which
 * the timer stops.
 */
using System;
using Xamarin.Forms;

namespace QuataNo.CommonUtils
{
    /// <summary>
    /// 倒计时：每隔 interval 秒计算剩余时间并触发 Ticked，到点触发 Completed
    /// </summary>
    public class CountDown
    {
        public DateTime EndDate { get; set; }

        public TimeSpan RemainTime { get; private set; }

        public event Action Ticked;

        public event Action Completed;

        /// <summary>
        /// 开始倒计时
        /// </summary>
        /// <param name="interval">间隔秒数</param>
        public void Start(int interval = 1)
        {
            Device.StartTimer(TimeSpan.FromSeconds(interval), () =>
            {
                // EndDate is read on each tick, so changing it while the timer runs moves the
                // deadline. A past EndDate is clamped to zero, which fires Ticked and then
                // Completed on the first tick. Example: with EndDate 3 s ahead and interval 1, the
                // ticks show about 2 s, 1 s, then 0, which completes.
                var remain = EndDate - DateTime.Now;
                RemainTime = remain > TimeSpan.Zero ? remain : TimeSpan.Zero;
                Ticked?.Invoke();
                if (RemainTime == TimeSpan.Zero)
                {
                    Completed?.Invoke();
                    return false;
                }
                return true;
            });
        }
    }
}
