/*
 * Represents one trade project for listing and bid-opening screens. Stored fields hold the data,
 * and read-only properties derive display text from them. Status and its color compare date_KP
 * with ServerTime and then look at CurFlowStatus. Hall names come from AreaCode, method names from
 * ZbFlag and project type from BCodeClass.
 */
using QuataNo.Models.BidOpenModel;

using System;
using System.Collections.Generic;

namespace QuataNo.Models.Entity
{
	public class TradeInfoEntity
	{
		public Guid KeyGuid { get; set; }

		/// <summary>
		/// Defaults to the device clock at construction. Unless it is overwritten, status is judged
		/// against that moment rather than the current time.
		/// </summary>
		public DateTime ServerTime { get; set; } = DateTime.Now;

		/// <summary>
		/// 应该是招标项目编码，但是现在也有为空，它的值为ProjectCode
		/// 也可以有效
		/// </summary>
		public string ProjectName { get; set; }

		//项目编号
		public string ProjectCode { get; set; }

		//开标厅
		public string BidOpenPlace
		{
			// An AreaCode outside the listed codes, null included, leaves the prefix empty, so
			// only KBRoom is returned. For example, 0203 with KBRoom A1 gives 市北分大厅A1.
			get
			{
				string cityString = "";
				switch (AreaCode)
				{
					case "0222":
						cityString = "市公共资源交易大厅";
						break;
					case "0202":
						cityString = "市南分大厅";
						break;
					case "0203":
						cityString = "市北分大厅";
						break;
					case "0216":
						cityString = "李沧分大厅";
						break;
					case "0214":
						cityString = "黄岛区公共资源交易中心";
						break;
					case "0205":
						cityString = "崂山区公共资源交易中心";
						break;
					case "0206":
						cityString = "城阳区公共资源交易中心";
						break;
					case "0208":
						cityString = "即墨区公共资源交易中心";
						break;
					case "0209":
						cityString = "胶州市公共资源交易中心";
						break;
					case "0211":
						cityString = "平度市公共资源交易中心";
						break;
					case "0212":
						cityString = "莱西市公共资源交易中心";
						break;
					case "0213":
						cityString = "保税区公共资源交易中心";
						break;
					case "0215":
						cityString = "高新区公共资源交易中心";
						break;
				}
				return cityString + KBRoom;
			}
		}

		//开标时间
		public DateTime BidOpenTime
		{
			// Returns date_KP under another name.
			get { return date_KP; }
		}

		//开标状态
		public string CurStatus
		{
			get
			{
				//开标时间还没到
				if (date_KP > ServerTime)
				{
					return "等待开标";
				}
				else
				{
					//如果开标流程已完成
					int flowStatus = CurFlowStatus.GetValueOrDefault();
					// A missing CurFlowStatus counts as 0. Once the opening time is reached, only
					// a status of 6 or more reads as finished, and 5 still reads as in progress.
					if (flowStatus > 5)
					{
						return "开标完成";
					}
					else
					{
						return "开标中";
					}
				}
			}
		}
		//开标状态颜色
		public string CurStatusColor
		{
			get
			{
				//开标时间还没到
				if (date_KP > ServerTime)
				{
					return "#8ccafa";
				}
				else
				{
					//如果开标流程已完成
					int flowStatus = CurFlowStatus.GetValueOrDefault();
					// Uses the same three cases as CurStatus, so the status and its color stay in
					// step: waiting, finished and in progress map to these three colors in that
					// order.
					if (flowStatus > 5)
					{
						return "#a5d7be";
					}
					else
					{
						return "#fa765c";
					}
				}
			}
		}

		/// <summary>
		/// Mirrors ID.
		/// </summary>
		public int KeyValue { get { return ID; } }

		// ViewModel中的ID
		public int ID { get; set; }

		public string RoomInfo { get; set; }

		//代理机构
		public string CorpDLName { get; set; }

		//招标机构
		public string CorpZBName { get; set; }

		//开标时间
		public DateTime date_KP { get; set; }

		//开标室
		public string KBRoom { get; set; }

		//评标室
		public string PBRoom { get; set; }

		//开标编号
		public string FlowCodeDzda { get; set; }

		//地区编码
		public string AreaCode { get; set; }

		//所在地区
		public string AreaCodeTitle { get; set; }

		//业务类型ID
		public int ZbKindClassID { get; set; }

		//业务类型（1政府采购2建设工程3国有产权4土地使用权5矿业权6药品采购7林权交易）
		public int BCodeClass { get; set; }

		//项目类型
		public string BCodeClassName
		{
			get
			{
				// Any BCodeClass other than 1, including 0 and the other listed types, is shown as
				// 建设工程.
				if (BCodeClass == 1)
					return "政府采购";
				else
					return "建设工程";
			}
		}

		public string Name { get; set; }

		public int DateMapId { get; set; }

		//投标项目名称
		public string BidName { get; set; }

		public int BidID { get; set; }

		public string bCodeName { get; set; }

		public DateTime DatePBStart { get; set; }

		public string Sum_ZJ { get; set; }

		public int PBResult { get; set; }

		public int? DZPBId { get; set; }

		public DateTime DateStart { get; set; }

		public Guid? MapGuid { get; set; }

		// 当前流程状态
		public int? CurFlowStatus
		{
			get; set;
		}

		/// <summary>
		/// 标段编号
		/// </summary>
		public int ZbFlag { get; set; }

		/// <summary>
		/// 标段名称
		/// </summary>
		public string ShowZbFlag
		{
			get
			{
				string outResult = "";
				// Unlisted codes, such as 7, 8 or negatives, match no case and give an empty
				// string.
				switch (ZbFlag)
				{
					case 0:
						outResult = "公开招标";
						break;
					case 1:
						outResult = "邀请招标";
						break;
					case 2:
						outResult = "直发包";
						break;
					case 3:
						outResult = "竞争性谈判";
						break;
					case 4:
						outResult = "单一来源采购";
						break;
					case 5:
						outResult = "询问采购";
						break;
					case 6:
						outResult = "竞争性磋商";
						break;
					case 9:
						outResult = "其他";
						break;
				}
				return outResult;
			}
		}

		public LoginEntity loginEntity { get; set; }

		/// <summary>
		/// 项目类型ID
		/// </summary>
		public int ClassId { get; set; } = 5110;

		/// <summary>
		/// 新书实体
		/// </summary>
		public XSDto XSDto { get; set; }

		/// <summary>
		/// 设置行高
		/// </summary>
		public int RowHeight
		{
			get
			{
				// Allows one 30-unit row per started block of 18 characters. For example, a
				// 40-character name gives ceil(40/18)=3, so the height is 90. A null ProjectName
				// counts as zero characters.
				return Convert.ToInt32(Math.Ceiling(Convert.ToDouble(ProjectName?.Length ?? 0) / 18) * 30);
			}
		}

		/// <summary>
		/// 扫码链接
		/// </summary>
		public string ZTBUrl { get; set; }

		public int? fid { get; set; }

		/// <summary>
		/// True whenever fid holds any value, including 0.
		/// </summary>
		public bool IsFid { get { return fid.HasValue; } }
	}
}
