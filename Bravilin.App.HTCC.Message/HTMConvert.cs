/*
 * Static converters for message field values; anything that is not a non-empty string reads as 0
 * or false.
 */
namespace Bravilin.App.HTCC.Message
{
	/// <summary>
	///		HTMConvert 的摘要说明。
	/// </summary>
	public class HTMConvert
	{
		// 报文中的值都是文本：空值读作 0 / false
		public static int ToInt(object value)
		{
			string s = value as string;
			// Parse throws on text such as "abc" or out-of-range digits rather than returning 0.
			return string.IsNullOrEmpty(s) ? 0 : int.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
		}

		public static double ToDouble(object value)
		{
			string s = value as string;
			return string.IsNullOrEmpty(s) ? 0 : double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
		}

		public static bool ToBool(object value)
		{
			string s = value as string;
			return s == "1" || string.Compare(s, "true", true) == 0;
		}
	}
}
