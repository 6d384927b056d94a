/*
 * Covers business search, the accept sub-menu with subscribing, province fallback and the bundled
 * business lists. Screens are reached by menu entry name through Menu.Open. The search screen is
 * checked with Chinese text, with pinyin initials and with a query that matches nothing. The
 * province test changes the shared UserStatus.ProvinceCode and puts it back in finally.
 */
using MonoTouch.UIKit;
using NUnit.Framework;
using Bravilin.iApp.welmedor.MobileBusiness.Search;
using Bravilin.iApp.welmedor.MobileBusiness.TopBusiness;
using Bravilin.iApp.welmedor.NationProv.MyMobile;
using Bravilin.iApp.welmedor.NationProv.TopBusiness;
using Bravilin.iApp.welmedor.StatusTrack;

namespace Tests
{
	/// <summary>Business search, the accept sub-menu, business detail and subscribe, from the main menu.</summary>
	[TestFixture, NonParallelizable]
	public class BusinessTests
	{
		[Test]
		public void SearchGivesMatchingBusinessesAndOpensTheDetail()
		{
			Menu.Open("业务搜索");
			HostConsole.Execute("search 来电");
			StringAssert.Contains("0. 来电显示", HostConsole.Screen());
			HostConsole.Execute("search 天气");
			// Result rows render as "index. name", so the absence of "0. " means the result list
			// is empty.
			StringAssert.DoesNotContain("0. ", HostConsole.Screen());
			// Initials of the pinyin syllables match as well as the Chinese name itself.
			HostConsole.Execute("search cljlb");
			StringAssert.Contains("0. 彩铃俱乐部", HostConsole.Screen());
			HostConsole.Execute("search ldxs");
			HostConsole.Execute("tap 0");
			Assert.That(HostConsole.TopController, Is.InstanceOf<global::Application.BusinessDetailView>());
			StringAssert.Contains("来电时显示对方号码", HostConsole.Screen());
		}

		[Test]
		public void SubscribingFromTheDetailShowsAmongTheUsersBusinesses()
		{
			UserStatus.Instance.Msisdn = "13800138000";
			UserStatus.Instance.IsLogin = true;
			Menu.Open("业务办理");
			StringAssert.Contains("GPRS10元套餐", HostConsole.Screen());
			// The first 办理 press subscribes, and the second on the same detail must be refused as
			// already subscribed, so the server has kept the subscription.
			HostConsole.Execute("tap 2");
			HostConsole.Execute("press 办理");
			StringAssert.Contains("订购成功", HostConsole.Screen());
			HostConsole.Execute("press 确定");
			HostConsole.Execute("press 办理");
			StringAssert.Contains("您已订购该业务", HostConsole.Screen());
			HostConsole.Execute("press 确定");
			// The new subscription then appears in the user's own business list.
			Menu.Open("我的业务");
			StringAssert.Contains("GPRS10元套餐", HostConsole.Screen());
		}

		[Test]
		public void ProvinceWithoutItsOwnListUsesTheNationalList()
		{
			try
			{
				// Province 571 falls back to the national list, so a business found only in a
				// province list gives no hit while a national one gives one.
				UserStatus.Instance.ProvinceCode = "571";
				Assert.That(MBSearchEngine.Instance.MBSearchText("亲情").ItemCount, Is.EqualTo(0));
				Assert.That(MBSearchEngine.Instance.MBSearchText("邮箱").ItemCount, Is.EqualTo(1));
				// Province 020 has its own list, which contains the entry that 571 could not find.
				UserStatus.Instance.ProvinceCode = "020";
				Assert.That(MBSearchEngine.Instance.MBSearchText("亲情").ItemCount, Is.EqualTo(1));
			}
			finally
			{
				// Reset even when an assertion fails, so later searches run under the same
				// province.
				UserStatus.Instance.ProvinceCode = "010";
			}
		}

		[Test]
		public void BundledTopAndQueryListsLoad()
		{
			// Each count must equal the number of entries in the corresponding bundled list file.
			Assert.That(TopBusinessList.Instance.ItemCount, Is.EqualTo(2));
			Assert.That(TNPTopList.Instance.ItemCount, Is.EqualTo(1));
			Assert.That(MMYSelfMobileQueryList.Instance.ItemCount, Is.EqualTo(1));
			Assert.That(MBSearchEngine.Instance.MBSearchText("新闻").ItemCount, Is.EqualTo(1));
		}
	}
}
