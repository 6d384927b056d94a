/*
 * Collects the entries of the main view's submenu in an ArrayList subclass. Each entry carries a
 * title, a description and an icon name. Entries are appended in call order, either as prebuilt
 * items or built from three strings by the second AddItem overload.
 */
using System.Collections;

namespace Bravilin.iApp.welmedor.GUI.MainView
{
	/// <summary>
	/// 主界面下级菜单项目
	/// </summary>
	public class MainViewMenuPoolItem
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public MainViewMenuPoolItem()
		{
		}

		private string _title;
		/// <summary>
		/// 标题
		/// </summary>
		public string Title { set { _title = value; } }

		private string _desc;
		/// <summary>
		/// 说明
		/// </summary>
		public string Desc { set { _desc = value; } }

		private string _iconName;
		/// <summary>
		/// 图标
		/// </summary>
		public string IconName { set { _iconName = value; } }
	}

	/// <summary>
	/// 主界面下一级菜单数据池
	/// </summary>
	public class MainViewMenuPool : ArrayList
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public MainViewMenuPool()
			: base()
		{
		}

		/// <summary>
		/// 增加子菜单项目
		/// </summary>
		/// <param name="item">子菜单项目</param>
		public void AddItem(MainViewMenuPoolItem item)
		{
			// There is no check here, so null or repeated items are stored as given.
			this.Add(item);
		}

		/// <summary>
		/// 增加子菜单项目
		/// </summary>
		/// <param name="sTitle">标题</param>
		/// <param name="sDesc">说明</param>
		/// <param name="sIconName">图标</param>
		public void AddItem(string sTitle, string sDesc, string sIconName)
		{
			// 构造项目
			MainViewMenuPoolItem item = new MainViewMenuPoolItem();
			// The values go into write-only properties and cannot be read back through the item.
			item.Title = sTitle;
			item.Desc = sDesc;
			item.IconName = sIconName;

			// 插入项目
			this.Add(item);
		}
	}
}
