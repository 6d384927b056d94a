/*
 * The app's loaded definitions: the main menu's business define list.
 */
using Bravilin.iApp.welmedor.ViewDefine;

namespace Application
{
	/// <summary>
	/// Holds the main menu's business define list as a single shared instance.
	/// </summary>
	public class MyDefine
	{
		/// <summary>
		/// The name of the file that LoadFromFile reads on the first access.
		/// </summary>
		public const string BUSINESS_DEFINE_FILE = "business_list.xml";

		private static MyDefine _thisInstance;
		private BusinessViewDefineList _businessDefine = new BusinessViewDefineList();

		public static MyDefine Instance
		{
			get
			{
				// The file is read only on the first access; every later access returns the same
				// instance and the same list.
				if (_thisInstance == null)
				{
					_thisInstance = new MyDefine();
					_thisInstance._businessDefine.LoadFromFile(BUSINESS_DEFINE_FILE);
				}
				return _thisInstance;
			}
		}

		public BusinessViewDefineList BusinessDefine
		{
			get { return _businessDefine; }
		}
	}
}
