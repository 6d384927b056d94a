/*
 * Sets up input check rules for terminal phone numbers, ID cards and string length. Each rule
 * class derives from DataDefineRoleBase, whose IsValid takes one string value and returns whether
 * it passes. RuleCommand holds the text names of the three rule kinds.
 */
namespace Bravilin.iApp.welmedor.ViewDefine.DataRoleCheck
{
	public class DataDefineRoleCheck
	{
		public DataDefineRoleCheck()
		{

		}
	}
	
	#region 规则命令
	/// <summary>
	/// 规则命令
	/// </summary>
	class RuleCommand
	{
		/// <summary>
		/// RuleCommand has no access modifier, so these names are visible only within this
		/// assembly.
		/// </summary>
		public const string SelmelinMsisdn = "SELMELIN_MSISDN";			//终端手机号
		public const string StringLength = "LENGTH";			//字符串长度
		public const string IDCard = "IDCARD";					//身份证
	}
	#endregion

	#region 数据校验规则
	
	//规则基类
	public abstract class DataDefineRoleBase
	{
		public abstract bool IsValid( string sValue );
	}



    /// <summary>
    /// 终端手机验证
    /// </summary>
    public class DataDefineRoleSelmelinMsisdn : DataDefineRoleBase
	{
		// 11位数字，以1开头
		public override bool IsValid( string sValue )
		{
			return sValue != null && System.Text.RegularExpressions.Regex.IsMatch( sValue, "^1[0-9]{10}$" );
		}
	}


	//身份证验证
	public class DataDefineRoleIDCard : DataDefineRoleBase
	{
		// 15位数字，或17位数字加数字/X
		public override bool IsValid( string sValue )
		{
			return sValue != null && System.Text.RegularExpressions.Regex.IsMatch( sValue, "^([0-9]{15}|[0-9]{17}[0-9Xx])$" );
		}
	}


    public class DataDefineRoleStringLength : DataDefineRoleBase
	{
		#region 成员变量
		private int _minLength;
		private int _maxLength;
		#endregion
		public DataDefineRoleStringLength()
		{
		
		}

		public override bool IsValid( string sValue )
		{
			int length = sValue == null ? 0 : sValue.Length;
			return length >= _minLength && length <= _maxLength;
		}
	}


	#endregion
}
