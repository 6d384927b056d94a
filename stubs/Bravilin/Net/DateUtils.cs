/*
 * Replacement for the maker's date helper Bravilin.Net.DateUtils.
 */
using System;

namespace Bravilin.Net
{
	public static class DateUtils
	{
		public const string Format_Month = "yyyyMM";

		/// <summary>This month moved by monthOffset months, as text in format.</summary>
		public static string GetTheDateWithMonth(string format, int monthOffset)
		{
			return DateTime.Now.AddMonths(monthOffset).ToString(format);
		}
	}
}
