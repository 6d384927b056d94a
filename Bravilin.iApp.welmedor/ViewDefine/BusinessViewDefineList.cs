/*
 * Keeps the app's top-level business entries, read from an XML config file, and pushes a new
 * screen onto a navigation stack. The static constructor creates one shared list, reached through
 * Instance. The public constructor still allows separate lists. LoadFromFile replaces the contents
 * with one item per /BusinessList/Business node. GotoView does not read the loaded list.
 */
using System;
using Bravilin.iApp.iPhoneAppClientMsg;
using MonoTouch.UIKit;

namespace Bravilin.iApp.welmedor.ViewDefine
{
	/// <summary>
	/// Summary description for BusinessViewDefine.
	/// </summary>
	public class BusinessViewDefineList
	{
		private System.Collections.ArrayList  _arrBusinessDefineItems = new System.Collections.ArrayList();
		private System.Collections.Hashtable _htBusinessDefineItems = new System.Collections.Hashtable();

		#region 单态
		/// <summary>
		/// Assigned only by the static constructor, which runs before Instance is first read, so
		/// Instance does not return null.
		/// </summary>
		private static BusinessViewDefineList _thisIntance;
		public static BusinessViewDefineList Instance 
		{
			get
			{
				return _thisIntance;
			}
		}

		static BusinessViewDefineList()
		{
			_thisIntance = new BusinessViewDefineList();
		}
		#endregion

		public BusinessViewDefineList()
		{
		}

		/// <summary>
		/// 添加业务
		/// </summary>
		public void AddItem( BusinessViewDefineItem item )
		{
			_arrBusinessDefineItems.Add(item);
		}


		public int	ItemCount
		{
			get
			{
				return this._arrBusinessDefineItems.Count;
			}
		}

		

		/// <summary>
		/// 从配置文件中装入
		/// </summary>
		public void LoadFromFile(string sBusinessListFileName)
		{
			// Clearing first means a repeated load replaces the list rather than appending to it.
			this._arrBusinessDefineItems.Clear();

            string sRootDictory = Bravilin.iApp.Common.FileHelper.AppPath;
			// The parts are joined by plain concatenation, so AppPath must end with a path
			// separator.
			sBusinessListFileName = sRootDictory + "Resources/config/" + sBusinessListFileName;
			System.Xml.XmlDocument xmlBusinessList = new System.Xml.XmlDocument();
			xmlBusinessList.XmlResolver = null;
			try
			{
				xmlBusinessList.Load( sBusinessListFileName );

				System.Xml.XmlNodeList nodes = xmlBusinessList.SelectNodes("/BusinessList/Business");
				foreach(System.Xml.XmlNode node in nodes)
				{
					BusinessViewDefineItem item = new BusinessViewDefineItem();
					// Each of these four child elements must be present. A missing one makes
					// SelectSingleNode return null, and InnerText then throws an exception that
					// reaches the caller.
					item.BusinessCode = node.SelectSingleNode("BusinessCode").InnerText;
					item.BusinessName = node.SelectSingleNode("BusinessName").InnerText;
					item.ViewName = node.SelectSingleNode("ViewName").InnerText;
					item.ViewDefineFile = node.SelectSingleNode("ViewDefineFile").InnerText;

                    System.Xml.XmlNodeList xmlViewParamNodes = node.SelectNodes("ViewParam");
					// For example, two ViewParam children give a two-element array in document
					// order.
					string[] viewParam = new string[xmlViewParamNodes.Count];

					for (int i = 0; i < xmlViewParamNodes.Count; i++)
					{
						viewParam[i] = xmlViewParamNodes[i].InnerText;
					}

					item.ViewParam = viewParam;

					this.AddItem(item);
				}
			}
			catch( Exception ex )
			{
				throw ex;
			}

		}

		/// <summary>
		/// 按名称检索业务
		/// </summary>
		public System.Collections.Generic.List<BusinessViewDefineItem> SearchItem( string sText )
		{
			System.Collections.Generic.List<BusinessViewDefineItem> items = new System.Collections.Generic.List<BusinessViewDefineItem>();
			foreach( BusinessViewDefineItem item in this._arrBusinessDefineItems )
			{
				if( !string.IsNullOrEmpty( sText ) && item.BusinessName.Contains( sText ) )
					items.Add( item );
			}
			return items;
		}

		/// <summary>
		/// 第index项
		/// </summary>
		public BusinessViewDefineItem this[ int index ]
		{
			get { return (BusinessViewDefineItem)this._arrBusinessDefineItems[index]; }
		}

		public void GotoView( UIViewController controller )
		{
			// The controller must sit inside a navigation controller, or NavigationController is
			// null and the call throws. The new screen is built from the sthisip value in the
			// client message head and pushed with animation.
			controller.NavigationController.PushViewController( Bravilin.iApp.View.BaseViewController.CreateViewController(MainClientApp.Instance.MessageProcessor.ClientMsgHead.sthisip) , true );
		}
	}
}
