/*
 * Replacement for the maker's Bravilin.iApp.View.BaseViewController and the client message
 * runtime Bravilin.iApp.iPhoneAppClientMsg (MainClientApp): a screen is created from the name it
 * is registered under; the message head names the screen to show next (sthisip).
 */
using System;
using MonoTouch.UIKit;

namespace Bravilin.iApp.View
{
	public static class BaseViewController
	{
		/// <summary>A new controller of the class registered under viewName.</summary>
		public static UIViewController CreateViewController(string viewName)
		{
			return (UIViewController)Activator.CreateInstance(HostConsole.FindRegistered(viewName));
		}
	}
}

namespace Bravilin.iApp.iPhoneAppClientMsg
{
	public class ClientMsgHead
	{
		/// <summary>The registered name of the screen to show.</summary>
		public string sthisip;
	}

	public class MessageProcessor
	{
		private ClientMsgHead _head = new ClientMsgHead();
		public ClientMsgHead ClientMsgHead { get { return _head; } }
	}

	public class MainClientApp
	{
		public static readonly MainClientApp Instance = new MainClientApp();
		private MessageProcessor _processor = new MessageProcessor();
		public MessageProcessor MessageProcessor { get { return _processor; } }
	}
}
