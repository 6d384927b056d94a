/*
 * Package-usage reply with a type, a total and a remaining amount for each of voice, SMS and GPRS.
 * Voice and SMS amounts are int, while GPRS amounts are double and so can hold fractions.
 */
namespace  Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSUserPackageResp 的摘要说明。
	/// </summary>
	public class HTMSUserPackageResp : HTMResponseBase
	{
		/// <summary>
		/// Nothing here checks that a remaining amount stays within its total or above zero.
		/// </summary>
		private string	_voicePackageType;
		private int		_voicePackageTotal;
		private int		_voicePackageLeft;

		private string	_smsPackageType;
		private int		_smsPackageTotal;
		private int		_smsPackageLeft;

		private string	_gprsPackageType;
		/// <summary>
		/// Double for GPRS only; voice and SMS use int and cannot hold fractional amounts.
		/// </summary>
		private double	_gprsPackageTotal;
		private double	_gprsPackageLeft;

		// 属性
		public string VoicePackageType
		{
			get
			{
				return _voicePackageType;
			}
			set 
			{
				_voicePackageType = value;
			}
		}
		public int VoicePackageTotal
		{
			get
			{
				return _voicePackageTotal;
			}
			set 
			{
				_voicePackageTotal = value;
			}
		}
		public int VoicePackageLeft
		{
			get
			{
				return _voicePackageLeft;
			}
			set 
			{
				_voicePackageLeft = value;
			}
		}
		public string SmsPackageType
		{
			get
			{
				return _smsPackageType;
			}
			set 
			{
				_smsPackageType = value;
			}
		}
		public int SmsPackageTotal
		{
			get
			{
				return _smsPackageTotal;
			}
			set 
			{
				_smsPackageTotal = value;
			}
		}
		public int SmsPackageLeft
		{
			get
			{
				return _smsPackageLeft;
			}
			set 
			{
				_smsPackageLeft = value;
			}
		}
		public string GprsPackageType
		{
			get
			{
				return _gprsPackageType;
			}
			set 
			{
				_gprsPackageType = value;
			}
		}
		public double GprsPackageTotal
		{
			get
			{
				return _gprsPackageTotal;
			}
			set 
			{
				_gprsPackageTotal = value;
			}
		}
		public double GprsPackageLeft
		{
			get
			{
				return _gprsPackageLeft;
			}
			set 
			{
				_gprsPackageLeft = value;
			}
		}

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("VoicePackageType", _voicePackageType);
			SetValue("VoicePackageTotal", _voicePackageTotal);
			SetValue("VoicePackageLeft", _voicePackageLeft);
			SetValue("SmsPackageType", _smsPackageType);
			SetValue("SmsPackageTotal", _smsPackageTotal);
			SetValue("SmsPackageLeft", _smsPackageLeft);
			SetValue("GprsPackageType", _gprsPackageType);
			SetValue("GprsPackageTotal", _gprsPackageTotal);
			SetValue("GprsPackageLeft", _gprsPackageLeft);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_voicePackageType = GetValue("VoicePackageType");
			_voicePackageTotal = HTMConvert.ToInt(GetValue("VoicePackageTotal"));
			_voicePackageLeft = HTMConvert.ToInt(GetValue("VoicePackageLeft"));
			_smsPackageType = GetValue("SmsPackageType");
			_smsPackageTotal = HTMConvert.ToInt(GetValue("SmsPackageTotal"));
			_smsPackageLeft = HTMConvert.ToInt(GetValue("SmsPackageLeft"));
			_gprsPackageType = GetValue("GprsPackageType");
			_gprsPackageTotal = HTMConvert.ToDouble(GetValue("GprsPackageTotal"));
			_gprsPackageLeft = HTMConvert.ToDouble(GetValue("GprsPackageLeft"));
		}
	}
}
