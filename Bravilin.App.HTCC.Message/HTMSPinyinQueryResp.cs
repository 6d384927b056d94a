/*
 * Reply holding a Hashtable that maps Chinese strings to jianpin values, filled one pair at a time
 * through AddJianPin. A separate JianpinString is set on its own, and nothing here links it to the
 * table.
 */
namespace Bravilin.App.HTCC.Message
{
	using System.Collections;
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSPinyinQueryResp 的摘要说明。
	/// </summary>
	public class HTMSPinyinQueryResp : HTMResponseBase
	{

		#region 成员变量
		/// <summary>
		/// Created in the constructor, so AddJianPin works on a freshly built instance.
		/// </summary>
		private Hashtable _htJianpin;
		private string _jianpinString;
		#endregion

		#region Constructors

		public HTMSPinyinQueryResp()
		{
			_htJianpin = new Hashtable();
		}
		#endregion

		#region Properties 

		public string JianpinString
		{
			get
			{
				return _jianpinString;
			}
			set
			{
				_jianpinString = value;
			}
		}

		#endregion

		public void AddJianPin(string sChsString, string sJianPin)
		{
			// Hashtable.Add throws ArgumentException when the same Chinese string is added twice
			// and ArgumentNullException for a null key, so each key must be distinct and non-null.
			_htJianpin.Add(sChsString, sJianPin);
		}

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("JianpinString", _jianpinString);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_jianpinString = GetValue("JianpinString");
		}

		private void GenJianPinString()
		{
		}

		private void ExtractJianPinString()
		{
		}
	}
}
