/*
 * Builds, in code, the view for one comment entry of a tree list. It shows a tinted card with the
 * author's name, a converted date, the message and a reply icon, followed by an input row with a
 * trailing publish label that shows only while the item is in edit mode. Item bindings read paths
 * under Content of each item's binding context, while both tap commands come from treeView's
 * binding context and receive the whole item as their parameter. FindResource supplies the date
 * converter, the icon glyph and the icon font.
 */
using QuataNo.Behaviors;
using QuataNo.Converters;
using Syncfusion.XForms.TextInputLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp.ZaoJia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommentView : ContentView
    {
        public CommentView()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        /// <summary>
        /// Looks in this view's own resources first, so a local entry overrides an application-wide
        /// one with the same key. It then falls back to Application.Current, and returns null when
        /// neither has the key or no application exists. Callers cast the result directly, so a
        /// missing key gives a null converter, text or font rather than an exception.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        /// <summary>
        /// Returns a new view tree on each call, so each caller gets its own controls and bindings.
        /// All item bindings are relative, so the tree needs a binding context whose Content
        /// carries Name, TextColor, Date, Message, ReplyMessage and IsInEditMode.
        /// </summary>
        private View LoadCommentTemplate()
        {
            var root = new Grid
            {
                Padding = new Thickness(0, 1, 0, 1)
            };
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // The second row is exactly one unit high and holds the divider drawn under the item.
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });

            var content = new StackLayout();

            var frame = new Frame
            {
                BackgroundColor = Color.FromHex("#EFF6FF"),
                HasShadow = false,
                CornerRadius = 5f,
                Margin = new Thickness(0, 8, 8, 0),
                Padding = new Thickness(8)
            };

            var commentGrid = new Grid();
            commentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            commentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            commentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            commentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            // The fixed 20-unit right column holds the reply icon. The date and message span both
            // columns, so below the first row they use that width too.
            commentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20) });

            var nameLabel = new Label
            {
                WidthRequest = 60,
                VerticalOptions = LayoutOptions.Start,
                FontAttributes = FontAttributes.Bold,
                FontSize = 12
            };
            nameLabel.SetBinding(Label.TextProperty, new Binding("Content.Name"));
            nameLabel.SetBinding(Label.TextColorProperty, new Binding("Content.TextColor"));
            Grid.SetColumn(nameLabel, 0);
            Grid.SetRow(nameLabel, 0);
            commentGrid.Children.Add(nameLabel);

            var dateLabel = new Label
            {
                Margin = new Thickness(8, 0, 0, 0),
                TextColor = Color.FromHex("#757575"),
                VerticalOptions = LayoutOptions.Start,
                FontAttributes = FontAttributes.None,
                FontSize = 10
            };
            // The date passes through the DateConverter resource. If that key is absent, the
            // converter is null and the raw value is bound without conversion.
            dateLabel.SetBinding(Label.TextProperty, new Binding("Content.Date", converter: (IValueConverter)FindResource("DateConverter")));
            Grid.SetRow(dateLabel, 1);
            Grid.SetColumn(dateLabel, 0);
            Grid.SetColumnSpan(dateLabel, 2);
            commentGrid.Children.Add(dateLabel);

            var messageLabel = new Label
            {
                Margin = new Thickness(8, 0, 0, 0),
                TextColor = Color.FromHex("#212121"),
                FontSize = 13
            };
            messageLabel.SetBinding(Label.TextProperty, new Binding("Content.Message"));
            Grid.SetRow(messageLabel, 2);
            Grid.SetColumn(messageLabel, 0);
            Grid.SetColumnSpan(messageLabel, 2);
            commentGrid.Children.Add(messageLabel);

            var replyIcon = new Label
            {
                Text = (string)FindResource("message"),
                TextColor = Color.Black,
                FontSize = 18,
                FontFamily = (string)FindResource("IconFonts"),
                HorizontalOptions = LayoutOptions.End
            };
            Grid.SetRow(replyIcon, 0);
            Grid.SetColumn(replyIcon, 1);
            var replyTap = new TapGestureRecognizer();
            // With treeView as source, the path resolves against treeView's binding context
            // instead of the item's. The "." parameter binding passes the item's own binding
            // context to the command.
            replyTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ReplyEditCommand", source: treeView));
            replyTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            replyIcon.GestureRecognizers.Add(replyTap);
            commentGrid.Children.Add(replyIcon);

            frame.Content = commentGrid;
            content.Children.Add(frame);

            var inputLayout = new SfTextInputLayout
            {
                TrailingViewPosition = ViewPosition.Inside,
                ReserveSpaceForAssistiveLabels = false,
                BackgroundColor = Color.Transparent,
                UnfocusedColor = Color.FromHex("#E4E4E4"),
                ContainerType = ContainerType.Filled,
                OutlineCornerRadius = 22,
                Margin = new Thickness(0, 0, 8, 0)
            };
            // The whole input row, including the publish label, is visible only while
            // Content.IsInEditMode is true.
            inputLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("Content.IsInEditMode"));

            var publishLabel = new Label
            {
                Text = "发布",
                TextColor = Color.FromHex("#8CCAFA"),
                FontSize = 14,
                FontAttributes = FontAttributes.Bold,
                HeightRequest = 40,
                WidthRequest = 40,
                VerticalTextAlignment = TextAlignment.Center
            };
            var publishTap = new TapGestureRecognizer();
            // Publishing uses NewReplyCommand from the same treeView context and also passes the
            // item. The entry below writes into that item's Content.ReplyMessage through the
            // Entry.Text binding.
            publishTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NewReplyCommand", source: treeView));
            publishTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            publishLabel.GestureRecognizers.Add(publishTap);
            inputLayout.TrailingView = publishLabel;

            var replyEntry = new Entry
            {
                Placeholder = "请在此评论......",
                FontSize = 12
            };
            replyEntry.SetBinding(Entry.TextProperty, new Binding("Content.ReplyMessage"));
            var editTrigger = new DataTrigger(typeof(Entry))
            {
                Binding = new Binding("Content.IsInEditMode"),
                Value = "True"
            };
            // When IsInEditMode matches the trigger value, FocusTriggerAction runs on entry, so
            // the text box takes focus as the input row appears.
            editTrigger.EnterActions.Add(new FocusTriggerAction());
            replyEntry.Triggers.Add(editTrigger);
            inputLayout.InputView = replyEntry;

            content.Children.Add(inputLayout);
            root.Children.Add(content);

            var divider = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#E4E4E4")
            };
            Grid.SetRow(divider, 1);
            // The divider goes into row 1. The content stack has no row set, so it sits in row 0.
            root.Children.Add(divider);

            return root;
        }
    }
}
