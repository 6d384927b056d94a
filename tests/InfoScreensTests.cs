/*
 * Checks the informational screens reached from the main menu: notices, ask bar with online
 * service, feedback, favorplay, friend recommend, settings and about. Text fields are filled with
 * "type n text", where n selects the field. Form checks are verified through the "! 提示:" alert
 * line. Feedback is also confirmed on the server's recorded list. SMS hand-off is read from the
 * captured Console output.
 */
using System.IO;
using MonoTouch.UIKit;
using NUnit.Framework;
using Bravilin.iApp.welmedor.Common;

namespace Tests
{
	/// <summary>Notices, ask bar, online service, feedback, favorplay, recommend, settings, about.</summary>
	[TestFixture, NonParallelizable]
	public class InfoScreensTests
	{
		[Test]
		public void NoticeListShowsNoticesAndPromotionsAndOneDetail()
		{
			string screen = Menu.Open("最新公告");
			StringAssert.Contains("系统维护通知", screen);
			StringAssert.Contains("流量半价", screen);
			// This entry is the second of the first group and opens a NoticeDetailView.
			HostConsole.Execute("tap 0 1");
			Assert.That(HostConsole.TopController, Is.InstanceOf<global::Application.NoticeDetailView>());
			StringAssert.Contains("暂停查询", HostConsole.Screen());
		}

		[Test]
		public void AskBarShowsQuestionsAnswerAndOnlineServiceRefusesEmptyQuestion()
		{
			StringAssert.Contains("忘记服务密码怎么办？", Menu.Open("问吧"));
			HostConsole.Execute("tap 1");
			StringAssert.Contains("短信随机密码", HostConsole.Screen());
			HostConsole.Execute("back");
			HostConsole.Execute("press 在线客服");
			// Typed text replaces the field's placeholder, so the placeholder must no longer
			// appear.
			HostConsole.Execute("type 1 怎么查话费");
			Assert.That(HostConsole.Screen(), Does.Contain("怎么查话费").And.Not.Contain("请输入您要咨询的问题"));
			// Typing nothing brings the placeholder back, and submitting then raises the
			// empty-question alert.
			HostConsole.Execute("type 1 ");
			StringAssert.Contains("[1] 请输入您要咨询的问题", HostConsole.Screen());
			HostConsole.Execute("press 提交");
			StringAssert.Contains("! 提示: 请输入您要咨询的问题", HostConsole.Screen());
		}

		[Test]
		public void FeedbackRefusesEmptyText()
		{
			Menu.Open("意见反馈");
			HostConsole.Execute("press 提交");
			StringAssert.Contains("! 提示: 请输入您的意见或建议", HostConsole.Screen());
		}

		[Test]
		public void FeedbackReachesServerAndClosesScreen()
		{
			Menu.Open("意见反馈");
			HostConsole.Execute("type 1 界面很好用");
			// The counter counts characters: "界面很好用" is five, giving "已输入5字".
			StringAssert.Contains("已输入5字", HostConsole.Screen());
			HostConsole.Execute("type 2 13800138000");
			HostConsole.Execute("press 提交");
			StringAssert.Contains("提交成功", HostConsole.Screen());
			// The server records each feedback as "text / contact".
			Assert.That(ServerFixture.Server.Feedback, Does.Contain("界面很好用 / 13800138000"));
			HostConsole.Execute("press 确定");
			// Confirming the success alert closes the feedback screen back to the main menu.
			Assert.That(HostConsole.TopController, Is.InstanceOf<global::Application.MainMenuView>());
		}

		[Test]
		public void FavorplayListsEntries()
		{
			string screen = Menu.Open("随心玩");
			StringAssert.Contains("彩铃点歌", screen);
			StringAssert.Contains("手机阅读", screen);
		}

		[Test]
		public void FriendRecommendRefusesEmptyNumberAndSendsSms()
		{
			Menu.Open("推荐给好友");
			HostConsole.Execute("press 发送");
			StringAssert.Contains("! 提示: 请输入好友的手机号码", HostConsole.Screen());
			HostConsole.Execute("press 确定");
			// Here "search" fills the friend's number field.
			HostConsole.Execute("search 13800138000");
			TextWriter stdout = System.Console.Out;
			StringWriter output = new StringWriter();
			System.Console.SetOut(output);
			try { HostConsole.Execute("press 发送"); }
			finally { System.Console.SetOut(stdout); }
			// Sending hands an sms: URL for the entered number to the system, written to the
			// captured output.
			StringAssert.StartsWith("open sms:13800138000", output.ToString());
		}

		[Test]
		public void SettingSwitchTogglesForTheRun()
		{
			StringAssert.Contains("搜索随心玩", Menu.Open("客户端设置"));
			// The expected value is the negation taken before the tap, so the test holds from
			// either starting state; the toggle stays in the singleton for later tests.
			bool changed = !ClientSetting.Instance.SearchFavorplay;
			HostConsole.Execute("tap 0 1");
			Assert.That(ClientSetting.Instance.SearchFavorplay, Is.EqualTo(changed));
		}

		[Test]
		public void AboutShowsVersionAndText()
		{
			// The about screen shows the app version, and its button opens the longer about text.
			StringAssert.Contains("版本：1.0.0", Menu.Open("关于"));
			HostConsole.Execute("press 关于本软件");
			StringAssert.Contains("在线客服", HostConsole.Screen());
		}
	}
}
