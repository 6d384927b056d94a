using System;
using System.IO;
using MonoTouch.UIKit;
using NUnit.Framework;
using Bravilin.iApp.welmedor.ViewDefine;

namespace Tests
{
	/// <summary>Starts the HTCC server stand-in once for all tests, points the app at it and launches the app.</summary>
	[SetUpFixture]
	public class ServerFixture
	{
		public static HTCCServer.Server Server;

		[OneTimeSetUp]
		public void StartServer()
		{
			Server = new HTCCServer.Server(Path.Combine(AppContext.BaseDirectory, "server_data.xml"));
			Server.Start(18090);
			Environment.SetEnvironmentVariable("HTCC_SERVER_URL", "http://127.0.0.1:18090/");
			Environment.SetEnvironmentVariable("HTCC_HOME", Path.Combine(Path.GetTempPath(), "htcc_test_home"));
			UIApplication.Launch("AppDelegate");
		}

		[OneTimeTearDown]
		public void StopServer()
		{
			Server.Stop();
		}
	}

	/// <summary>The app's main menu, driven through the host console.</summary>
	public static class Menu
	{
		/// <summary>Answers open alerts and goes back to the main menu.</summary>
		public static void ToMainMenu()
		{
			while (HostConsole.Screen().Contains("  ! "))
				HostConsole.Execute("press 确定");
			while (!(HostConsole.TopController is global::Application.MainMenuView))
				HostConsole.Execute("back");
		}

		/// <summary>Goes back to the main menu and opens the entry named name; returns the screen.</summary>
		public static string Open(string name)
		{
			ToMainMenu();
			BusinessViewDefineList define = global::Application.MyDefine.Instance.BusinessDefine;
			for (int i = 0; i < define.ItemCount; i++)
				if (define[i].BusinessName == name)
					HostConsole.Execute("tap " + i);
			return HostConsole.Screen();
		}
	}
}
