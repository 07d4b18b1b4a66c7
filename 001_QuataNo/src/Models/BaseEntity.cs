/*
 * Defines SQLite-mapped entities that raise property-change notifications: BaseEntity supplies a
 * string primary key and a helper that fires PropertyChanged, and UserInfoEntity stores one
 * account's login and profile fields in the UserInfo table.
 */
using SQLite;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace QuataNo.Models
{
    public class BaseEntity : INotifyPropertyChanged
    {

        public BaseEntity()
        {
        }

        [PrimaryKey]
        public string Id { get; set; }

        /// <summary>
        /// The caller's member name fills PropertyName automatically, so a property setter can call
        /// this with no argument; with no subscribed handler nothing is raised.
        /// </summary>
        protected void OnRaisePropertyChanged([CallerMemberName] string PropertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(PropertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    [Table("UserInfo")]
    public class UserInfoEntity : BaseEntity
    {
        public UserInfoEntity()
        {
        }

        public UserInfoEntity(string id, string userId, string account)
        {
            this.Id = id;
            Account = account;
        }

        public string Account { get; set; }

        public string Password { get; set; }

        public bool Rememb { get; set; }

        public string RealName { get; set; }

        public string NickName { get; set; }

        public string ServiceUrl { get; set; }

    }
}
