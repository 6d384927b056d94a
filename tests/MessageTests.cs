/*
 * Sends protocol messages straight through BusinessPacketBase, bypassing the screens, to check the
 * server's answers. Send stamps the command ID and casts the response to the expected type.
 * BusyViewShowsWhileARequestRuns uses a listener that accepts but never answers, so it can look at
 * the key window while a request is pending. Tests that change HTCC_SERVER_URL restore it in
 * finally.
 */
using System;
using NUnit.Framework;
using Bravilin.App.HTCC.Message;
using Bravilin.iApp.welmedor.Packet;

namespace Tests
{
	[TestFixture, NonParallelizable]
	public class MessageTests
	{
		private static T Send<T>(HTMRequestBase request, string commandID) where T : HTMResponseBase
		{
			// Send does not check that the command ID fits the request type; a mismatch shows up
			// only at the cast.
			request.CommandID = commandID;
			// A null response casts to null, which ServerDownGivesNoResponse relies on; a response
			// of another type throws InvalidCastException.
			return (T)new BusinessPacketBase().SendRequest(request);
		}

		[Test]
		public void AccountQueriesComeBackWithTheUsersData()
		{
			HTMSUserInfoReq info = new HTMSUserInfoReq();
			info.Msisdn = "13800138000";
			Assert.That(Send<HTMSUserInfoResp>(info, SERVICE_REQUEST_COMMAND_ID.UserInfo).CurrentFee, Is.EqualTo("56.30"));
			info.Msisdn = "13900139000";
			Assert.That(Send<HTMSUserInfoResp>(info, SERVICE_REQUEST_COMMAND_ID.UserInfo).CurrentFee, Is.EqualTo("12.00"));

			HTMSUserBillReq bill = new HTMSUserBillReq();
			bill.Msisdn = "13800138000";
			bill.Month = "202611";
			HTMSUserBillResp bills = Send<HTMSUserBillResp>(bill, SERVICE_REQUEST_COMMAND_ID.UserBill);
			Assert.That(bills.ItemCount, Is.EqualTo(2));
			// The two bill items of the month sum to 62.5.
			Assert.That(bills.TotalFee, Is.EqualTo(62.5));

			HTMSUserPackageReq package = new HTMSUserPackageReq();
			package.Msisdn = "13800138000";
			Assert.That(Send<HTMSUserPackageResp>(package, SERVICE_REQUEST_COMMAND_ID.UserPackage).GprsPackageLeft, Is.EqualTo(42.5));
		}

		[Test]
		public void NoticesAndUpdateListComeBackAsLists()
		{
			HTMSNoticeAndPromotionResp notices = Send<HTMSNoticeAndPromotionResp>(new HTMSNoticeAndPromotionReq(), SERVICE_REQUEST_COMMAND_ID.NoticeAndPromotionList);
			Assert.That(notices.NoticeCount, Is.EqualTo(2));
			// PromotionList items are untyped, so each is cast to read its title.
			Assert.That(((HTMSNoticeAndPromotionRespItem)notices.PromotionList[1]).Title, Is.EqualTo("流量半价"));

			HTMSUpdateFileListReq update = new HTMSUpdateFileListReq();
			// A last-update time before the server's data time gives flag 1, and a later one gives
			// 0.
			update.LastUpdateTime = "20260101000000";
			Assert.That(Send<HTMSUpdateFileListResp>(update, SERVICE_REQUEST_COMMAND_ID.UpdateFileList).NewVersionFlag, Is.EqualTo(1));
			update.LastUpdateTime = "20261201000000";
			Assert.That(Send<HTMSUpdateFileListResp>(update, SERVICE_REQUEST_COMMAND_ID.UpdateFileList).NewVersionFlag, Is.EqualTo(0));
		}

		[Test]
		public void LoginChecksPasswordAndUser()
		{
			HTMSUserLoginReq login = new HTMSUserLoginReq();
			login.Msisdn = "13800138000";
			login.Password = "123456";
			login.PasswordType = HTMPasswordType.FWMM;
			Assert.That(Send<HTMSUserLoginResp>(login, SERVICE_REQUEST_COMMAND_ID.UserLogin).LoginResult, Is.EqualTo(HTMLoginResult.Success));
			login.Password = "000000";
			Assert.That(Send<HTMSUserLoginResp>(login, SERVICE_REQUEST_COMMAND_ID.UserLogin).LoginResult, Is.EqualTo(HTMLoginResult.PasswordError));
			login.Msisdn = "13000000000";
			HTMSUserLoginResp unknown = Send<HTMSUserLoginResp>(login, SERVICE_REQUEST_COMMAND_ID.UserLogin);
			Assert.That(unknown.LoginResult, Is.EqualTo(HTMLoginResult.UserNotExist));
			// An unknown user also carries QueryNoData as its error code.
			Assert.That(unknown.ErrorCode, Is.EqualTo(HTMErrorCode.QueryNoData));
		}

		[Test]
		public void BusyViewShowsWhileARequestRuns()
		{
			// The busy view is added to the key window, so the app must be launched if no window
			// exists yet.
			if (MonoTouch.UIKit.UIApplication.SharedApplication.KeyWindow == null)
				MonoTouch.UIKit.UIApplication.Launch("AppDelegate");
			// This listener accepts connections but never replies, which keeps the request
			// pending.
			System.Net.Sockets.TcpListener slow = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 18098);
			slow.Start();
			string url = Environment.GetEnvironmentVariable("HTCC_SERVER_URL");
			Environment.SetEnvironmentVariable("HTCC_SERVER_URL", "http://127.0.0.1:18098/");
			try
			{
				System.Threading.Tasks.Task<HTMSAppExitResp> sent = System.Threading.Tasks.Task.Run(() => Send<HTMSAppExitResp>(new HTMSAppExitReq(), SERVICE_REQUEST_COMMAND_ID.AppExit));
				// AcceptTcpClient returns only once the app has connected, so the request is in
				// flight when the busy view is checked.
				using (System.Net.Sockets.TcpClient client = slow.AcceptTcpClient())
				{
					Assert.That(Array.Exists(MonoTouch.UIKit.UIApplication.SharedApplication.KeyWindow.Subviews, v => v is global::Application.BusyView), Is.True);
				}
				// Disposing the client closes the connection, so the request ends and the task can
				// complete.
				sent.Wait();
				// The busy view must be removed once the request ends, even when it failed.
				Assert.That(Array.Exists(MonoTouch.UIKit.UIApplication.SharedApplication.KeyWindow.Subviews, v => v is global::Application.BusyView), Is.False);
			}
			finally
			{
				slow.Stop();
				Environment.SetEnvironmentVariable("HTCC_SERVER_URL", url);
			}
		}

		[Test]
		public void ServerDownGivesNoResponse()
		{
			string url = Environment.GetEnvironmentVariable("HTCC_SERVER_URL");
			Environment.SetEnvironmentVariable("HTCC_SERVER_URL", "http://127.0.0.1:18099/");
			try
			{
				// With the server unreachable the send returns null rather than throwing.
				Assert.That(Send<HTMSAppExitResp>(new HTMSAppExitReq(), SERVICE_REQUEST_COMMAND_ID.AppExit), Is.Null);
			}
			finally
			{
				Environment.SetEnvironmentVariable("HTCC_SERVER_URL", url);
			}
		}
	}
}
