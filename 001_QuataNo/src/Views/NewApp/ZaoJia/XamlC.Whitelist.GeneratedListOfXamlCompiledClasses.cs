/*
 * Builds a comment screen in code: a tree view lists each Conversation with its Replies as child
 * nodes, all expanded, and a bottom input posts through a tap command, with every binding
 * resolving against the ChatInfo set as the grid's context.
 */
using QuataNo.Behaviors;
using QuataNo.Converters;
using QuataNo.Models.DataModel;
using QuataNo.ViewModels;
using Syncfusion.TreeView.Engine;
using Syncfusion.XForms.TextInputLayout;
using Syncfusion.XForms.TreeView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace QuataNo.Views.NewApp.ZaoJia {
    [XamlFilePath ("Views\\NewApp\\ZaoJia\\CommentView.xaml")]
    public partial class CommentView : global::Xamarin.Forms.ContentView {
        private SfTreeView treeView;

        public string Name { get; set; }

        private void InitializeComponent() {
            var resources = new ResourceDictionary();
            resources.Add("RepliesTextConverter", new RepliesTextConverter());
            resources.Add("RepliesCountConverter", new RepliesCountConverter());
            resources.Add("DateConverter", new DateConverter());
            Resources = resources;

            SetValue(NavigationPage.HasNavigationBarProperty, false);
            SetValue(Shell.NavBarIsVisibleProperty, false);
            SetValue(Shell.TabBarIsVisibleProperty, false);

            var grid = new Grid();
            grid.BindingContext = new ChatInfo();
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            treeView = new SfTreeView {
                StyleId = "treeView",
                Indentation = 52d,
                ExpanderWidth = 0d,
                SelectionMode = Syncfusion.XForms.TreeView.SelectionMode.None,
                NotificationSubscriptionMode = NotificationSubscriptionMode.CollectionChange | NotificationSubscriptionMode.PropertyChange,
                ItemTemplateContextType = ItemTemplateContextType.Item,
                NodeSizeMode = NodeSizeMode.Dynamic,
                AutoExpandMode = AutoExpandMode.AllNodesExpanded
            };
            treeView.SetBinding(SfTreeView.ItemsSourceProperty, new Binding("Conversations"));

            var templateSelector = new ItemTemplateSelector();

            var conversationTemplate = new DataTemplate();
            var conversationLoader = new ConversationTemplateLoader {
                parentValues = new object[] { conversationTemplate, templateSelector, treeView, grid, this },
                root = this
            };
            ((Xamarin.Forms.Internals.IDataTemplate)conversationTemplate).LoadTemplate = conversationLoader.LoadDataTemplate;
            templateSelector.ConversationTemplate = conversationTemplate;

            var replyTemplate = new DataTemplate();
            var replyLoader = new ReplyTemplateLoader {
                parentValues = new object[] { replyTemplate, templateSelector, treeView, grid, this },
                root = this
            };
            ((Xamarin.Forms.Internals.IDataTemplate)replyTemplate).LoadTemplate = replyLoader.LoadDataTemplate;
            templateSelector.ReplyTemplate = replyTemplate;

            treeView.ItemTemplate = templateSelector;
            treeView.Behaviors.Add(new AutoFitTreeViewBehavior());
            treeView.HierarchyPropertyDescriptors.Add(new HierarchyPropertyDescriptor {
                TargetType = typeof(Conversation),
                ChildPropertyName = "Replies"
            });
            grid.Children.Add(treeView);

            var inputLayout = new SfTextInputLayout {
                TrailingViewPosition = ViewPosition.Inside,
                ReserveSpaceForAssistiveLabels = false,
                ContainerType = ContainerType.Filled,
                UnfocusedColor = Color.FromHex("#E4E4E4"),
                BackgroundColor = Color.White,
                OutlineCornerRadius = 22d,
                Padding = new Thickness(8d, 0d, 8d, 8d)
            };
            Grid.SetRow(inputLayout, 2);

            var publishLabel = new Label {
                Text = "发布",
                TextColor = Color.FromHex("#8CCAFA"),
                FontSize = 14d,
                FontAttributes = FontAttributes.Bold,
                HeightRequest = 40d,
                WidthRequest = 40d,
                VerticalTextAlignment = TextAlignment.Center
            };
            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("NewConversationCommand"));
            publishLabel.GestureRecognizers.Add(tapGesture);
            inputLayout.TrailingView = publishLabel;

            var messageEntry = new Entry {
                Placeholder = "请在此评论......",
                FontSize = 13d
            };
            messageEntry.SetBinding(Entry.TextProperty, new Binding("ConversationMessage"));
            inputLayout.InputView = messageEntry;
            grid.Children.Add(inputLayout);

            Content = grid;
        }

        private sealed partial class ConversationTemplateLoader {
            internal object[] parentValues;
            internal CommentView root;
            /// <summary>
            /// Runs each time the tree view builds a conversation row, creating a new
            /// CommentItemTemplate owned by this view.
            /// </summary>
            internal object LoadDataTemplate() => new CommentItemTemplate { Owner = root }.LoadDataTemplate();
        }

        private sealed class ReplyTemplateLoader {
            internal object[] parentValues;
            internal CommentView root;
            internal object LoadDataTemplate() => root.LoadCommentTemplate();
        }
    }
}
