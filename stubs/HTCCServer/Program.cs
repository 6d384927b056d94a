/*
 * Stand-in for the operator's HTCC server (not the operator's code): an HttpListener on 127.0.0.1
 * (port from setting HTCC_SERVER_PORT, default 8090) that takes the app's HTM request messages,
 * answers each command id from server_data.xml (setting HTCC_SERVER_DATA) and keeps the run's
 * state: subscriptions, SP unsubscriptions, hall queue numbers, feedback, SMS random passwords.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;

using Bravilin.App.HTCC.Message;

namespace HTCCServer
{
	public class Server
	{
		private readonly XmlDocument _data = new XmlDocument();
		private HttpListener _listener;
		private readonly Random _random = new Random();
		private readonly Dictionary<string, string> _randomPasswords = new Dictionary<string, string>();
		private readonly Dictionary<string, int> _hallNumbers = new Dictionary<string, int>();
		private readonly Dictionary<string, string> _queues = new Dictionary<string, string>();

		/// <summary>Feedback received in this run.</summary>
		public readonly List<string> Feedback = new List<string>();

		/// <summary>Random SMS passwords sent in this run, as the phone would receive them.</summary>
		public readonly Dictionary<string, string> SentSms = new Dictionary<string, string>();

		public Server(string dataFile)
		{
			_data.Load(dataFile);
		}

		public static void Main(string[] args)
		{
			string dataFile = Environment.GetEnvironmentVariable("HTCC_SERVER_DATA");
			Server server = new Server(string.IsNullOrEmpty(dataFile) ? Path.Combine(AppContext.BaseDirectory, "server_data.xml") : dataFile);
			int port = server.Start(Port);
			Console.WriteLine("HTCC server stand-in on http://127.0.0.1:" + port + "/ (end of input stops it)");
			while (Console.ReadLine() != null) { }
			server.Stop();
		}

		public static int Port
		{
			get
			{
				string port = Environment.GetEnvironmentVariable("HTCC_SERVER_PORT");
				return string.IsNullOrEmpty(port) ? 8090 : int.Parse(port);
			}
		}

		public int Start(int port)
		{
			_listener = new HttpListener();
			_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			_listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
			return port;
		}

		public void Stop()
		{
			_listener.Close();
		}

		private void Serve()
		{
			while (_listener.IsListening)
			{
				HttpListenerContext context;
				try { context = _listener.GetContext(); }
				catch (Exception) { return; }
				byte[] reply;
				try
				{
					XmlDocument doc = new XmlDocument();
					doc.Load(context.Request.InputStream);
					HTMResponseBase response;
					lock (this) { response = Handle(doc); }
					reply = response.ToBytes();
				}
				catch (Exception e)
				{
					HTMResponseBase error = new HTMResponseBase();
					error.CommandID = SERVICE_RESPONSE_COMMAND_ID.RequestPacketError;
					error.ErrorCode = HTMErrorCode.UnknownError;
					error.ErrorDesc = e.Message;
					reply = error.ToBytes();
				}
				context.Response.ContentType = "text/xml; charset=utf-8";
				context.Response.OutputStream.Write(reply, 0, reply.Length);
				context.Response.Close();
			}
		}

		private XmlElement User(string msisdn)
		{
			return (XmlElement)_data.SelectSingleNode("/ServerData/Users/User[@Msisdn='" + (msisdn ?? "").Replace("'", "") + "']");
		}

		private static string Attr(XmlNode node, string name)
		{
			return ((XmlElement)node).GetAttribute(name);
		}

		private static T Load<T>(XmlDocument doc) where T : HTMRequestBase, new()
		{
			T request = new T();
			request.LoadFromXmlDocument(doc);
			return request;
		}

		/// <summary>Answers one request message.</summary>
		public HTMResponseBase Handle(XmlDocument doc)
		{
			string commandID = doc.DocumentElement["CommandID"].InnerText;
			HTMResponseBase response = HTMResponseBase.CreateHTM_Response(doc);
			string msisdn = null;
			XmlElement msisdnNode = doc.DocumentElement["Msisdn"];
			if (msisdnNode != null)
			{
				msisdn = msisdnNode.InnerText;
				if (User(msisdn) == null)
				{
					response.ErrorCode = HTMErrorCode.QueryNoData;
					response.ErrorDesc = "用户不存在";
				}
			}
			XmlElement user = msisdn == null ? null : User(msisdn);
			XmlElement app = (XmlElement)_data.SelectSingleNode("/ServerData/App");
			switch (commandID)
			{
				case SERVICE_REQUEST_COMMAND_ID.InterfaceUrl:
				{
					HTMSInterfaceUrlResp resp = (HTMSInterfaceUrlResp)response;
					resp.InterfaceUrlMain = Attr(app, "InterfaceUrlMain");
					resp.InterfaceUrlSpare = Attr(app, "InterfaceUrlSpare");
					resp.UpdateFTPUrl = Attr(app, "UpdateFtpUrl");
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.UpdateFileList:
				{
					HTMSUpdateFileListResp resp = (HTMSUpdateFileListResp)response;
					string last = Load<HTMSUpdateFileListReq>(doc).LastUpdateTime ?? "";
					resp.UpdateModuleList = new ArrayList();
					foreach (XmlNode file in _data.SelectNodes("/ServerData/UpdateFiles/File"))
					{
						if (string.CompareOrdinal(Attr(file, "UpdateTime"), last) > 0)
						{
							resp.AddUpdateFile(Attr(file, "Name"), HTMConvert.ToInt(Attr(file, "Size")), Attr(file, "Module"));
						}
					}
					resp.NewVersionFlag = resp.ModuleCount > 0 ? 1 : 0;
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.NoticeAndPromotionList:
				{
					HTMSNoticeAndPromotionResp resp = (HTMSNoticeAndPromotionResp)response;
					foreach (XmlNode node in _data.SelectNodes("/ServerData/Notices/Notice"))
						resp.AddNoticeItem(NoticeItem(node));
					foreach (XmlNode node in _data.SelectNodes("/ServerData/Promotions/Promotion"))
						resp.AddPromotionItem(NoticeItem(node));
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.NoticeDetail:
				{
					HTMSNoticeDetailResp resp = (HTMSNoticeDetailResp)response;
					string id = Load<HTMSNoticeDetailReq>(doc).NoticeId ?? "";
					XmlNode node = _data.SelectSingleNode("/ServerData/Notices/Notice[@Id='" + id.Replace("'", "") + "']");
					if (node == null) { NoData(resp); break; }
					resp.Title = Attr(node, "Title");
					resp.Content = Attr(node, "Content");
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.PromotionDetail:
				{
					HTMSPromotionDetailResp resp = (HTMSPromotionDetailResp)response;
					string id = Load<HTMSPromotionDetailReq>(doc).PromotionId ?? "";
					XmlNode node = _data.SelectSingleNode("/ServerData/Promotions/Promotion[@Id='" + id.Replace("'", "") + "']");
					if (node == null) { NoData(resp); break; }
					resp.Title = Attr(node, "Title");
					resp.Content = Attr(node, "Content");
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.AppStartup:
				{
					HTMSAppStartupResp resp = (HTMSAppStartupResp)response;
					resp.CurrentVersion = Attr(app, "Version");
					resp.HasUpdate = new Version(resp.CurrentVersion) > new Version(Load<HTMSAppStartupReq>(doc).AppVersion);
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.UserLogin:
				{
					HTMSUserLoginReq req = Load<HTMSUserLoginReq>(doc);
					HTMSUserLoginResp resp = (HTMSUserLoginResp)response;
					resp.LoginResult = CheckPassword(user, req.Password, req.PasswordType);
					resp.LoginResultDesc = LoginDesc(resp.LoginResult);
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.CheckPassword:
				{
					HTMSCheckPasswordReq req = Load<HTMSCheckPasswordReq>(doc);
					HTMSCheckPasswordResp resp = (HTMSCheckPasswordResp)response;
					resp.CheckResult = CheckPassword(user, req.Password, req.PasswordType);
					resp.CheckResultDesc = LoginDesc(resp.CheckResult);
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.SendRandomPassSMS:
				{
					HTMSSendSmsPassResp resp = (HTMSSendSmsPassResp)response;
					resp.SendResult = user == null ? HTMLoginResult.UserNotExist : HTMLoginResult.Success;
					resp.SendResultDesc = LoginDesc(resp.SendResult);
					if (user != null)
					{
						_randomPasswords[msisdn] = SentSms[msisdn] = _random.Next(100000, 1000000).ToString();
						Console.WriteLine("SMS to " + msisdn + ": " + SentSms[msisdn]);
					}
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.UserInfo:
				{
					if (user == null) break;
					HTMSUserInfoResp resp = (HTMSUserInfoResp)response;
					resp.Brand = (HTMBrand)HTMConvert.ToInt(Attr(user, "Brand"));
					resp.CurrentFee = Attr(user, "CurrentFee");
					resp.LeftFee = Attr(user, "LeftFee");
					resp.CountDate = Attr(user, "CountDate");
					resp.DataUpdateTime = Now;
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.UserIntegral:
				{
					if (user == null) break;
					HTMSUserIntegralResp resp = (HTMSUserIntegralResp)response;
					XmlNode node = user["Integral"];
					resp.CurrentIntegral = Attr(node, "Current");
					resp.LastMonthIntegral = Attr(node, "LastMonth");
					resp.ThisYearIntegral = Attr(node, "ThisYear");
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.UserPackage:
				{
					if (user == null) break;
					HTMSUserPackageResp resp = (HTMSUserPackageResp)response;
					XmlNode node = user["Package"];
					resp.VoicePackageType = Attr(node, "VoiceType");
					resp.VoicePackageTotal = HTMConvert.ToInt(Attr(node, "VoiceTotal"));
					resp.VoicePackageLeft = HTMConvert.ToInt(Attr(node, "VoiceLeft"));
					resp.SmsPackageType = Attr(node, "SmsType");
					resp.SmsPackageTotal = HTMConvert.ToInt(Attr(node, "SmsTotal"));
					resp.SmsPackageLeft = HTMConvert.ToInt(Attr(node, "SmsLeft"));
					resp.GprsPackageType = Attr(node, "GprsType");
					resp.GprsPackageTotal = HTMConvert.ToDouble(Attr(node, "GprsTotal"));
					resp.GprsPackageLeft = HTMConvert.ToDouble(Attr(node, "GprsLeft"));
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.UserRecentBillTotal:
				{
					if (user == null) break;
					HTMSUserRecentBillResp resp = (HTMSUserRecentBillResp)response;
					foreach (XmlNode month in user.SelectNodes("Month"))
					{
						HTMSUserRecentBillItem item = new HTMSUserRecentBillItem();
						item.Month = Attr(month, "Month");
						foreach (XmlNode bill in month.SelectNodes("Bill"))
							item.TotalFee += HTMConvert.ToDouble(Attr(bill, "Fee"));
						resp.AddBillItem(item);
					}
					resp.DataUpdateTime = Now;
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.UserBill:
				{
					if (user == null) break;
					HTMSUserBillResp resp = (HTMSUserBillResp)response;
					string month = Load<HTMSUserBillReq>(doc).Month ?? "";
					XmlNodeList bills = user.SelectNodes("Month[@Month='" + month.Replace("'", "") + "']/Bill");
					if (bills.Count == 0) { NoData(resp); break; }
					foreach (XmlNode bill in bills)
					{
						HTMSUserBillItem item = new HTMSUserBillItem();
						item.ListLevel = HTMConvert.ToInt(Attr(bill, "Level"));
						item.ParentFeeName = Attr(bill, "Parent");
						item.AccountName = Attr(bill, "Account");
						item.FeeName = Attr(bill, "Name");
						item.Fee = HTMConvert.ToDouble(Attr(bill, "Fee"));
						resp.AddUserBillItem(item);
						resp.TotalFee += item.Fee;
					}
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.UserBusinessSelmelin:
				{
					if (user == null) break;
					HTMSUserBusinessSELMELINResp resp = (HTMSUserBusinessSELMELINResp)response;
					foreach (XmlNode subs in user.SelectNodes("Business"))
					{
						XmlNode busi = Business(Attr(subs, "Code"));
						HTMSUserBusinessSELMELINItem item = new HTMSUserBusinessSELMELINItem();
						item.BusinessCode = Attr(subs, "Code");
						item.BusinessName = busi == null ? item.BusinessCode : Attr(busi, "Name");
						item.BusinessIntro = busi == null ? "" : Attr(busi, "Intro");
						item.BusinessFee = busi == null ? "" : Attr(busi, "Fee");
						item.SubsDate = Attr(subs, "SubsDate");
						item.CanUnsubs = true;
						resp.AddBusinessItem(item);
					}
					resp.DataUpdateTime = Now;
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.UserBusinessSP:
				{
					if (user == null) break;
					HTMSUserBusinessSPResp resp = (HTMSUserBusinessSPResp)response;
					foreach (XmlNode sp in user.SelectNodes("SP"))
					{
						HTMSUserBusinessSPItem item = new HTMSUserBusinessSPItem();
						item.BusinessID = Attr(sp, "Id");
						item.BusinessCode = Attr(sp, "Code");
						item.BusinessTypeCode = Attr(sp, "Type");
						item.CorporationCode = Attr(sp, "Corp");
						item.CorporationName = Attr(sp, "CorpName");
						item.BusinessName = Attr(sp, "Name");
						item.BusinessIntro = Attr(sp, "Intro");
						item.SubsDate = Attr(sp, "SubsDate");
						item.BusinessFee = Attr(sp, "Fee");
						item.CanUnsubs = true;
						resp.AddBusinessItem(item);
					}
					resp.DataUpdateTime = Now;
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.BusinessSubscribe:
				{
					if (user == null) break;
					HTMSBusinessSubscribeResp resp = (HTMSBusinessSubscribeResp)response;
					string code = Load<HTMSBusinessSubscribeReq>(doc).BusinessCode ?? "";
					if (Business(code) == null)
					{
						resp.ProcessResult = HTMBusinessSubsResult.Fail;
						resp.ProcessErrorDesc = "业务不存在";
					}
					else if (user.SelectSingleNode("Business[@Code='" + code + "']") != null)
					{
						resp.ProcessResult = HTMBusinessSubsResult.HasSubs;
						resp.ProcessErrorDesc = "您已订购该业务";
					}
					else
					{
						XmlElement subs = _data.CreateElement("Business");
						subs.SetAttribute("Code", code);
						subs.SetAttribute("SubsDate", DateTime.Now.ToString("yyyy-MM-dd"));
						user.AppendChild(subs);
						resp.ProcessResult = HTMBusinessSubsResult.Success;
						resp.ProcessErrorDesc = "订购成功";
					}
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.BusinessSPUnsubscribe:
				{
					if (user == null) break;
					HTMSBusinessSPUnsubscribeReq req = Load<HTMSBusinessSPUnsubscribeReq>(doc);
					HTMSBusinessSPUnsubscribeResp resp = (HTMSBusinessSPUnsubscribeResp)response;
					XmlNode sp = null;
					foreach (XmlNode node in user.SelectNodes("SP"))
						if (Attr(node, "Code") == req.BusinessCode && Attr(node, "Corp") == req.CorporationCode)
							sp = node;
					resp.ProcessResult = sp != null;
					resp.ProcessErrorDesc = sp != null ? "退订成功" : "未订购该业务";
					if (sp != null) user.RemoveChild(sp);
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.SvcHallQueue:
				{
					HTMSServiceHallQueueReq req = Load<HTMSServiceHallQueueReq>(doc);
					HTMSServiceHallQueueResp resp = (HTMSServiceHallQueueResp)response;
					XmlNode hall = Hall(req.ServiceHallId);
					resp.ServiceHallId = req.ServiceHallId;
					resp.ServiceType = req.BookServiceType;
					if (hall == null)
					{
						resp.QueueResult = HTMServiceHallQueueResult.HallIdError;
						resp.QueueResultDesc = "营业厅编号错误";
						break;
					}
					int number;
					_hallNumbers.TryGetValue(req.ServiceHallId, out number);
					_hallNumbers[req.ServiceHallId] = ++number;
					_queues[req.Msisdn + "/" + req.ServiceHallId] = number.ToString("D3");
					resp.QueueResult = HTMServiceHallQueueResult.Success;
					resp.QueueResultDesc = "取号成功";
					resp.QueueStatus = HTMServiceHallQueueStatus.Queueing;
					resp.QueueNumber = number.ToString("D3");
					resp.QueueTime = Now;
					resp.FrontPeople = (number - 1).ToString();
					resp.DataUpdateTime = Now;
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.SvcHallQueueInfo:
				{
					HTMSServiceHallQueueInfoReq req = Load<HTMSServiceHallQueueInfoReq>(doc);
					HTMSServiceHallQueueInfoResp resp = (HTMSServiceHallQueueInfoResp)response;
					string number;
					if (!_queues.TryGetValue(req.Msisdn + "/" + req.ServiceHallId, out number)) { NoData(resp); break; }
					resp.ServiceHallId = req.ServiceHallId;
					resp.ServiceType = Attr(Hall(req.ServiceHallId), "ServiceType");
					resp.QueueNumber = number;
					resp.QueueStatus = HTMServiceHallQueueStatus.Queueing;
					resp.FrontPeople = (int.Parse(number) - 1).ToString();
					resp.DataUpdateTime = Now;
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.OpinionFeedback:
				{
					HTMSOpinionFeedbackReq req = Load<HTMSOpinionFeedbackReq>(doc);
					Feedback.Add(req.Content + " / " + req.ContactMethod);
					Console.WriteLine("Feedback: " + req.Content + " / " + req.ContactMethod);
					break;
				}
				case SERVICE_REQUEST_COMMAND_ID.PinYinQuery:
				{
					HTMSPinyinQueryResp resp = (HTMSPinyinQueryResp)response;
					string chinese = Load<HTMSPinyinQueryReq>(doc).ChineseString ?? "";
					string jianpin = "";
					foreach (char c in chinese)
					{
						XmlNode node = _data.SelectSingleNode("/ServerData/PinYin/Char[@Hanzi='" + c + "']");
						jianpin += node == null ? c.ToString() : Attr(node, "JianPin");
					}
					resp.AddJianPin(chinese, jianpin);
					resp.JianpinString = jianpin;
					break;
				}
			}
			return response;
		}

		private static string Now
		{
			get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); }
		}

		private static void NoData(HTMResponseBase response)
		{
			response.ErrorCode = HTMErrorCode.QueryNoData;
			response.ErrorDesc = "没有数据";
		}

		private XmlNode Business(string code)
		{
			return _data.SelectSingleNode("/ServerData/Businesses/Business[@Code='" + code.Replace("'", "") + "']");
		}

		private XmlNode Hall(string id)
		{
			return _data.SelectSingleNode("/ServerData/Halls/Hall[@Id='" + (id ?? "").Replace("'", "") + "']");
		}

		private static HTMSNoticeAndPromotionRespItem NoticeItem(XmlNode node)
		{
			HTMSNoticeAndPromotionRespItem item = new HTMSNoticeAndPromotionRespItem();
			item.Id = Attr(node, "Id");
			item.Title = Attr(node, "Title");
			item.Desc = Attr(node, "Desc");
			return item;
		}

		private HTMLoginResult CheckPassword(XmlElement user, string password, HTMPasswordType type)
		{
			if (user == null)
				return HTMLoginResult.UserNotExist;
			if (type == HTMPasswordType.SJDX)
			{
				string sent;
				if (!_randomPasswords.TryGetValue(Attr(user, "Msisdn"), out sent))
					return HTMLoginResult.RandomPasswordExpired;
				return sent == password ? HTMLoginResult.Success : HTMLoginResult.PasswordError;
			}
			return Attr(user, "Password") == password ? HTMLoginResult.Success : HTMLoginResult.PasswordError;
		}

		private static string LoginDesc(HTMLoginResult result)
		{
			switch (result)
			{
				case HTMLoginResult.Success: return "成功";
				case HTMLoginResult.PasswordError: return "密码错误";
				case HTMLoginResult.RandomPasswordExpired: return "随机密码已失效，请重新获取";
				case HTMLoginResult.UserNotExist: return "用户不存在";
				default: return result.ToString();
			}
		}
	}
}
