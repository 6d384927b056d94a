namespace SeltaRio
{
	/// 常用三态参数
	public enum Bool3State
	{
		/// 未定义
		Undefine,
		/// 是
		True,
		/// 否
		False
	}
	/// 生成随机字符串的类型
	public enum RandStringType
	{
		/// 大写字母
		Upper,
		/// 小写字母
		Lower,
		/// 大小写字母
		UpperLower,
		/// 大写字母和数字
		UpperNumber,
		/// 小写字母和数字
		LowerNumber,
		/// 大小写字母和数字
		UpperLowerNumber,
		/// 数字
		Number,
		/// 中文
		Chs,
		/// 中文和英文
		ChsEng,
	}

}
