/*
 * One chat row bound by the list. Its four string properties raise PropertyChanged under their own
 * names when set, so editing a row that is already shown refreshes its cells. TemplateType is a
 * plain auto-property that raises nothing, so it should be set before the row is added.
 * Preserve(AllMembers) asks the linker to keep every member, since bindings reach them by name.
 */
using Syncfusion.DataSource;
using System;
using System.ComponentModel;
using Xamarin.Forms.Internals;

namespace QuataNo.ViewModels
{
    [Preserve(AllMembers = true)]
    public class MessageInfo : INotifyPropertyChanged
    {
        #region Feilds
        private string text;

        private string profileImage;

        private string dateTime;

        private string username;
        #endregion
        public string Text
        {
            get { return this.text; }
            set
            {
                this.text = value;
                this.OnPropertyChanged("Text");
            }
        }
        public string ProfileImage
        {
            get
            {
                return this.profileImage;
            }
            set
            {
                this.profileImage = value;
                this.OnPropertyChanged("ProfileImage");
            }
        }

        /// <summary>
        /// This is preformatted text, not a System.DateTime; incoming rows use the default date
        /// format and outgoing rows use HH:mm.
        /// </summary>
        public string DateTime
        {
            get
            {
                return this.dateTime;
            }
            set
            {
                this.dateTime = value;
                this.OnPropertyChanged("DateTime");
            }
        }

        public string Username
        {
            get
            {
                return this.username;
            }
            set
            {
                this.username = value;
                this.OnPropertyChanged("Username");
            }
        }

        /// <summary>
        /// Gets or sets the type of the template.
        /// </summary>
        /// <value>
        /// The type of the template.
        /// </value>
        public TemplateType TemplateType { get; set; }

        #region constructor
        public MessageInfo()
        {
        }

        #endregion

        #region Event Handler
        public event PropertyChangedEventHandler PropertyChanged;

        #region Method
        /// <summary>
        /// Setters pass their names as literal strings because there is no CallerMemberName here,
        /// so a renamed property must have its string updated too.
        /// </summary>
        protected void OnPropertyChanged(string Property = "")
        {

            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(Property));
            }

        }

        #endregion
        #endregion
    }

}
