using System;
using System.IO;
using NUnit.Framework;

namespace Tests
{
	/// <summary>Starts the HTCC server stand-in once for all tests and points the app at it.</summary>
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
		}

		[OneTimeTearDown]
		public void StopServer()
		{
			Server.Stop();
		}
	}
}
