/*
 * Abstract base for bid-opening view models whose load and unload hooks complete at once unless a
 * subclass overrides them.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace QuataNo.Models.BidOpenModel
{
	/// <summary>
	/// 开标页面ViewModel基页，实现了初始化数据加载接口和卸载接口
	/// </summary>
	public abstract class BaseViewModel : QuataNo.ViewModels.BaseViewModel
	{
		public virtual Task LoadAsync()
			=> Task.CompletedTask;

		public virtual Task UnloadAsync()
			=> Task.CompletedTask;
	}
}
