/*
 * Covers start-up pieces. A SetUp returns to the main menu before each test. The tests cover
 * main-menu navigation, the business define search, UserStatus persistence and the msisdn and
 * ID-card data rules.
 */
using System.IO;
using MonoTouch.UIKit;
using NUnit.Framework;
using Bravilin.iApp.welmedor.StatusTrack;
using Bravilin.iApp.welmedor.ViewDefine.DataRoleCheck;

namespace Tests
{
	[TestFixture, NonParallelizable]
	public class StartTests
	{
		[SetUp]
		public void ToMainMenu()
		{
			Menu.ToMainMenu();
		}

		[Test]
		public void MainMenuListsEntriesAndOpensScreens()
		{
			string screen = HostConsole.Screen();
			StringAssert.Contains("业务搜索", screen);
			StringAssert.Contains("关于", screen);
			HostConsole.Execute("tap 2");
			Assert.That(HostConsole.TopController, Is.InstanceOf<global::Application.AboutView>());
			HostConsole.Execute("back");
			Assert.That(HostConsole.TopController, Is.InstanceOf<global::Application.MainMenuView>());
		}

		[Test]
		public void BusinessSearchFindsDefineItemsByName()
		{
			// Search over the define list returns matching items: one for "话费", none for a name
			// that is absent.
			Assert.That(global::Application.MyDefine.Instance.BusinessDefine.SearchItem("话费").Count, Is.EqualTo(1));
			Assert.That(global::Application.MyDefine.Instance.BusinessDefine.SearchItem("没有").Count, Is.EqualTo(0));
		}

		[Test]
		public void UserStatusRoundTripsThroughItsFile()
		{
			// Saving 020, overwriting it in memory with 000 and loading gives 020 back, proving
			// the value came from the file; the test leaves 020 both in memory and on disk.
			UserStatus.Instance.ProvinceCode = "020";
			UserStatus.Instance.SaveToFile();
			UserStatus.Instance.ProvinceCode = "000";
			UserStatus.Instance.LoadFromFile();
			Assert.That(UserStatus.Instance.ProvinceCode, Is.EqualTo("020"));
		}

		[Test]
		public void DataRolesCheckMsisdnAndIDCard()
		{
			// An 11-digit number passes and a 10-digit one fails.
			Assert.That(new DataDefineRoleSelmelinMsisdn().IsValid("13800138000"), Is.True);
			Assert.That(new DataDefineRoleSelmelinMsisdn().IsValid("1380013800"), Is.False);
			// An 18-character ID ending in X passes, and a 10-digit string fails.
			Assert.That(new DataDefineRoleIDCard().IsValid("44010119900101123X"), Is.True);
			Assert.That(new DataDefineRoleIDCard().IsValid("4401011990"), Is.False);
		}
	}
}
