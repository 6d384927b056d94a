/*
 * Holds one top-level business entry: its code, name, target screen name, definition file,
 * parameter strings and a sub-menu list.
 * BusinessViewDefineList.LoadFromFile fills every property except SubViewDefineList, which stays
 * null.
 */
namespace Bravilin.iApp.welmedor.ViewDefine
{
	/// <summary>
	/// Summary description for BusinessViewDefine.
	/// </summary>
	public class BusinessViewDefineItem : ViewDefineItem
	{
		private string _businessCode;
		private string _businessName;
		private string _viewName;
		private string _viewDefineFile;
		/// <summary>
		/// Holds one string per ViewParam element, in document order, and is empty when there are
		/// none.
		/// </summary>
		private string[] _viewParam;

		private BusinessSubViewDefineList _subViewDefineList;

		public BusinessViewDefineItem()
		{
		}

		public override string Name
		{
			get{return this._businessName;}
		}


		public string BusinessCode
		{
			get{return this._businessCode;}
			set{this._businessCode = value;}
		}
		public string BusinessName
		{
			get{return this._businessName;}
			set{this._businessName = value;}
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
		
	}
}
