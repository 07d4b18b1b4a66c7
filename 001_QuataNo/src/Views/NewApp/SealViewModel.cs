/*
 * Holds seal image lists for three seal categories (personal, corporate and legal representative),
 * each paired with a flag saying whether that category has no seals, for a view to read. The
 * constructor sets the defaults: the personal category is marked empty, while the corporate and
 * legal representative lists each start with one image entry. Setters only assign their backing
 * fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace QuataNo.Views.NewApp
{
    /// <summary>
    /// 单个印章信息
    /// </summary>
    public class SealInfo 
    {
        /// <summary>
        /// 印章图片URL
        /// </summary>
        public string Uri { get; set; }
    }

    /// <summary>
    /// 印章类型下印章列表信息
    /// </summary>
    public class SealViewModel :INotifyPropertyChanged
    {
        /// <summary>
        /// 本人
        /// </summary>
        private List<SealInfo> personSealList;
        public List<SealInfo> PersonSealList
        {
            get => personSealList;
            set => personSealList = value;
        }
        private bool personSealIsEmpty;
        /// <summary>
        /// This flag is stored separately from the list and not computed from its count, so callers
        /// changing a list must update the matching flag too.
        /// </summary>
        public bool PersonSealIsEmpty
        {
            get => personSealIsEmpty;
            set => personSealIsEmpty = value;
        }

        /// <summary>
        /// 企业
        /// </summary>
        private List<SealInfo> corpSealList;
        public List<SealInfo> CorpSealList
        {
            get => corpSealList;
            set => corpSealList = value;
        }
        private bool corpSealIsEmpty;
        public bool CorpSealIsEmpty
        {
            get => corpSealIsEmpty;
            set => corpSealIsEmpty = value;
        }

        /// <summary>
        /// 法人
        /// </summary>
        private List<SealInfo> legalManSealList;
        public List<SealInfo> LegalManSealList
        {
            get => legalManSealList;
            set => legalManSealList = value;
        }
        private bool legalManSealIsEmpty;
        public bool LegalManSealIsEmpty
        {
            get => legalManSealIsEmpty;
            set => legalManSealIsEmpty = value;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public SealViewModel()
        {
            // PersonSealList is left null here, so readers must check it before enumerating.
            PersonSealIsEmpty = true;
            CorpSealIsEmpty = false;
            CorpSealList = new List<SealInfo>();
            // Each category flagged non-empty starts with exactly one entry, matching its false
            // flag.
            CorpSealList.Add(new SealInfo() { Uri = "http://www.yinzhang8.com.cn/seal/img/0.gif" });
            LegalManSealIsEmpty = false;
            LegalManSealList = new List<SealInfo>();
            LegalManSealList.Add(new SealInfo() { Uri = "http://www.yinzhang8.com.cn/seal/img/0.gif" });
        }
    }
}
