/*
 * Request carrying one Chinese string for the PinYinQuery command.
 */
namespace Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;


	/// <summary>
	///		HTMSPinyinQueryReq 的摘要说明。
	/// </summary>
	public class HTMSPinyinQueryReq : HTMRequestBase
	{
		private string _chineseString;

		public string ChineseString
		{
			get
			{
				return _chineseString;
			}
			set
			{
				_chineseString = value;
			}
		}

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("ChineseString", _chineseString);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_chineseString = GetValue("ChineseString");
		}
	}
}
