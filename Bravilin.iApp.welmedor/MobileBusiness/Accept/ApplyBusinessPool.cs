/*
 * 订购新业务的列表: the businesses the user has asked to order in this run.
 */
using System.Collections;

namespace Bravilin.iApp.welmedor.MobileBusiness.Accept
{
	public class ApplyBusinessPool
	{
		private static ApplyBusinessPool _thisInstance = new ApplyBusinessPool();
		private ArrayList _arrApplyItems = new ArrayList();

		public static ApplyBusinessPool Instance
		{
			get { return _thisInstance; }
		}

		public void AddItem(AcceptBusinessListItem item)
		{
			_arrApplyItems.Add(item);
		}

		public void ReleaseMemory()
		{
			_arrApplyItems.Clear();
		}
	}
}
