/*
 * Groups company bid rows for display. CorpInfoGroup is a named list of CorpInfo, and
 * GroupedCorpInfosViewModel holds a list of those groups together with a project name. Each
 * CorpInfo carries arrays of header labels, values, visibility flags and row indexes.
 */
using System.Collections.Generic;

namespace QuataNo.Models.BidOpenModel
{
    /// <summary>
    /// 分组过的公司基本信息视图模型
    /// </summary>
    public class GroupedCorpInfosViewModel
    {
        public List<CorpInfoGroup> CorpInfos { get; private set; } = new List<CorpInfoGroup>();

        public string ProjectName { get; set; }

        /// <summary>
        /// 公司分组信息模型进行初始化
        /// </summary>
        /// <param name="list">公司分组信息</param>
        public GroupedCorpInfosViewModel(List<CorpInfoGroup> list, string pname)
        {
            // Replaces the initial empty list with the caller's list, so a null argument leaves
            // CorpInfos null.
            this.CorpInfos = list;
            ProjectName = pname;
        }

        bool includeEmptyGroups;
    }

    /// <summary>
    /// 公司分类信息
    /// </summary>
    public class CorpInfoGroup : List<CorpInfo>
    {
        /// <summary>
        /// 新建公司分类信息
        /// </summary>
        /// <param name="name"></param>
        /// <param name="corpinfos"></param>
        public CorpInfoGroup(string name, List<CorpInfo> corpinfos)
            : base(corpinfos)
        {
            Name = name;
        }

        public string Name { get; private set; }
        /// <summary>
        /// Returning Name means anything that renders a group as text shows its name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// 公司信息
    /// </summary>
    public class CorpInfo
    {
        /// <summary>
        /// New instances start with a fixed default company name until it is set.
        /// </summary>
        public string CorpName { get; set; } = "测试1";
        public string Sum_zj { get; set; }
        public string[] HeaderShow { get; set; }

        public string[] HeaderValueShow { get; set; }
        public bool[] HeaderVisible { get; set; }
        public int[] RowIndex { get; set; }
    }

}
