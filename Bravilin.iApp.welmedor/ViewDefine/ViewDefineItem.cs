/*
 * Base of the view define items: the name shown for an item.
 */
namespace Bravilin.iApp.welmedor.ViewDefine
{
	public abstract class ViewDefineItem
	{
		public abstract string Name
		{
			get;
		}
	}
}
