/*
 * Holds one corporation linked to a user, with its rights, keys, flow code and flags. IsSelected
 * is the only property that announces its changes; the rest are plain auto-properties.
 */
using System;

namespace QuataNo.Models.Entity
{
    public class AppCorpEntity : BaseEntity
    {
        private bool isSelected;

        public string UserGuid { get; set; } 

        public string CorpName { get; set; }

        public string SocialCreditCode { get; set; }

        public int RightCode { get; set; }

        public string KeyValue { get; set; }

        public string FlowCode { get; set; }

        public string AppUserKey { get; set; }

        public string IsAdmin { get; set; }

        public string Auth { get; set; }

        public string IsDefault { get; set; }

        public DateTime? CreateTime { get; set; }

        public DateTime? LastUpdateTime { get; set; }

        public bool IsSelected 
        { 
            get => isSelected;
            // The property name is passed as a string literal, so it has to be edited by hand if
            // the property is ever renamed.
            set
            {
                isSelected = value;
                OnRaisePropertyChanged("IsSelected");
            }
        }
    }
}
