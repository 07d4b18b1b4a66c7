/*
 * Defines bindable and transfer models for bill-of-quantity items and their media. ActivityNode
 * holds contract, bid and deduction figures along with an image count. QDItem and MediaNode
 * describe attached files, and PicViewModel holds a page's media collection. PeriodResult,
 * WlGroupResult, WlNode, Totallist and Group carry result data. The bindable setters raise
 * PropertyChanged under their own property name on every assignment, even when the value is
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace QuataNo.Models.DataModel
{
    /// <summary>
    /// Only ImgCount, IsVisible and BtnIsVisible notify; the numeric fields are plain properties,
    /// so bound views do not refresh when they are reassigned. Error is true only when Kl_qutity
    /// exceeds Ht_qutity: contract 10 with deduction 12 gives true, while 10 with 10 or 10 with 8
    /// gives false. If either value is NaN, neither comparison holds, so Error is true.
    /// </summary>
    public class ActivityNode:INotifyPropertyChanged
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public string Number { get; set; }

        /// <summary>
        /// 合同单价
        /// </summary>
        public double HtCost { get; set; }

        /// <summary>
        /// 合同工程量
        /// </summary>
        public float Ht_qutity { get; set; }
        
        /// <summary>
        /// 合同金额
        /// </summary>
        public float Ht_price { get; set; }
        
        public float Qutity { get; set; }
        
        public float Price { get; set; }

        /// <summary>
        /// 投标单价
        /// </summary>
        public float Cost { get; set; }
        
        public float Sq_qutity { get; set; }
        
        public float Sq_price { get; set; }
        
        public float Sq_Cost { get; set; }

        /// <summary>
        /// 扣分工程量
        /// </summary>
        public float Kl_qutity { get; set; }
        
        public float Lj_qutity { get; set; }
        
        public float Lj_Cost { get; set; }

        public string GroupName { get; set; }

        public string Unit { get; set; }

        public string Attr { get; set; }

        private int _imgCount;

        public int ImgCount
        {
            get { return _imgCount; }
            // Setting ImgCount notifies only ImgCount; bindings to BtnIsVisible refresh when
            // BtnIsVisible's setter is called.
            set { _imgCount = value;RaisedOnPropertyChanged("ImgCount"); }
        }
        /// <summary>
        /// 图片列表
        /// </summary>
        public ProjResult<QDItem> ImgList { get; set; }


        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null-conditional invoke makes raising with no subscribers a no-op.
        /// </summary>
        public void RaisedOnPropertyChanged(string _PropertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(_PropertyName));
        }

        private bool _isVisible;

        /// <summary>
        /// 是否显示扫描图标
        /// </summary>
        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value;RaisedOnPropertyChanged("IsVisible"); }
        }

        private bool _btnIsVisible;

        public bool BtnIsVisible
        {
            // Computed from ImgCount on each read: a count of 0 hides the button, and a count of 3
            // shows it.
            get { return ImgCount>0; }
            // The assigned value is ignored: the setter works out ImgCount > 0 again and raises
            // BtnIsVisible, so assigning true or false after changing ImgCount refreshes the
            // button binding.
            set { _btnIsVisible = ImgCount>0; RaisedOnPropertyChanged("BtnIsVisible"); }
        }

        /// <summary>
        /// 扣分单价
        /// </summary>
        public double Kl_Cost { get; set; }
        
        /// <summary>
        /// 报错提示
        /// </summary>
        public bool Error { get { if (Ht_qutity == Kl_qutity) { return false; }
                else if (Ht_qutity > Kl_qutity){return false; }
                else{ return true; } } }


    }
    
    /// <summary>
    /// A media item whose IsVideo and ImgSource are read-only and are set inside the FileName and
    /// Href setters, so FileName must be set before Href.
    /// </summary>
    public class QDItem:INotifyPropertyChanged
    {
        private string filename;

        public string FileName
        {
            get { return filename; }
            // A name ending in mp4 marks the item as a video, and the check is case-sensitive, so
            // clip.MP4 is not treated as a video. A null FileName throws here, because EndsWith is
            // called on it.
            set { filename = value;isVideo= filename.EndsWith("mp4");RaisedOnPropertyChanged("FileName"); }
        }
        private string remark;

        public string Remark
        {
            get { return remark; }
            set { remark = value;RaisedOnPropertyChanged("Remark"); }
        }
        private string href;

        public string Href
        {
            get { return href; }
            set {
                // The field is stored before ImgSource is built, so if building the URI throws,
                // href has already changed but Href is not announced.
                href = value;
                // isVideo comes from the most recent FileName. Setting Href first uses the earlier
                // flag, which is false by default.
                if(isVideo)
                    imgSource = "videoNode.jpg";
                else
                    imgSource = Xamarin.Forms.ImageSource.FromUri(new Uri(href));
                // Only Href is announced; bindings to ImgSource and IsVideo are not told that they
                // changed.
                RaisedOnPropertyChanged("Href"); }
        }
        private bool isVideo;

        public bool IsVideo
        {
            get { return isVideo; }
        }
        private Xamarin.Forms.ImageSource imgSource;

        public Xamarin.Forms.ImageSource ImgSource
        {
            get { return imgSource; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void RaisedOnPropertyChanged(string _PropertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(_PropertyName));
        }
    }

    /// <summary>
    /// Page-level model holding the project name, rich text, icon, header text and media
    /// collection.
    /// </summary>
    public class PicViewModel:INotifyPropertyChanged
    {
        private string projName;

        public string ProjName
        {
            get { return projName; }
            set { projName = value;RaisedOnPropertyChanged("ProjName"); }
        }

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string richText = "";

        public string RichText
        {
            get { return richText; }
            set { richText = value; RaisedOnPropertyChanged("RichText"); }
        }

        private string icon;
        public string Icon
        {
            get { return icon; }
            set { icon = value;RaisedOnPropertyChanged("Icon"); }
        }

        /// <summary>
        /// 右上角控件文本
        /// </summary>
        
        private string headerText;

        public string HeaderText
        {
            get { return headerText; }
            set { headerText = value;RaisedOnPropertyChanged("HeaderText"); }
        }

        private ObservableCollection<MediaNode> mediaNodes;

        public ObservableCollection<MediaNode> MediaNodes
        {
            get { return mediaNodes; }
            // Replacing the collection notifies here; adding or removing items is reported by the
            // ObservableCollection itself.
            set { mediaNodes = value;RaisedOnPropertyChanged("MediaNodes"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void RaisedOnPropertyChanged(string _PropertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(_PropertyName));
        }
    }

    /// <summary>
    /// Describes one selectable media file by path, raw bytes or both. Unlike QDItem, IsVideo is
    /// set directly rather than worked out from the file name.
    /// </summary>
    public class MediaNode:INotifyPropertyChanged
    {
        private string fileName;

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; RaisedOnPropertyChanged("FileName"); }
        }

        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; RaisedOnPropertyChanged("Id"); }
        }

        private string imgSource;

        public string ImgSource
        {
            get { return imgSource; }
            set { imgSource = value;RaisedOnPropertyChanged("ImgSource"); }
        }

        private bool isSelected;

        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value;RaisedOnPropertyChanged("IsSelected"); }
        }

        private bool isVideo;

        public bool IsVideo
        {
            get { return isVideo; }
            set { isVideo = value;RaisedOnPropertyChanged("IsVideo"); }
        }

        private byte[] fileBody;

        /// <summary>
        /// Stores the array reference as given, so later changes to that array show through.
        /// </summary>
        public byte[] FileBody
        {
            get { return fileBody; }
            set { fileBody = value;RaisedOnPropertyChanged("FileBody");}
        }

        private string filePath;

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; RaisedOnPropertyChanged("FilePath"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void RaisedOnPropertyChanged(string _PropertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(_PropertyName));
        }

    }

    public class PeriodResult
    {
        public bool Result { get; set; }

        public List<PeriodNode> data { get; set; }
    }

    /// <summary>
    /// Response wrapper holding a numeric code, message text and one WlNode payload.
    /// </summary>
    public class WlGroupResult
    {
        public int code { get; set; }
        public string msg { get; set; }
        public WlNode data { get; set; }
    }

    /// <summary>
    /// AvgRCJ and AvgPrice are typed object, so their runtime type depends on what is assigned; the
    /// min and max fields are float.
    /// </summary>
    public class WlNode
    {
        public int Qkid { get; set; }
        public string Number { get; set; }

        public string QdParamResult { get; set; }

        public string Unit { get; set; }

        public float MinRCJ { get; set; }
        public float MaxRCJ { get; set; }

        public object AvgRCJ { get; set; }
        public float MinPrice { get; set; }
        public float MaxPrice { get; set; }

        public object AvgPrice { get; set; }
        public List<Totallist> TotalList { get; set; }
    }

    /// <summary>
    /// Only IsVisible notifies; the statistics fields are plain properties.
    /// </summary>
    public class Totallist:INotifyPropertyChanged
    {
        private bool _isVisible;

        public int Index { get; set; }
        public int Count { get; set; }
        public float MAX { get; set; }
        public float MIN { get; set; }
        public float? AVG1 { get; set; }
        public int Count1 { get; set; }
        public float MAX1 { get; set; }
        public float MIN1 { get; set; }
        public float MinRCJ { get; set; }
        public float MaxRCJ { get; set; }
        public float MinR { get; set; }
        public float MaxR { get; set; }
        public float MinC { get; set; }
        public float MaxC { get; set; }
        public float MinJ { get; set; }
        public float MaxJ { get; set; }
        public float MinG { get; set; }
        public float MaxG { get; set; }
        public List<Group> Group { get; set; }
        public string QdIdStr { get; set; }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value;
                RaisedOnPropertyChanged("IsVisible");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void RaisedOnPropertyChanged(string _PropertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(_PropertyName));
        }
    }

    /// <summary>
    /// MAX, MIN, AVG and Percentage are nullable, but MinP and MaxP are not, so those two read 0
    /// when unset.
    /// </summary>
    public class Group
    {
        public string C { get; set; }
        public float? MAX { get; set; }
        public float? MIN { get; set; }
        public float? AVG { get; set; }
        public string U { get; set; }
        public string N { get; set; }
        public int K { get; set; }
        public float MinP { get; set; }
        public float MaxP { get; set; }
        public float? Percentage { get; set; }
    }
}
