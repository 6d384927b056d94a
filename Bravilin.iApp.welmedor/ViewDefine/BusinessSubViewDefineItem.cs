/*
 * Holds the settings for one sub-menu entry: title, description, icon name, target screen name,
 * definition file, parameter strings, a nested sub-menu list and a data packet.
 * BusinessSubViewDefineList.LoadFromFile fills everything except the nested list and the packet.
 */
using Bravilin.Net.XmlPacket;

namespace Bravilin.iApp.welmedor.ViewDefine
{
	/// <summary>
	/// Summary description for BusinessSubViewDefineItem.
	/// </summary>
	public class BusinessSubViewDefineItem
	{
		private string _title;
		private string _desc;
		private string _iconName;

		private string _viewName;
		private string _viewDefineFile;
		/// <summary>
		/// Holds one string per ViewParam element, in document order. The array is empty, not null,
		/// when the loader finds no ViewParam elements.
		/// </summary>
		private string[] _viewParam;

		private BusinessSubViewDefineList _subViewDefineList;
		private XmlPacket _subViewDataPacket;//从iPhone端传来的数据包

		public BusinessSubViewDefineItem()
		{
		
		}

		public string Title
		{
			get{return this._title;}
			set{this._title = value;}
		}
		public string Desc
		{
			get{return this._desc;}
			set{this._desc = value;}
		}
		public string IconName
		{
			get{return this._iconName;}
			set{this._iconName = value;}
		}
		public string ViewName
		{
			get{return this._viewName;}
			set{this._viewName = value;}
		}
		public string ViewDefineFile
		{
			get{return this._viewDefineFile;}
			set{this._viewDefineFile = value;}
		}
		public string[] ViewParam
		{
			get{return this._viewParam;}
			set{this._viewParam = value;}
		}
		public BusinessSubViewDefineList SubViewDefineList
		{
			get{return this._subViewDefineList;}
			set{this._subViewDefineList = value;}	
		}
		public XmlPacket SubViewDataPacket
		{
			get{return this._subViewDataPacket;}
			set{this._subViewDataPacket = value;}
		}
	}
}
