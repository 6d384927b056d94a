/*
 * Numeric codes for subscriber brands, protocol errors, login and password kinds, subscription
 * outcomes and service-hall queue outcomes. Every member has an explicit value, so reordering
 * members does not change the numbers.
 */
namespace Bravilin.App.HTCC.Message
{
	public enum HTMBrand
	{
		UnDefine = 0,
		Gotone = 1,
		Mzone = 2,
		Easyown = 3
	}

	public enum HTMBusinessSubsResult
	{
		Success = 0,
		HasSubs = 1,
		Fail = 2
	}

	/// <summary>
	/// Success is 0 here and in the other result enums, so a field of these types that is never
	/// assigned reads as Success.
	/// </summary>
	public enum HTMErrorCode
	{
		Success = 0,
		IntfCallFail = 1,
		ParamLack = 2,
		ParamFormatError = 3,
		UnknownParam = 4,
		PacketFormatError = 5,
		OperateTooFast = 6,
		UserNoRight = 7,
		ThisVersionNotSupported = 8,
		QueryNoData = 9,
		UnknownError = 10
	}

	public enum HTMLoginResult
	{
		Success = 0,
		PasswordError = 1,
		NotSELMELINNumber = 2,
		NotLocalNumber = 3,
		NotSupportedNumber = 4,
		RandomPasswordExpired = 5,
		AutoLoginNotPermit = 6,
		UserNotExist = 7,
		OtherReason = 8
	}

	public enum HTMLoginType
	{
		Undefine = 0,
		Manual = 1,
		Auto = 2
	}

	public enum HTMPasswordType
	{
		Undefine = 0,
		FWMM = 1,
		SJDX = 2
	}

	public enum HTMServiceHallQueueResult
	{
		Success = 0,
		HallIdError = 1,
		NotOnDuty = 2,
		AlreadyQueue = 3,
		HallNotOpen = 4,
		OtherError = 5
	}

	/// <summary>
	/// A field of this type that is never assigned holds 0, which is Queueing.
	/// </summary>
	public enum HTMServiceHallQueueStatus
	{
		Queueing = 0,
		Finish = 1
	}
}
