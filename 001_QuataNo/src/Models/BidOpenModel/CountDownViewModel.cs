/*
 * Drives a countdown display. The tick-taking constructor sets an end time that many ticks after
 * now, then starts the CountDown helper and subscribes to its events. Each tick rewrites
 * CountDownTitle as hh:mm:ss. On completion it sets a final title or calls back, depending on
 * TimeName, and then unsubscribes. LoadAsync and UnloadAsync need that constructor, because only
 * it creates _countDown.
 */
using System;
using System.Threading.Tasks;
using QuataNo.CommonUtils;

namespace QuataNo.Models.BidOpenModel
{
	/// <summary>
	/// 计时器模型
	/// </summary>
	public class CountDownViewModel : BaseViewModel
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="ticks">倒计时持续时间tick</param>
		/// <param name="timeName">计时名称</param>
		public CountDownViewModel(long ticks, string timeName = "开标", Action<bool> countDownComplete = null)
		{
			Ticks = ticks;
			TimeName = timeName;
			this.countDownComplete = countDownComplete;
			// A tick is 100 nanoseconds, so 6,000,000,000 ticks ends ten minutes from now.
			_countDown = new CountDown
			{
				EndDate = DateTime.Now.Add(new TimeSpan(ticks))
			};

			// The returned task is not awaited here; it has already completed, because the base
			// returns a completed task.
			LoadAsync();
		}

		public CountDownViewModel() { }

		public long Ticks { get; set; }
		public string TimeName { get; set; }

		private string _countDownTitle;
		public string CountDownTitle
		{
			get => _countDownTitle;
			set => SetProperty(ref _countDownTitle, value);
		}

		/// <summary>
		/// 加载计时器数据
		/// </summary>
		/// <returns></returns>
		public override Task LoadAsync()
		{
			// 开始倒计时
			_countDown.Start(1);

			// 注册倒计时相关事件
			_countDown.Ticked += OnCountdownTicked;
			_countDown.Completed += OnCountdownCompleted;
			return base.LoadAsync();
		}

		public override Task UnloadAsync()
		{
			_countDown.Ticked -= OnCountdownTicked;
			_countDown.Completed -= OnCountdownCompleted;
			return base.UnloadAsync();
		}
		// 倒计时时间
		private CountDown _countDown;

		void OnCountdownTicked()
		{
			// Whole days are counted into the hours, so 26 hours left shows
			// as 26.
			int hours = (int)_countDown.RemainTime.TotalHours;
			int mins = _countDown.RemainTime.Minutes;
			int secs = _countDown.RemainTime.Seconds;
			// Each part is zero-padded to two digits. For example, 1 h 5 min 9 s left gives
			// 01:05:09, and 125 hours keeps all three digits.
			CountDownTitle = $"{(hours < 10 ? "0" + hours : hours.ToString())}:{(mins < 10 ? "0" + mins : mins.ToString())}:{(secs < 10 ? "0" + secs : secs.ToString())}";
		}

		private Action<bool> countDownComplete;
		void OnCountdownCompleted()
		{
			// Only 多轮报价 reports through the callback, always passing true. Names that match no
			// case leave the title at its last ticked text.
			switch (TimeName)
			{
				case "开标":
					CountDownTitle = "开标中";
					break;
				case "解密":
					CountDownTitle = "解密时间到";
					break;
				case "开标记录":
					CountDownTitle = "开标记录时间到";
					break;
				case "多轮报价":
					countDownComplete?.Invoke(true);
					break;
				default:
					break;
			}

			// Detaching both handlers means the title no longer changes after completion.
			UnloadAsync();
		}
	}
}
