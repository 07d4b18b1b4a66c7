/*
 * Holds bindable pricing values and a list of DlbjMXEntity detail rows. Every setter goes through
 * SetProperty, so PropertyChanged fires only when the stored value actually changes.
 */
using QuataNo.Models.BidOpenModel;
using QuataNo.Services;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using QuataNo.Models.Entity;

namespace QuataNo.ViewModels
{
    public class DLBJViewModel : INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// Starts as the string "0", so setting it to "0" again raises no event.
        /// </summary>
        private string totalPrice = "0";
        public string TotalPrice
        {
            get => totalPrice;
            set => SetProperty(ref totalPrice, value);
        }
        private string priceType;
        public string PriceType
        {
            get => priceType;
            set => SetProperty(ref priceType, value);
        }

        private string roundTime;
        public string RoundTime
        {
            get => roundTime;
            set => SetProperty(ref roundTime, value);
        }

        #endregion

        #region bindable properties
        /// <summary>
        /// SetProperty compares lists by reference, so only assigning a different list notifies;
        /// editing the current list in place does not update bindings.
        /// </summary>
        private List<DlbjMXEntity> dlbjMXNtts;
        public List<DlbjMXEntity> DlbjMXNtts
        {
            get { return dlbjMXNtts; }
            set { SetProperty(ref dlbjMXNtts, value); }
        }
        #endregion
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 刷新UI
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// 设置属性值并通知
        /// </summary>
        private bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // Uses object.Equals, so strings compare by content and lists by reference. For
            // example, setting TotalPrice from "0" to "12.5" stores the new value, raises
            // PropertyChanged("TotalPrice") and returns true.
            if (object.Equals(storage, value))
                return false;

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
