/*
 * Replacement for the maker's Bravilin.App.HTCC.Service.ServiceConfig: where the HTCC server is
 * (setting HTCC_SERVER_URL, by default http://127.0.0.1:8090/) and how long a request may take.
 */
using System;

namespace Bravilin.App.HTCC.Service
{
	public static class ServiceConfig
	{
		public static string ServerUrl
		{
			get
			{
				string url = Environment.GetEnvironmentVariable("HTCC_SERVER_URL");
				return string.IsNullOrEmpty(url) ? "http://127.0.0.1:8090/" : url;
			}
		}

		/// <summary>Seconds to wait for a response.</summary>
		public static int RequestResponseTimeout = 10;
	}
}
