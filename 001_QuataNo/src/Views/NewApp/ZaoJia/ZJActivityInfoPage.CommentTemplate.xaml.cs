/*
 * Gives the page one reusable template for showing comments.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp.ZaoJia
{
    public partial class ZJActivityInfoPage : ContentPage
    {
        /// <summary>
        /// The factory runs once per displayed item, so each gets its own CommentView.
        /// </summary>
        private readonly DataTemplate commentTemplate = new DataTemplate(() => new CommentView());
    }
}
