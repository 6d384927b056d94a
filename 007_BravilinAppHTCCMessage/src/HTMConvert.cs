namespace Bravilin.App.HTCC.Message
{
	/// <summary>
	///		HTMConvert 的摘要说明。
	/// </summary>
	public class HTMConvert
	{
	}
}
