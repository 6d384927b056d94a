/*
 * Exercises the logged-in account screens by driving the app with HostConsole commands against the
 * server that ServerFixture starts. Open resets to the main menu, writes the user straight into
 * the shared UserStatus singleton, taps a main-menu row and returns the rendered screen text. This
 * lets a test switch subscribers without the login screen. Most tests compare two subscribers to
 * show that the data is per user. Some send raw requests through BusinessPacketBase to confirm a
 * change reached the server. The fixture is NonParallelizable because UserStatus, the console and
 * HTCC_SERVER_URL are process-wide.
 */
using System;
using MonoTouch.UIKit;
using NUnit.Framework;
using Bravilin.App.HTCC.Message;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.StatusTrack;

namespace Tests
{
	/// <summary>The account screens, opened from the main menu for a logged-in user.</summary>
	[TestFixture, NonParallelizable]
	public class AccountTests
	{
		/// <summary>Logs msisdn in and opens main menu row <paramref name="row"/>; returns the screen.</summary>
		private static string Open(string msisdn, int row)
		{
			// Returning to the main menu first makes the row index refer to the main menu,
			// whatever screen the previous test left open.
			Menu.ToMainMenu();
			// Both fields are set before the tap, so the opened screen treats this subscriber as
			// logged in; with IsLogin false the same row opens LoginView instead.
			UserStatus.Instance.Msisdn = msisdn;
			UserStatus.Instance.IsLogin = true;
			HostConsole.Execute("tap " + row);
			return HostConsole.Screen();
		}

		[Test]
		public void FeeInfoShowsEachUsersFeeAndRefreshes()
		{
			string screen = Open("13800138000", 1);
			StringAssert.Contains("本月话费 | 56.30元", screen);
			StringAssert.Contains("全球通", screen);
			screen = Open("13900139000", 1);
			StringAssert.Contains("本月话费 | 12.00元", screen);
			// The refresh press must bring a balance line that the first render did not need.
			HostConsole.Execute("press 刷新");
			StringAssert.Contains("账户余额 | 88.00元", HostConsole.Screen());
		}

		[Test]
		public void BillListOpensTheMonthsDetail()
		{
			StringAssert.Contains("202611 | 18.00元", Open("13900139000", 3));
			string screen = Open("13800138000", 3);
			StringAssert.Contains("202610 | 58.00元", screen);
			// Row 0 of the bill list opens MyBillDetailView, whose lines add up to the 62.50 total
			// asserted below.
			HostConsole.Execute("tap 0");
			Assert.That(HostConsole.TopController, Is.InstanceOf<global::Application.MyBillDetailView>());
			screen = HostConsole.Screen();
			StringAssert.Contains("短信费 | 4.50元", screen);
			StringAssert.Contains("合计 | 62.50元", screen);
		}

		[Test]
		public void IntegralAndPackageShowTheUsersData()
		{
			StringAssert.Contains("当前积分 | 1200分", Open("13800138000", 4));
			StringAssert.Contains("当前积分 | 300分", Open("13900139000", 4));
			StringAssert.Contains("动感地带套餐", Open("13900139000", 5));
			string screen = Open("13800138000", 5);
			StringAssert.Contains("全球通58元套餐", screen);
			StringAssert.Contains("剩余 | 42.5M", screen);
		}

		[Test]
		public void MobileBusinessListsTheSubscribedBusinesses()
		{
			StringAssert.Contains("来电显示", Open("13800138000", 6));
			string screen = Open("13900139000", 6);
			StringAssert.Contains("139邮箱", screen);
			// The second subscriber's list must not carry the first subscriber's business, which
			// shows the list is not cached across users.
			StringAssert.DoesNotContain("来电显示", screen);
		}

		[Test]
		public void SmsBusinessUnsubscribeRemovesItOnServerAndList()
		{
			string screen = Open("13800138000", 7);
			StringAssert.Contains("彩铃俱乐部", screen);
			HostConsole.Execute("tap 1");
			HostConsole.Execute("press 退订");
			screen = HostConsole.Screen();
			StringAssert.Contains("退订成功", screen);
			StringAssert.DoesNotContain("彩铃俱乐部", screen);
			HostConsole.Execute("press 确定");

			// After dismissing the alert, the test asks the server directly, so a count of one
			// shows the unsubscribe reached the server and was not just removed from the on-screen
			// list.
			HTMSUserBusinessSPReq request = new HTMSUserBusinessSPReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.UserBusinessSP;
			request.Msisdn = "13800138000";
			HTMSUserBusinessSPResp response = (HTMSUserBusinessSPResp)new BusinessPacketBase().SendRequest(request);
			Assert.That(response.ItemCount, Is.EqualTo(1));
		}

		[Test]
		public void ServerDownOrUnknownUserShowsAMessage()
		{
			// This msisdn has no record on the server, so the screen shows the user-not-found
			// alert instead of integral data.
			Open("13700000000", 4);
			StringAssert.Contains("用户不存在", HostConsole.Screen());
			HostConsole.Execute("press 确定");

			// The fee screen is loaded while the server is reachable, so 56.30 is already on
			// screen before the URL is switched.
			Open("13800138000", 1);
			string url = Environment.GetEnvironmentVariable("HTCC_SERVER_URL");
			// The test relies on the app reading this variable at request time; the refresh then
			// fails while the previously loaded fee stays visible.
			Environment.SetEnvironmentVariable("HTCC_SERVER_URL", "http://127.0.0.1:18097/");
			try
			{
				HostConsole.Execute("press 刷新");
				string screen = HostConsole.Screen();
				StringAssert.Contains("网络连接失败", screen);
				StringAssert.Contains("56.30元", screen);
				HostConsole.Execute("press 确定");
			}
			finally
			{
				// Restoring in finally keeps later tests on the real server even when an assertion
				// fails; a null value removes the variable.
				Environment.SetEnvironmentVariable("HTCC_SERVER_URL", url);
			}
		}
	}
}
