/*
 * The client application's shared state: the red counter of unread items shown on the menu.
 */
namespace Bravilin.iApp.welmedor.Common
{
	public class ClientApplication
	{
		private static ClientApplication _thisInstance = new ClientApplication();
		private RedCount _redCount = new RedCount();

		public static ClientApplication Instance
		{
			get { return _thisInstance; }
		}

		public RedCount RedCount
		{
			get { return _redCount; }
		}
	}

	/// <summary>
	/// 未读数量（红点）
	/// </summary>
	public class RedCount
	{
		private int _count;

		public int Count
		{
			get { return _count; }
			set { _count = value; }
		}

		public void Clean()
		{
			_count = 0;
		}
	}
}
