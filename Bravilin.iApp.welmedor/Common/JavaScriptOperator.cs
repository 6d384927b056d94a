/*
 * The web view helper: its cache of pages lies in Library/Caches/WebCache.
 */
using Bravilin.iPhoneUtil;

namespace Bravilin.iApp.welmedor.Common
{
	public class JavaScriptOperator
	{
		private static JavaScriptOperator _thisInstance = new JavaScriptOperator();

		public static JavaScriptOperator Instance
		{
			get { return _thisInstance; }
		}

		/// <summary>
		/// 释放webview的缓存
		/// </summary>
		public void ClearCache()
		{
			IPhoneUtility.deleteAllFile(IPhoneUtility.HomeDirectory + "/Library/Caches/WebCache");
		}
	}
}
