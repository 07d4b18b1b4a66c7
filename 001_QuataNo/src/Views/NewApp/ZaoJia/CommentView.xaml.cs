/*
 * Builds, in code, the visual tree for one comment in a tree view of comments. A nested template
 * class holds a reference to its owning view, looks up the view's element named "treeView", and
 * assembles a grid with an avatar, a framed name/date/message block, a replies toggle row, a reply
 * input and a separator. Item fields are bound through the node's Content property, while taps
 * call commands taken from the tree view's own binding context with the node as parameter. Icons,
 * fonts and converters come from the view's resources first and the application's resources
 * second.
 */
using QuataNo.Behaviors;
using Syncfusion.XForms.TextInputLayout;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp.ZaoJia
{
    public partial class CommentView : ContentView
    {
        /// <summary>
        /// Produces one item's layout per call, so every comment row gets its own set of controls
        /// and bindings.
        /// </summary>
        private sealed class CommentItemTemplate
        {
            /// <summary>
            /// Must be set before LoadDataTemplate runs, since the method dereferences it on its
            /// first line to find the tree view.
            /// </summary>
            internal CommentView Owner;

            /// <summary>
            /// Returns a new root Grid on each call; each row's bindings resolve against whatever
            /// binding context the tree view later gives the returned grid.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Captured once and used as the explicit source of the three command bindings
                // below, so commands resolve against the tree view's binding context rather than
                // the item's.
                var treeView = Owner.FindByName<object>("treeView");

                var itemGrid = new Grid { Padding = new Thickness(0, 1, 0, 1) };
                // A fresh scope per item lets "replyGrid" and "conversationEntry" be registered
                // once in every row without the names clashing between rows.
                var nameScope = new NameScope();
                NameScope.SetNameScope(itemGrid, nameScope);
                // Row 0 holds the comment content and row 1 is a fixed one-unit strip for the
                // separator; column 0 takes the remaining width and column 1 fits the picture.
                itemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                itemGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var profileImage = new Image
                {
                    Margin = new Thickness(7, 8, 0, 8),
                    HeightRequest = 42,
                    WidthRequest = 42,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Start
                };
                // The picture sits in column 1, which sizes to the picture, while the content stack is
                // added to column 0 without a column set; changing either width changes how the
                // picture and the text share the row.
                Grid.SetColumn(profileImage, 1);
                // The "Content." prefix means the item's binding context is a node whose Content
                // object carries the comment's fields.
                profileImage.SetBinding(Image.SourceProperty, "Content.ProfileIcon");
                itemGrid.Children.Add(profileImage);

                var contentStack = new StackLayout { Margin = new Thickness(7, 0, 0, 0) };

                var messageFrame = new Frame
                {
                    HasShadow = false,
                    CornerRadius = 5,
                    Margin = new Thickness(0, 8, 8, 0),
                    Padding = new Thickness(0)
                };

                // Three auto rows stack name, date and message; the second column is fixed at 20
                // units to hold the edit icon beside the name.
                var messageGrid = new Grid();
                messageGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                messageGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                messageGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                messageGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                messageGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20) });

                var nameLabel = new Label
                {
                    WidthRequest = 60,
                    VerticalOptions = LayoutOptions.Start,
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 13
                };
                nameLabel.SetBinding(Label.TextProperty, "Content.Name");
                nameLabel.SetBinding(Label.TextColorProperty, "Content.TextColor");
                Grid.SetRow(nameLabel, 0);
                Grid.SetColumn(nameLabel, 0);
                messageGrid.Children.Add(nameLabel);

                // The glyph text and its icon font are both looked up by key, so the icon only
                // renders if both resources exist and are strings.
                var editLabel = new Label
                {
                    Text = (string)FindResource("message"),
                    TextColor = Color.Black,
                    FontSize = 18,
                    FontFamily = (string)FindResource("IconFonts"),
                    HorizontalOptions = LayoutOptions.End
                };
                Grid.SetRow(editLabel, 0);
                Grid.SetColumn(editLabel, 1);
                var editTap = new TapGestureRecognizer();
                // ReplyEditCommand is read from the tree view's BindingContext, not from the
                // comment itself.
                editTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ReplyEditCommand", source: treeView));
                // The path "." passes the item's whole binding context, the node, as the command
                // parameter.
                editTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                editLabel.GestureRecognizers.Add(editTap);
                messageGrid.Children.Add(editLabel);

                var dateLabel = new Label
                {
                    Margin = new Thickness(8, 0, 0, 0),
                    TextColor = Color.FromHex("#757575"),
                    VerticalOptions = LayoutOptions.Start,
                    FontFamily = "Regular",
                    FontSize = 10
                };
                // The date text passes through the "DateConverter" resource; a missing key or a
                // value that is not an IValueConverter fails at this cast.
                dateLabel.SetBinding(Label.TextProperty, new Binding("Content.Date", converter: (IValueConverter)FindResource("DateConverter")));
                Grid.SetRow(dateLabel, 1);
                Grid.SetColumn(dateLabel, 0);
                // Spanning both columns lets the date use the width under the edit icon too.
                Grid.SetColumnSpan(dateLabel, 2);
                messageGrid.Children.Add(dateLabel);

                var messageLabel = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    Margin = new Thickness(8, 0, 0, 0),
                    TextColor = Color.FromHex("#212121"),
                    FontSize = 13
                };
                messageLabel.SetBinding(Label.TextProperty, "Content.Message");
                Grid.SetRow(messageLabel, 2);
                Grid.SetColumn(messageLabel, 0);
                Grid.SetColumnSpan(messageLabel, 2);
                messageGrid.Children.Add(messageLabel);

                messageFrame.Content = messageGrid;
                contentStack.Children.Add(messageFrame);

                var replyGrid = new Grid
                {
                    StyleId = "replyGrid",
                    Margin = new Thickness(8, 6, 0, 6),
                    RowSpacing = 0,
                    ColumnSpacing = 0
                };
                ((INameScope)nameScope).RegisterName("replyGrid", replyGrid);
                // The replies row appears only when the comment's IsNeedExpand is true, and
                // tapping anywhere on it runs ExpandActionCommand with the node.
                replyGrid.SetBinding(VisualElement.IsVisibleProperty, "Content.IsNeedExpand");
                replyGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                replyGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                var expandTap = new TapGestureRecognizer();
                expandTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ExpandActionCommand", source: treeView));
                expandTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                replyGrid.GestureRecognizers.Add(expandTap);

                var repliesTextLabel = new Label
                {
                    TextColor = Color.FromHex("#212121"),
                    FontSize = 12,
                    VerticalOptions = LayoutOptions.Fill
                };
                Grid.SetColumn(repliesTextLabel, 0);
                // This binding reads IsExpanded directly on the node, not through Content, so the
                // label text follows the tree's own expand state.
                repliesTextLabel.SetBinding(Label.TextProperty, new Binding("IsExpanded", converter: (IValueConverter)FindResource("RepliesTextConverter")));
                replyGrid.Children.Add(repliesTextLabel);

                var repliesCountLabel = new Label
                {
                    TextColor = Color.FromHex("#212121"),
                    FontSize = 12,
                    VerticalOptions = LayoutOptions.Fill
                };
                Grid.SetColumn(repliesCountLabel, 1);
                // The reply count comes from Content.Replies through "RepliesCountConverter",
                // placed in the star column after the toggle text.
                repliesCountLabel.SetBinding(Label.TextProperty, new Binding("Content.Replies", converter: (IValueConverter)FindResource("RepliesCountConverter")));
                replyGrid.Children.Add(repliesCountLabel);

                contentStack.Children.Add(replyGrid);

                // The filled input with a rounded outline is shown only while Content.IsInEditMode
                // is true, so it stays hidden until edit mode is switched on.
                var replyInput = new SfTextInputLayout
                {
                    TrailingViewPosition = ViewPosition.Inside,
                    ReserveSpaceForAssistiveLabels = false,
                    BackgroundColor = Color.Transparent,
                    UnfocusedColor = Color.FromHex("#E4E4E4"),
                    ContainerType = ContainerType.Filled,
                    OutlineCornerRadius = 22,
                    Margin = new Thickness(0, 0, 8, 0)
                };
                replyInput.SetBinding(VisualElement.IsVisibleProperty, "Content.IsInEditMode");

                var sendLabel = new Label
                {
                    Text = "发布",
                    TextColor = Color.FromHex("#8CCAFA"),
                    FontSize = 14,
                    FontAttributes = FontAttributes.Bold,
                    HeightRequest = 40,
                    WidthRequest = 40,
                    VerticalTextAlignment = TextAlignment.Center
                };
                var sendTap = new TapGestureRecognizer();
                // The trailing send label runs NewReplyCommand from the tree view's context, again
                // with the node as parameter.
                sendTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NewReplyCommand", source: treeView));
                sendTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                sendLabel.GestureRecognizers.Add(sendTap);
                replyInput.TrailingView = sendLabel;

                var conversationEntry = new Entry
                {
                    StyleId = "conversationEntry",
                    Placeholder = "Enter the reply",
                    FontSize = 12
                };
                ((INameScope)nameScope).RegisterName("conversationEntry", conversationEntry);
                // Entry.Text binds two-way by default, so typed text is written back to
                // Content.ReplyMessage for the send command to read.
                conversationEntry.SetBinding(Entry.TextProperty, "Content.ReplyMessage");
                // When the IsInEditMode binding matches the trigger value, the enter action runs
                // FocusTriggerAction on this entry.
                var editModeTrigger = new DataTrigger(typeof(Entry))
                {
                    Binding = new Binding("Content.IsInEditMode"),
                    Value = "True"
                };
                editModeTrigger.EnterActions.Add(new FocusTriggerAction());
                conversationEntry.Triggers.Add(editModeTrigger);
                replyInput.InputView = conversationEntry;

                contentStack.Children.Add(replyInput);
                itemGrid.Children.Add(contentStack);

                var separator = new BoxView
                {
                    HeightRequest = 1,
                    BackgroundColor = Color.FromHex("#E4E4E4")
                };
                // Only a row is set, so the separator stays in column 0 and does not run under the
                // picture column.
                Grid.SetRow(separator, 1);
                itemGrid.Children.Add(separator);

                return itemGrid;
            }

            /// <summary>
            /// Resolves a resource key by checking the owning view's dictionary first, so a
            /// view-level entry overrides an application-level one with the same key.
            /// </summary>
            private object FindResource(string key)
            {
                // A null Owner or an Owner with no resource dictionary skips straight to the
                // application lookup.
                if (Owner != null && Owner.Resources != null && Owner.Resources.TryGetValue(key, out var value))
                {
                    return value;
                }
                // This line reads the application's dictionary through its indexer, so the key
                // must exist there whenever the view does not define it.
                return Application.Current.Resources[key];
            }
        }
  }
}
