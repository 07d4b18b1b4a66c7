/*
 * Builds the page's visual tree in code by registering three named controls, adding converter and
 * label-style resources, hiding the navigation and tab bars, and stacking a general popup, a
 * grouped list and a full-screen comment popup in one StackLayout. Each template gets its content
 * through a small loader object whose LoadDataTemplate calls back into the page when the template
 * is used. The list groups its items by their GroupName property.
 */
using QuataNo.Converters;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.PopupLayout;
using Syncfusion.XForms.ProgressBar;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp.ZaoJia
{
    public partial class ZJActivityInfoPage : ContentPage
    {
        private SfPopupLayout popupLayout;
        private SfListView projListView;
        private SfPopupLayout CommentLayout;

        /// <summary>
        /// Assigns the three fields and registers each one in the page's name scope, reusing an
        /// existing scope if one is set.
        /// </summary>
        private void InitializeComponent()
        {
            var rootLayout = new StackLayout();

            popupLayout = new SfPopupLayout();
            projListView = new SfListView();
            CommentLayout = new SfPopupLayout();

            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("popupLayout", popupLayout);
            if (popupLayout.StyleId == null)
            {
                popupLayout.StyleId = "popupLayout";
            }
            nameScope.RegisterName("projListView", projListView);
            if (projListView.StyleId == null)
            {
                projListView.StyleId = "projListView";
            }
            nameScope.RegisterName("CommentLayout", CommentLayout);
            if (CommentLayout.StyleId == null)
            {
                CommentLayout.StyleId = "CommentLayout";
            }

            var resources = new ResourceDictionary();
            Resources = resources;
            resources.Add("IndexToColorConverter", new IndexToColorConverter());
            resources.Add("IndexToColorConverter2", new IndexToColorConverter2());
            resources.Add("BoolToColorConverter", new BoolToColorConverter());
            resources.Add("IndexToGroupColorConverter", new IndexToGroupColorConverter());
            resources.Add("BoolToImageConverter", new BoolToImageConverter());
            resources.Add("ImageToBoolConverter", new ImageToBoolConverter());

            var settingLabelStyle = new Style(typeof(Label));
            settingLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#000000") });
            settingLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 14d });
            settingLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            settingLabelStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 40d });
            settingLabelStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
            resources.Add("SettingLabelStyle", settingLabelStyle);

            NavigationPage.SetHasNavigationBar(this, false);
            Shell.SetNavBarIsVisible(this, false);
            Shell.SetTabBarIsVisible(this, false);

            var pageTemplate = new ControlTemplate();
            var pageTemplateLoader = new PageTemplateLoader
            {
                parentValues = new object[] { pageTemplate, this },
                root = this
            };
            ((IDataTemplate)pageTemplate).LoadTemplate = pageTemplateLoader.LoadDataTemplate;
            ControlTemplate = pageTemplate;

            // General popup
            var popupView = new PopupView();
            popupLayout.StaysOpen = true;
            popupView.ShowFooter = false;
            popupView.ShowHeader = false;
            var popupTemplate = new DataTemplate();
            var popupTemplateLoader = new PopupTemplateLoader
            {
                parentValues = new object[] { popupTemplate, popupView, popupLayout, rootLayout, this },
                root = this
            };
            ((IDataTemplate)popupTemplate).LoadTemplate = popupTemplateLoader.LoadDataTemplate;
            popupView.ContentTemplate = popupTemplate;
            popupLayout.PopupView = popupView;
            rootLayout.Children.Add(popupLayout);

            // Grouped project list
            projListView.AutoFitMode = AutoFitMode.DynamicHeight;
            projListView.FocusBorderThickness = new Thickness(0);
            projListView.SelectionMode = Syncfusion.ListView.XForms.SelectionMode.None;
            projListView.IsScrollBarVisible = false;
            projListView.ItemTapped += projListView_ItemTapped;
            projListView.IsStickyGroupHeader = true;
            projListView.AllowGroupExpandCollapse = true;
            projListView.ItemSpacing = new Thickness(0);
            var dataSource = new Syncfusion.DataSource.DataSource();
            dataSource.GroupDescriptors.Add(new Syncfusion.DataSource.GroupDescriptor { PropertyName = "GroupName" });
            projListView.SetValue(SfListView.DataSourceProperty, dataSource);

            var groupHeaderTemplate = new DataTemplate();
            var groupHeaderTemplateLoader = new GroupHeaderTemplateLoader
            {
                parentValues = new object[] { groupHeaderTemplate, projListView, rootLayout, this },
                root = this
            };
            ((IDataTemplate)groupHeaderTemplate).LoadTemplate = groupHeaderTemplateLoader.LoadDataTemplate;
            projListView.GroupHeaderTemplate = groupHeaderTemplate;

            var itemTemplate = new DataTemplate();
            var itemTemplateLoader = new ItemTemplateLoader
            {
                parentValues = new object[] { itemTemplate, projListView, rootLayout, this },
                root = this
            };
            ((IDataTemplate)itemTemplate).LoadTemplate = itemTemplateLoader.LoadDataTemplate;
            projListView.ItemTemplate = itemTemplate;
            rootLayout.Children.Add(projListView);

            // Comments popup
            var commentView = new PopupView();
            CommentLayout.StaysOpen = true;
            commentView.ShowFooter = false;
            commentView.IsFullScreen = true;
            commentView.HeaderTitle = "评论 11";
            commentView.AnimationMode = AnimationMode.SlideOnBottom;
            commentView.ShowCloseButton = true;
            var commentTemplate = new DataTemplate();
            var commentTemplateLoader = new CommentTemplateLoader
            {
                parentValues = new object[] { commentTemplate, commentView, CommentLayout, rootLayout, this },
                root = this
            };
            ((IDataTemplate)commentTemplate).LoadTemplate = commentTemplateLoader.LoadDataTemplate;
            commentView.ContentTemplate = commentTemplate;
            CommentLayout.PopupView = commentView;
            rootLayout.Children.Add(CommentLayout);

            Content = rootLayout;
        }

        private sealed partial class PageTemplateLoader
        {
            internal object[] parentValues;
            internal ZJActivityInfoPage root;
            internal object LoadDataTemplate() => root.CreatePageTemplateContent();
        }

        private sealed class PopupTemplateLoader
        {
            internal object[] parentValues;
            internal ZJActivityInfoPage root;
            internal object LoadDataTemplate() => root.CreateBusyIndicatorContent();
        }

        private sealed class GroupHeaderTemplateLoader
        {
            internal object[] parentValues;
            internal ZJActivityInfoPage root;
            internal object LoadDataTemplate() => root.CreateGroupHeaderTemplate().CreateContent();
        }

        private sealed class ItemTemplateLoader
        {
            internal object[] parentValues;
            internal ZJActivityInfoPage root;
            /// <summary>
            /// Builds a new ItemTemplate on each call, passing it the same parentValues and page.
            /// </summary>
            internal object LoadDataTemplate() => new ItemTemplate { parentValues = parentValues, root = root }.LoadDataTemplate();
        }

        private sealed partial class ItemTemplate
        {
            internal object[] parentValues;
            internal ZJActivityInfoPage root;
        }

        private sealed class CommentTemplateLoader
        {
            internal object[] parentValues;
            internal ZJActivityInfoPage root;
            /// <summary>
            /// Reads the page's commentTemplate field only when the popup content is created, so
            /// that field must be set by then.
            /// </summary>
            internal object LoadDataTemplate() => root.commentTemplate.CreateContent();
        }
    }
}
