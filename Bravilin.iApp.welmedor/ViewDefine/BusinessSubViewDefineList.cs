/*
 * Builds a list of sub-menu entries from an XML file in the app's Resources/config folder. Each
 * /Menu/Group/MenuItem node in every group becomes one BusinessSubViewDefineItem. The loader does
 * not fill Title, SubTitle or IconName.
 */
using System;
using System.Xml;

namespace Bravilin.iApp.welmedor.ViewDefine
{
	/// <summary>
	/// Summary description for BusinessSubViewDefineList.
	/// </summary>
	public class BusinessSubViewDefineList
	{
		private	System.Collections.ArrayList	_arrBusinessSubViewDefineItems = new System.Collections.ArrayList();
		private string _title;
		private string _subTitle;
		private string _iconName;

		public BusinessSubViewDefineList()
		{
		}

		public string Title
		{
			set{this._title = value;}
		}
		
		public string SubTitle
		{
			set{this._subTitle = value;}
		}

		public string IconName
		{
			set{this._iconName = value;}
		}
		

		/// <summary>
		/// 添加一个分类下的功能菜单数据项
		/// </summary>
		public void AddItem( BusinessSubViewDefineItem item )
		{
			_arrBusinessSubViewDefineItems.Add( item );
		}


		public int	ItemCount
		{
			get
			{
				return this._arrBusinessSubViewDefineItems.Count;
			}
		}

		/// <summary>
		/// 第index项
		/// </summary>
		public BusinessSubViewDefineItem this[ int index ]
		{
			get { return (BusinessSubViewDefineItem)this._arrBusinessSubViewDefineItems[index]; }
		}

		
		/// <summary>
		/// 从配置文件中装入菜单数据项
		/// </summary>
		public void LoadFromFile(string sBusinessListFileName)
		{
			// Because the list is cleared first, a second load replaces the earlier entries
			// instead of adding to them. Items added earlier through AddItem are also lost.
			this._arrBusinessSubViewDefineItems.Clear();

			string sRootDictory = Bravilin.iApp.Common.FileHelper.AppPath;
			// The parts are joined by plain concatenation, so AppPath is expected to end with a
			// path separator.
			sBusinessListFileName = sRootDictory + "Resources/config/" + sBusinessListFileName;
			XmlDocument xmlBusinessList = new XmlDocument();
			// With a null resolver, loading does not fetch external DTDs or entities.
			xmlBusinessList.XmlResolver = null;
			try
			{
				// A missing file or malformed XML throws here, and the catch passes the error on
				// to the caller. Items are added one at a time, so an error partway through leaves
				// the list partly filled.
				xmlBusinessList.Load( sBusinessListFileName );

				XmlNodeList nodes = xmlBusinessList.SelectNodes("/Menu/Group/MenuItem");
				foreach(XmlNode node in nodes)
				{
					BusinessSubViewDefineItem item = new BusinessSubViewDefineItem();
					// SelectSingleNode returns null for a missing child. Each of these five
					// elements must therefore exist, or InnerText throws a NullReferenceException.
					item.Title = node.SelectSingleNode("Title").InnerText;
					item.Desc = node.SelectSingleNode("Desc").InnerText;
					item.IconName = node.SelectSingleNode("IconName").InnerText;
					item.ViewName = node.SelectSingleNode("ViewName").InnerText;
					item.ViewDefineFile = node.SelectSingleNode("ViewDefineFile").InnerText;

					XmlNodeList xmlViewParamNodes = node.SelectNodes("ViewParam");
					// The array is sized to the number of ViewParam children. For example, three
					// ViewParam elements give a three-element array; no ViewParam elements give an
					// empty one.
					string[] viewParam = new string[xmlViewParamNodes.Count];

					for (int i = 0; i < xmlViewParamNodes.Count; i++)
					{
						viewParam[i] = xmlViewParamNodes[i].InnerText;
					}

					item.ViewParam = viewParam;

					this.AddItem(item);
				}
			}
			catch ( Exception ex )
			{
				throw ex;
			}
		}
		
	}
}
