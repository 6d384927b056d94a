/*
 * Password-check request carrying the subscriber number, the password, the password type and a
 * bind flag. It has the same four fields as HTMSUserLoginReq and differs only in its type. Each
 * value is stored as given, with no validation.
 */
namespace Bravilin.App.HTCC.Message
{
	using Bravilin.Net.XmlPacket;

	/// <summary>
	///		HTMSCheckPasswordReq 的摘要说明。
	/// </summary>
	public class HTMSCheckPasswordReq:HTMRequestBase
	{

		#region 成员变量
		private string _msisdn;
		private string _password;
		/// <summary>
		/// Stays HTMPasswordType.Undefine (0) unless PasswordType is set.
		/// </summary>
		private HTMPasswordType _passwordType;
		/// <summary>
		/// Stays false unless Bind is set.
		/// </summary>
		private bool _bind;
		#endregion

		#region Constructors

		public HTMSCheckPasswordReq()
		{
		}
		#endregion

		#region Properties


		/// <summary>
		/// 用户号码
		/// </summary>
		public string Msisdn
		{
			get
			{
				return _msisdn;
			}
			set
			{
				_msisdn = value;
			}
		}


		/// <summary>
		/// 密码
		/// </summary>
		public string Password
		{
			get
			{
				return _password;
			}
			set
			{
				_password = value;
			}
		}

		/// <summary>
		/// 密码类型（服务密码、随机密码……）
		/// </summary>
		public HTMPasswordType PasswordType
		{
			get
			{
				return _passwordType;
			}
			set
			{
				_passwordType = value;
			}
		}

		/// <summary>
		/// 是否恢复号码和密码的绑定
		/// </summary>
		public bool Bind
		{
			set
			{
				_bind = value;
			}
		}

		#endregion

		#region Methods

		protected override void SynchronizeFromProperties()
		{
			base.SynchronizeFromProperties();
			SetValue("Msisdn", _msisdn);
			SetValue("Password", _password);
			SetValue("PasswordType", _passwordType);
			SetValue("Bind", _bind);
		}

		protected override void SynchronizeToProperties()
		{
			base.SynchronizeToProperties();
			_msisdn = GetValue("Msisdn");
			_password = GetValue("Password");
			_passwordType = (HTMPasswordType)HTMConvert.ToInt(GetValue("PasswordType"));
			_bind = HTMConvert.ToBool(GetValue("Bind"));
		}
		#endregion

	}
}
