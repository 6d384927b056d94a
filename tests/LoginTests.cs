/*
 * Walks the login flow from a logged-out state. The account row opens LoginView, a wrong password
 * is refused and IsLogin stays false. The random SMS password the server recorded then logs in and
 * lands on MyFeeInfo.
 */
using MonoTouch.UIKit;
using NUnit.Framework;
using Bravilin.iApp.welmedor.StatusTrack;

namespace Tests
{
	[TestFixture, NonParallelizable]
	public class LoginTests
	{
		[Test]
		public void AccountScreenAsksForLoginAndRefusesAWrongPassword()
		{
			Menu.ToMainMenu();
			UserStatus.Instance.IsLogin = false;
			HostConsole.Execute("tap 1");
			Assert.That(HostConsole.TopController, Is.InstanceOf<global::Application.LoginView>());

			HostConsole.Execute("type 1 13800138000");
			HostConsole.Execute("type 2 000000");
			HostConsole.Execute("press 登录");
			StringAssert.Contains("密码错误", HostConsole.Screen());
			HostConsole.Execute("press 确定");
			Assert.That(UserStatus.Instance.IsLogin, Is.False);

			HostConsole.Execute("press 获取短信随机密码");
			HostConsole.Execute("press 确定");
			// SentSms maps an msisdn to the random password the server issued for it.
			HostConsole.Execute("type 2 " + ServerFixture.Server.SentSms["13800138000"]);
			HostConsole.Execute("press 登录");
			Assert.That(HostConsole.TopController, Is.InstanceOf<global::Application.MyFeeInfo>());
			Assert.That(UserStatus.Instance.IsLogin, Is.True);
			HostConsole.Execute("back");
		}
	}
}
