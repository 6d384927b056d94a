/*
 * Update-list request carrying the time of the last update.
 */
namespace  Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSUpdateFileListReq 的摘要说明。
	/// </summary>
	public class HTMSUpdateFileListReq : HTMRequestBase
	{

		#region 成员变量
		/// <summary>
		/// Kept as a string, with no date format checked here.
		/// </summary>
		private string _lastUpdateTime;
		#endregion

		#region Properties


		public string LastUpdateTime
		{
			get
			{
				return _lastUpdateTime;
			}
			set
			{
				_lastUpdateTime = value;
			}
		}
		#endregion

		#region Methods

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("LastUpdateTime", _lastUpdateTime);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_lastUpdateTime = GetValue("LastUpdateTime");
		}
		#endregion
	}
}
