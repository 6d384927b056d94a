/*
 * Tests data update and the start-up version check. A one-time setup runs a Python FTP server on
 * port 2121 as the update source and polls until it accepts connections. The update test clears
 * the stored update time so every file counts as new, downloads through the data-update screen and
 * compares the result byte for byte with the FTP copy. It restores the bundled file in finally.
 * The version test serves a copy of the server data with a higher version on another port and
 * relaunches the app against it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using MonoTouch.UIKit;
using NUnit.Framework;
using Bravilin.iApp.Common;
using Bravilin.iApp.welmedor.Common;
using Bravilin.iApp.welmedor.DataUpdate;

namespace Tests
{
	/// <summary>Data update from the menu, and the version check at the app's start.</summary>
	[TestFixture, NonParallelizable]
	public class UpdateTests
	{
		private Process _ftpServer;

		/// <summary>The data-update FTP server (Debian's pyftpdlib) on the port of the server data's UpdateFtpUrl.</summary>
		[OneTimeSetUp]
		public void StartFtpServer()
		{
			// The served directory is the "ftp" folder beside the test binaries.
			_ftpServer = Process.Start("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p 2121 -d " + Path.Combine(AppContext.BaseDirectory, "ftp"));
			// The setup polls up to 100 times at 100 ms, about ten seconds; if the port never
			// opens the loop simply ends and later tests fail.
			for (int i = 0; i < 100; i++)
			{
				try { new TcpClient("127.0.0.1", 2121).Close(); return; }
				catch (SocketException) { Thread.Sleep(100); }
			}
		}

		[OneTimeTearDown]
		public void StopFtpServer()
		{
			// Killing the process and waiting lets the port be freed before the process exits.
			_ftpServer.Kill();
			_ftpServer.WaitForExit();
		}

		/// <summary>The screen once it shows text (the download runs on its own thread).</summary>
		private static string WaitFor(string text)
		{
			string screen = "";
			// The loop polls up to 200 times at 50 ms, about ten seconds, and returns the last
			// screen even without the text, so the caller's assertion reports the failure.
			for (int i = 0; i < 200 && !screen.Contains(text); i++)
			{
				Thread.Sleep(50);
				// A read that throws InvalidOperationException is skipped and retried on the next
				// pass.
				try { screen = HostConsole.Screen(); }
				catch (InvalidOperationException) { }
			}
			return screen;
		}

		[Test]
		public void UpdateReplacesTheFilesAndTheNextRunFindsNothing()
		{
			// The bundled content is saved first so the finally block can put it back for other
			// tests.
			string target = FileHelper.GetFullPath("config/new_busi.xml");
			string bundled = File.ReadAllText(target);
			// Clearing the stored time makes the server list every file, and CancelUpdate stops
			// any update left running.
			ClientSetting.Instance.LastUpdateDataTime = null;
			BusinessUpdate.Instance.CancelUpdate();
			try
			{
				string screen = Menu.Open("数据更新");
				StringAssert.Contains("Business", screen);
				StringAssert.Contains("1个文件，256字节", screen);
				HostConsole.Execute("press 更新");
				StringAssert.Contains("! 数据更新: 数据更新完成", WaitFor("数据更新完成"));
				Assert.That(File.ReadAllText(target), Is.EqualTo(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ftp", "config", "new_busi.xml"))));
				HostConsole.Execute("press 确定");
				HostConsole.Execute("back");

				// 下一次运行：从设置文件读回更新时间，服务器没有更新的文件
				ClientSetting.Instance.LastUpdateDataTime = null;
				// Loading from the settings file gives back the time the update stored, so the
				// server now reports no newer files.
				ClientSetting.Instance.LoadFromFile();
				StringAssert.Contains("! 提示: 当前数据已是最新", Menu.Open("数据更新"));
			}
			finally
			{
				File.WriteAllText(target, bundled);
			}
		}

		[Test]
		public void StartPromptsForNewVersionOnlyWhenTheServerIsNewer()
		{
			string data = Path.Combine(Path.GetTempPath(), "htcc_newer_server.xml");
			// Only the App version attribute changes, e.g. 1.0.0 to 1.1; if that text is absent
			// the copy is unchanged and the prompt assertion fails.
			File.WriteAllText(data, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "server_data.xml")).Replace("<App Version=\"1.0.0\"", "<App Version=\"1.1\""));
			HTCCServer.Server newer = new HTCCServer.Server(data);
			newer.Start(18091);
			string url = Environment.GetEnvironmentVariable("HTCC_SERVER_URL");
			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			try
			{
				Environment.SetEnvironmentVariable("HTCC_SERVER_URL", "http://127.0.0.1:18091/");
				// Relaunching runs the start-up version check against the newer server.
				UIApplication.Launch("AppDelegate");
				StringAssert.Contains("! 版本更新: 发现新版本1.1", HostConsole.Screen());
				Console.SetOut(output);
				HostConsole.Execute("press 立即更新");
				// Pressing immediate update hands the app store URL to the system as an "open"
				// line.
				StringAssert.Contains("open " + ClientSetting.ClientAppStoreUrl, output.ToString());

				// 服务器版本与客户端相同、服务器不可用：都不提示
				Environment.SetEnvironmentVariable("HTCC_SERVER_URL", url);
				// Two relaunches follow, first against a server with the same version and then
				// against an unreachable one, and both must show no alert.
				UIApplication.Launch("AppDelegate");
				Assert.That(HostConsole.Screen(), Does.Not.Contain("  ! "));
				Environment.SetEnvironmentVariable("HTCC_SERVER_URL", "http://127.0.0.1:18099/");
				UIApplication.Launch("AppDelegate");
				Assert.That(HostConsole.Screen(), Does.Not.Contain("  ! "));
			}
			finally
			{
				// Each step of the cleanup undoes one change: console, URL, second server, temp
				// data file.
				Console.SetOut(console);
				Environment.SetEnvironmentVariable("HTCC_SERVER_URL", url);
				newer.Stop();
				File.Delete(data);
			}
		}
	}
}
