/*
 * Reply holding two separate lists, notices and promotions, of HTMSNoticeAndPromotionRespItem
 * entries. Each entry carries an id, title, description, icon and action.
 * NoticeList and PromotionList must each be assigned before its count or add method is
 * called. The detail requests take an id, which matches the Id field of these items.
 */
namespace  Bravilin.App.HTCC.Message
{
	using System;
	using System.Collections;
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSNoticeAndPromotionRespItem 的摘要说明。
	/// </summary>
	public class HTMSNoticeAndPromotionRespItem
	{
		private string			_id;
		private string			_title;
		private string			_desc;
		private string			_icon;
		private string			_action;

		#region Properties

		public string Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public string Title
		{
			get
			{
				return _title;
			}
			set
			{
				_title = value;
			}
		}

		public string Desc
		{
			get
			{
				return _desc;
			}
			set
			{
				_desc = value;
			}
		}

		public string Icon
		{
			get
			{
				return _icon;
			}
			set
			{
				_icon = value;
			}
		}

		public string Action
		{
			get
			{
				return _action;
			}
			set
			{
				_action = value;
			}
		}
		#endregion

	}

	/// <summary>
	///		HTMSNoticeAndPromotionResp 的摘要说明。
	/// </summary>
	public class HTMSNoticeAndPromotionResp : HTMResponseBase
	{
		/// <summary>
		/// Null until NoticeList is set; NoticeCount and AddNoticeItem throw NullReferenceException
		/// before that.
		/// </summary>
		private ArrayList _noticeList;
		/// <summary>
		/// Null until PromotionList is set; the two lists are independent, so setting one does not
		/// make the other usable.
		/// </summary>
		private ArrayList _promotionList;

		#region Properties

		public ArrayList NoticeList
		{
			get
			{
				return _noticeList;
			}
			set 
			{
				_noticeList = value;
			}
		}

		public ArrayList PromotionList
		{
			get
			{
				return _promotionList;
			}
			set 
			{
				_promotionList = value;
			}
		}

		public int NoticeCount
		{
			get 
			{
				return _noticeList.Count;
			}
		}

		public int PromotionCount
		{
			get 
			{
				return _promotionList.Count;
			}
		}
		#endregion

		/// <summary>
		/// Appends in call order; nothing prevents adding the same Id twice.
		/// </summary>
		public void AddNoticeItem(HTMSNoticeAndPromotionRespItem item)
		{
			_noticeList.Add(item);
		}

		public void AddPromotionItem(HTMSNoticeAndPromotionRespItem item)
		{
			_promotionList.Add(item);
		}

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			if (_noticeList != null)
			{
				foreach (HTMSNoticeAndPromotionRespItem item in _noticeList)
				{
					AddListItem("NoticeList", "Id", item.Id, "Title", item.Title, "Desc", item.Desc, "Icon", item.Icon, "Action", item.Action);
				}
			}
			if (_promotionList != null)
			{
				foreach (HTMSNoticeAndPromotionRespItem item in _promotionList)
				{
					AddListItem("PromotionList", "Id", item.Id, "Title", item.Title, "Desc", item.Desc, "Icon", item.Icon, "Action", item.Action);
				}
			}
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_noticeList = new ArrayList();
			foreach (Hashtable values in GetListItems("NoticeList"))
			{
				HTMSNoticeAndPromotionRespItem item = new HTMSNoticeAndPromotionRespItem();
				item.Id = (string)values["Id"];
				item.Title = (string)values["Title"];
				item.Desc = (string)values["Desc"];
				item.Icon = (string)values["Icon"];
				item.Action = (string)values["Action"];
				AddNoticeItem(item);
			}
			_promotionList = new ArrayList();
			foreach (Hashtable values in GetListItems("PromotionList"))
			{
				HTMSNoticeAndPromotionRespItem item = new HTMSNoticeAndPromotionRespItem();
				item.Id = (string)values["Id"];
				item.Title = (string)values["Title"];
				item.Desc = (string)values["Desc"];
				item.Icon = (string)values["Icon"];
				item.Action = (string)values["Action"];
				AddPromotionItem(item);
			}
		}

		public void SaveNoticeListToTVMenu(string sTVMenuFileName)
		{
			SaveListToTVMenu(_noticeList, sTVMenuFileName);
		}

		public void SavePromotionListToTVMenu (string sTVMenuFileName)
		{
			SaveListToTVMenu(_promotionList, sTVMenuFileName);
		}

		/// <summary>
		/// 每项存为一个菜单项，ActionParameter 为其 Id（详情请求用）
		/// </summary>
		private static void SaveListToTVMenu(ArrayList list, string sTVMenuFileName)
		{
			Bravilin.iApp.welmedor.GUI.TVMenu.TVMenuDefine menu = new Bravilin.iApp.welmedor.GUI.TVMenu.TVMenuDefine();
			foreach (HTMSNoticeAndPromotionRespItem item in list)
			{
				Bravilin.iApp.welmedor.GUI.TVMenu.TVMenuItem menuItem = new Bravilin.iApp.welmedor.GUI.TVMenu.TVMenuItem();
				menuItem.Title = item.Title;
				menuItem.Desc = item.Desc;
				menuItem.Icon = item.Icon;
				menuItem.Action = item.Action;
				menuItem.ActionParameter = item.Id;
				menu.AddItem(menuItem);
			}
			menu.SaveToConfigFile(sTVMenuFileName);
		}
	}
}
