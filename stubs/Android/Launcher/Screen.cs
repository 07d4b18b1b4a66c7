// Stand-in for the phone's screen and finger: it finds the page on top (modal stack, Shell tab and
// navigation stack, NavigationPage, popup pages), sends Appearing / Disappearing as pages come
// and go, prints a numbered line per visible element and operates the element a number names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using Rg.Plugins.Popup.Services;
using Stubs.Device;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Launcher
{
    /// <summary>
    /// Builds a numbered text picture of what the top page shows, and carries out taps, typing and
    /// picks on it. Render first calls UpdateAppearing, then walks the top page, or the popups,
    /// into the lines list. It then drops the lines that have no element, so the list index matches
    /// the printed number that Tap, Type and Pick look up, and those commands act on the layout of
    /// the last Render. Walk, Container, Children, Items and ListItems recurse through logical
    /// children, and seen keeps an element from being listed twice. Plain text under a tappable
    /// container is folded into that container's line, and CollectionView item views are built from
    /// templates and cached per ItemsView.
    /// </summary>
    internal sealed class Screen
    {
        sealed class Line
        {
            public Element Element;
            public Action Tap;
            public int Depth;
            public string Text;
        }

        readonly List<Line> lines = new List<Line>();
        readonly HashSet<object> seen = new HashSet<object>();
        readonly ConditionalWeakTable<ItemsView, Dictionary<object, View>> itemViews = new ConditionalWeakTable<ItemsView, Dictionary<object, View>>();
        List<Page> shown = new List<Page>();
        bool updating;

        static Page Base()
        {
            var main = Application.Current?.MainPage;
            var modal = main?.Navigation.ModalStack;
            return modal != null && modal.Count > 0 ? modal[modal.Count - 1] : main;
        }

        static IEnumerable<Page> Chain(Page p)
        {
            for (; p != null; p = Inner(p))
            {
                yield return p;
            }
        }

        static Page Inner(Page p)
        {
            switch (p)
            {
                case Shell shell:
                    var section = shell.CurrentItem?.CurrentItem;
                    if (section == null)
                    {
                        return null;
                    }
                    if (section.Stack.Count > 1)
                    {
                        return section.Stack[section.Stack.Count - 1];
                    }
                    return section.CurrentItem == null ? null : ((IShellContentController)section.CurrentItem).GetOrCreateContent();
                case NavigationPage nav:
                    return nav.CurrentPage;
                case TabbedPage tabs:
                    return tabs.CurrentPage;
                case FlyoutPage flyout:
                    return flyout.Detail;
                default:
                    return null;
            }
        }

        /// <summary>The pages on the screen, outermost first, popups last.</summary>
        public List<Page> Visible() => Chain(Base()).Concat(PopupNavigation.Instance.PopupStack).ToList();

        /// <summary>Pages that left get Disappearing (innermost first), pages that came get Appearing.</summary>
        public void UpdateAppearing()
        {
            if (updating)
            {
                return;
            }
            updating = true;
            try
            {
                for (int round = 0; round < 5; round++)
                {
                    var now = Visible();
                    if (now.SequenceEqual(shown))
                    {
                        break;
                    }
                    // A container whose current page stays (Shell under its own modal page) keeps it.
                    var gone = shown.Where(p => !now.Contains(p) && !(p is IPageContainer<Page> c && now.Contains(c.CurrentPage))).Reverse().ToList();
                    var came = now.Where(p => !shown.Contains(p)).ToList();
                    shown = now;
                    gone.ForEach(p => p.SendDisappearing());
                    foreach (var p in came)
                    {
                        // As a renderer does once it shows the page; the page's queued alerts go out then.
                        ((IVisualElementController)p).IsPlatformEnabled = true;
                        p.SendAppearing();
                    }
                }
            }
            finally
            {
                updating = false;
            }
        }

        /// <summary>The tab bar on the screen: Shell sections or TabbedPage children, with the current one.</summary>
        public List<(string Title, bool Current, Action Select)> Tabs()
        {
            var tabs = new List<(string, bool, Action)>();
            var chain = Chain(Base()).ToList();
            var host = chain.LastOrDefault(p => p is Shell || p is TabbedPage);
            if (host is Shell shell && shell.CurrentItem != null && Shell.GetTabBarIsVisible(chain.Last()))
            {
                var item = shell.CurrentItem;
                foreach (var s in ((IShellItemController)item).GetItems())
                {
                    tabs.Add((s.Title, s == item.CurrentItem, () => ((IShellItemController)item).ProposeSection(s, true)));
                }
            }
            else if (host is TabbedPage tp)
            {
                foreach (var c in tp.Children)
                {
                    tabs.Add((c.Title, c == tp.CurrentPage, () => tp.CurrentPage = c));
                }
            }
            return tabs.Count > 1 ? tabs : new List<(string, bool, Action)>();
        }

        public string Render()
        {
            UpdateAppearing();
            lines.Clear();
            seen.Clear();
            var sb = new StringBuilder();
            var chain = Chain(Base()).ToList();
            if (chain.Count == 0)
            {
                return "(no page)\n";
            }
            var leaf = chain.Last();
            var stack = leaf.Navigation.NavigationStack.Count;
            sb.Append("== ").Append(leaf.GetType().Name);
            if (!string.IsNullOrEmpty(leaf.Title))
            {
                sb.Append(": ").Append(leaf.Title);
            }
            if (Application.Current.MainPage.Navigation.ModalStack.Count > 0)
            {
                sb.Append(" [modal]");
            }
            sb.Append(stack > 1 ? $" [nav {stack}]" : "").Append(leaf.IsBusy ? " (busy)" : "").Append(" ==\n");
            var popups = PopupNavigation.Instance.PopupStack;
            // While a popup is open, only the popups are listed; the page behind it, which a phone
            // still draws under a popup, gets no lines.
            if (popups.Count == 0)
            {
                Body(leaf);
            }
            foreach (var popup in popups)
            {
                lines.Add(new Line { Text = "-- popup " + popup.GetType().Name + " --" });
                Body(popup);
            }
            int n = 0;
            foreach (var line in lines)
            {
                sb.Append(line.Element == null ? "    " : $"{++n,3} ").Append(' ', line.Depth * 2).Append(line.Text).Append('\n');
            }
            lines.RemoveAll(l => l.Element == null);
            var tabs = Tabs();
            if (tabs.Count > 0)
            {
                sb.Append("tabs: ").Append(string.Join(" | ", tabs.Select((t, i) => $"{i + 1} {t.Title}{(t.Current ? "*" : "")}"))).Append('\n');
            }
            return sb.ToString();
        }

        void Body(Page page)
        {
            var titleView = NavigationPage.GetTitleView(page) ?? Shell.GetTitleView(page);
            if (titleView != null)
            {
                Walk(titleView, 0, null);
            }
            foreach (var item in page.ToolbarItems)
            {
                Add(item, 0, $"[{item.Text}] (toolbar)");
            }
            Walk(page, 0, null);
        }

        Line Add(Element e, int depth, string text, Action tap = null)
        {
            var line = new Line { Element = e, Depth = depth, Text = text, Tap = tap };
            lines.Add(line);
            return line;
        }

        /// <summary>Plain text inside a tappable container goes into the container's line (summary).</summary>
        void Walk(Element e, int depth, List<string> summary)
        {
            if (e == null || !seen.Add(e) || (e is VisualElement v && !v.IsVisible))
            {
                return;
            }
            var (text, action, container) = Describe(e);
            if (container)
            {
                Container(e, depth, text, null);
                return;
            }
            if (text != null && !action && summary != null)
            {
                summary.Add(text);
            }
            else if (text != null)
            {
                Add(e, depth++, text);
            }
            Children(e, depth, summary);
        }

        void Container(Element e, int depth, string text, Action tap)
        {
            seen.Add(e);
            var line = Add(e, depth, text, tap);
            var inner = new List<string>();
            Children(e, depth + 1, inner);
            line.Text = (text + " " + string.Join(" | ", inner.Where(s => s != ""))).Trim();
        }

        void Children(Element e, int depth, List<string> summary)
        {
            switch (e)
            {
                case ListView list:
                    ListItems(list, depth);
                    break;
                case ItemsView items:
                    Items(items, depth, summary);
                    break;
                default:
                    foreach (var c in ((IElementController)e).LogicalChildren.ToList())
                    {
                        Walk(c, depth, summary);
                    }
                    break;
            }
        }

        static (string Text, bool Action, bool Container) Describe(Element e)
        {
            switch (e)
            {
                case Button b:
                    return ($"[{b.Text ?? Source(b.ImageSource)}]{Off(b)}", true, false);
                case ImageButton ib:
                    return ($"[{Source(ib.Source)}]{Off(ib)}", true, false);
                case Entry en:
                    return ($"entry({en.Placeholder}): {(en.IsPassword ? new string('*', en.Text?.Length ?? 0) : en.Text)}{Off(en)}", true, false);
                case Editor ed:
                    return ($"editor({ed.Placeholder}): {Clean(ed.Text)}{Off(ed)}", true, false);
                case SearchBar sb:
                    return ($"search({sb.Placeholder}): {sb.Text}", true, false);
                case CheckBox cb:
                    return (cb.IsChecked ? "[x]" : "[ ]", true, false);
                case Switch sw:
                    return ("switch " + (sw.IsToggled ? "on" : "off"), true, false);
                case RadioButton rb:
                    return ((rb.IsChecked ? "(o) " : "( ) ") + rb.Content, true, false);
                case Picker pk:
                    return ($"picker({pk.Title}): {pk.SelectedItem} {Choices(pk.Items)}", true, false);
                case CarouselView cv:
                    return ($"carousel {cv.Position + 1}/{cv.ItemsSource?.Cast<object>().Count() ?? 0}", true, false);
                case Label l:
                    var t = Clean(l.FormattedText != null ? string.Concat(l.FormattedText.Spans.Select(s => s.Text)) : l.Text);
                    return Tappable(l) ? ("tap: " + t, true, false) : (t == "" ? null : t, false, false);
                case Image im:
                    var src = Source(im.Source);
                    return Tappable(im) ? ("tap: image " + src, true, false) : (src == null ? null : "image " + src, false, false);
                case ActivityIndicator ai:
                    return (ai.IsRunning ? "(loading)" : null, false, false);
                case ProgressBar pb:
                    return ($"progress {pb.Progress:P0}", false, false);
                case WebView wv:
                    Load(wv);
                    return ("web " + (wv.Source is UrlWebViewSource u ? u.Url : wv.Source is HtmlWebViewSource h ? $"html({h.Html?.Length ?? 0} chars)" : ""), false, false);
                case IPickable p:
                    return ("pick " + Choices(p.Choices) + ":", true, true);
                case ITypeable _:
                    return ("type:", true, true);
                case ITappable _ when e is VisualElement { IsEnabled: false }:
                    // A disabled control takes no touch: it goes to the row beneath, as on a phone.
                    return (null, false, false);
                case ITappable _:
                    return ("tap:", true, true);
                case ICheckable c:
                    return (c.IsChecked ? "[x]" : "[ ]", true, true);
            }
            return Tappable(e) ? ("tap:", true, true) : (null, false, false);
        }

        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<WebView, WebViewSource> loaded = new System.Runtime.CompilerServices.ConditionalWeakTable<WebView, WebViewSource>();
        static readonly System.Net.Http.HttpClient web = new System.Net.Http.HttpClient();

        // As the native web view does once it is on screen: it loads its source, then the page hears Navigated.
        static async void Load(WebView wv)
        {
            // Unlike a platform web view, this renders nothing and sends no Navigating. For HTML
            // sources and non-http URLs it reports Success without fetching anything, and it
            // judges an http URL by the status code of one GET.
            var source = wv.Source;
            if (source == null || loaded.TryGetValue(wv, out var last) && last == source)
            {
                return;
            }
            loaded.AddOrUpdate(wv, source);
            var url = (source as UrlWebViewSource)?.Url;
            var result = WebNavigationResult.Success;
            if (url != null && url.StartsWith("http"))
            {
                try
                {
                    (await web.GetAsync(url)).EnsureSuccessStatusCode();
                }
                catch (Exception)
                {
                    result = WebNavigationResult.Failure;
                }
            }
            ((IWebViewController)wv).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, url, result));
        }

        static bool Tappable(Element e) => e is View v && v.GestureRecognizers.OfType<TapGestureRecognizer>().Any();

        static string Off(VisualElement v) => v.IsEnabled ? "" : " (disabled)";

        static string Choices(IEnumerable<string> choices) => "{" + string.Join("|", choices.Select((c, i) => $"{i}:{c}")) + "}";

        static string Clean(string text)
        {
            text = Regex.Replace(text ?? "", @"\s+", " ").Trim();
            return text.Length > 120 ? text.Substring(0, 120) + "…" : text;
        }

        static string Source(ImageSource s)
        {
            switch (s)
            {
                case FileImageSource f: return f.File;
                case UriImageSource u: return u.Uri?.ToString();
                case FontImageSource g: return g.Glyph;
                case null: return null;
                default: return s.GetType().Name;
            }
        }

        /// <summary>CollectionView / CarouselView: a view per item from the item template, as the platform builds them.</summary>
        void Items(ItemsView view, int depth, List<string> summary)
        {
            var cache = itemViews.GetOrCreateValue(view);
            var used = new HashSet<object>();
            // Views are made for the whole source at once, where a platform list builds only the
            // rows in view; a carousel keeps only the item at Position.
            var source = view.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            if (view is CarouselView carousel)
            {
                source = source.Skip(carousel.Position).Take(1).ToList();
            }
            if (view is StructuredItemsView structured && structured.Header is View header)
            {
                Walk(header, depth, summary);
            }
            foreach (var item in source)
            {
                if (view is GroupableItemsView g && g.IsGrouped)
                {
                    Item(view, cache, used, item, g.GroupHeaderTemplate, depth, summary, false);
                    foreach (var sub in (item as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>())
                    {
                        Item(view, cache, used, sub, view.ItemTemplate, depth, summary, true);
                    }
                }
                else
                {
                    Item(view, cache, used, item, view.ItemTemplate, depth, summary, true);
                }
            }
            if (source.Count == 0 && view.EmptyView != null)
            {
                if (view.EmptyView is View empty)
                {
                    Walk(empty, depth, summary);
                }
                else
                {
                    Add(view, depth, Clean(view.EmptyView.ToString()));
                }
            }
            foreach (var stale in cache.Keys.Where(k => !used.Contains(k)).ToList())
            {
                view.RemoveLogicalChild(cache[stale]);
                cache.Remove(stale);
            }
        }

        void Item(ItemsView owner, Dictionary<object, View> cache, HashSet<object> used, object item, DataTemplate template, int depth, List<string> summary, bool selectable)
        {
            if (item == null || (template == null && !selectable))
            {
                return;
            }
            if (!cache.TryGetValue(item, out var view))
            {
                if (template is DataTemplateSelector selector)
                {
                    template = selector.SelectTemplate(item, owner);
                }
                var content = template?.CreateContent();
                view = content as View ?? (content as ViewCell)?.View ?? new Label { Text = item.ToString() };
                view.BindingContext = item;
                owner.AddLogicalChild(view);
                cache[item] = view;
            }
            used.Add(item);
            if (selectable && owner is SelectableItemsView s && s.SelectionMode != SelectionMode.None)
            {
                bool selected = s.SelectionMode == SelectionMode.Single ? Equals(s.SelectedItem, item) : s.SelectedItems.Contains(item);
                Container(view, depth, selected ? "item*:" : "item:", () => Select(s, item));
            }
            else
            {
                Walk(view, depth, summary);
            }
        }

        static void Select(SelectableItemsView view, object item)
        {
            if (view.SelectionMode == SelectionMode.Single)
            {
                view.SelectedItem = item;
            }
            else if (!view.SelectedItems.Remove(item))
            {
                view.SelectedItems.Add(item);
            }
        }

        /// <summary>ListView: its cells as its templated items list makes them; a tap is a row tap.</summary>
        void ListItems(ListView list, int depth)
        {
            if (list.Header is View header)
            {
                Walk(header, depth, null);
            }
            var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            if (list.IsGroupingEnabled)
            {
                for (int g = 0; g < items.Count; g++)
                {
                    var group = items.GetGroup(g);
                    if (group.HeaderContent != null)
                    {
                        Cell(list, group.HeaderContent, depth, null);
                    }
                    for (int i = 0; i < group.Count; i++)
                    {
                        int gi = g, ii = i;
                        var cell = group[i];
                        Cell(list, cell, depth, () => list.NotifyRowTapped(gi, ii, cell));
                    }
                }
            }
            else
            {
                for (int i = 0; i < items.Count; i++)
                {
                    int ii = i;
                    var cell = items[i];
                    Cell(list, cell, depth, () => list.NotifyRowTapped(ii, cell));
                }
            }
            if (list.Footer is View footer)
            {
                Walk(footer, depth, null);
            }
        }

        void Cell(ListView list, Cell cell, int depth, Action tap)
        {
            if (!seen.Add(cell) || !cell.IsEnabled && tap == null)
            {
                return;
            }
            var text = tap == null ? "group:" : list.SelectedItem != null && Equals(list.SelectedItem, cell.BindingContext) ? "item*:" : "item:";
            // Only ViewCell and TextCell, which includes ImageCell as a subclass, get a line; a
            // SwitchCell or EntryCell, which a phone draws, is left out.
            if (cell is ViewCell vc)
            {
                if (vc.View != null && vc.View.IsVisible)
                {
                    seen.Add(vc.View);
                    var line = Add(cell, depth, text, tap);
                    var inner = new List<string>();
                    Children(vc.View, depth + 1, inner);
                    var own = Describe(vc.View).Text;
                    line.Text = (text + " " + string.Join(" | ", (own != null && own != "tap:" ? new[] { own } : new string[0]).Concat(inner))).Trim();
                }
            }
            else if (cell is TextCell tc)
            {
                Add(cell, depth, $"{text} {tc.Text} {tc.Detail}".Trim(), tap);
            }
        }

        Line At(int n)
        {
            if (n < 1 || n > lines.Count)
            {
                throw new ArgumentException($"no element {n} (1..{lines.Count})");
            }
            return lines[n - 1];
        }

        public void Tap(int n)
        {
            var line = At(n);
            if (line.Element is VisualElement v && !v.IsEnabled)
            {
                throw new ArgumentException("it is disabled");
            }
            if (line.Tap != null)
            {
                line.Tap();
                return;
            }
            switch (line.Element)
            {
                case IButtonController b:
                    b.SendPressed();
                    b.SendReleased();
                    b.SendClicked();
                    return;
                case CheckBox cb:
                    cb.IsChecked = !cb.IsChecked;
                    return;
                case Switch sw:
                    sw.IsToggled = !sw.IsToggled;
                    return;
                case RadioButton rb:
                    rb.IsChecked = true;
                    return;
                case ToolbarItem ti:
                    ((IMenuItemController)ti).Activate();
                    return;
                case ITappable t:
                    t.Tap();
                    return;
                case ICheckable c:
                    c.IsChecked = !c.IsChecked;
                    return;
                case View view when Tappable(view):
                    // Every TapGestureRecognizer fires, whatever its NumberOfTapsRequired, where a
                    // phone's single tap fires only those that need one tap.
                    foreach (var g in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                    {
                        g.SendTapped(view);
                    }
                    return;
            }
            throw new ArgumentException("nothing to tap there");
        }

        public void Type(int n, string text)
        {
            var e = At(n).Element;
            if (e is InputView input && (input.IsReadOnly || !input.IsEnabled))
            {
                throw new ArgumentException("it takes no input");
            }
            switch (e)
            {
                case Entry en:
                    // Unlike a keyboard, the whole text is set in one change and Completed is
                    // always sent, as if return were pressed after typing.
                    en.Text = text.Length > en.MaxLength ? text.Substring(0, en.MaxLength) : text;
                    ((IEntryController)en).SendCompleted();
                    return;
                case Editor ed:
                    ed.Text = text.Length > ed.MaxLength ? text.Substring(0, ed.MaxLength) : text;
                    ((IEditorController)ed).SendCompleted();
                    return;
                case SearchBar sb:
                    // The search button is always pressed after the text is set, which a user on a
                    // phone may not do.
                    sb.Text = text;
                    ((ISearchBarController)sb).OnSearchButtonPressed();
                    return;
                case ITypeable t:
                    t.Type(text);
                    return;
            }
            throw new ArgumentException("can't type there");
        }

        public void Pick(int n, int index)
        {
            var e = At(n).Element;
            int count = e is Picker p ? p.Items.Count : e is IPickable pk ? pk.Choices.Count : e is CarouselView cv ? cv.ItemsSource?.Cast<object>().Count() ?? 0 : -1;
            if (count < 0)
            {
                throw new ArgumentException("nothing to pick there");
            }
            if (index < 0 || index >= count)
            {
                throw new ArgumentException($"no choice {index} (0..{count - 1})");
            }
            switch (e)
            {
                case Picker picker:
                    picker.SelectedIndex = index;
                    break;
                case CarouselView carousel:
                    carousel.Position = index;
                    break;
                default:
                    ((IPickable)e).Pick(index);
                    break;
            }
        }
    }
}
