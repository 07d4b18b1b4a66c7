// Stand-in for Rg.Plugins.Popup's PopupNavigation: the stack of popup pages above the app's
// pages (the launcher shows PopupStack above the page on top). A page appears as it is pushed
// and disappears as it is popped, as the plug-in sends them.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation
    {
        public static PopupNavigation Instance { get; } = new PopupNavigation();

        private readonly List<PopupPage> stack = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack => stack;

        public Task PushAsync(PopupPage page)
        {
            page.Parent = Application.Current?.MainPage;
            stack.Add(page);
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public Task PopAsync()
        {
            if (stack.Count == 0)
            {
                throw new InvalidOperationException("No Page in PopupStack");
            }
            var page = stack[stack.Count - 1];
            stack.RemoveAt(stack.Count - 1);
            page.SendDisappearing();
            page.Parent = null;
            return Task.CompletedTask;
        }
    }
}
