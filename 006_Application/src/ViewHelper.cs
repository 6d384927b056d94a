/*
 * Opens a screen by the name it is registered under.
 */
using MonoTouch.UIKit;
using Bravilin.iApp.View;
using Bravilin.iApp.welmedor.StatusTrack;

namespace Application
{
	public static class ViewHelper
	{
		/// <summary>
		/// Account screens: they show the logged-in user's data.
		/// </summary>
		private static readonly string[] LOGIN_VIEWS = { "MyFeeInfo", "MyBillListVIew", "MyBillDetailView", "MyIntegralView", "MyPackageView", "MyMobileBusiness", "MySmsBusiness" };

		/// <summary>
		/// Creates the controller registered as viewName, titles it and pushes it; an account
		/// screen opened while no user is logged in shows the login screen first.
		/// </summary>
		public static UIViewController NavigateTo(UINavigationController navigationController, string viewName, string name)
		{
			if (!UserStatus.Instance.IsLogin && System.Array.IndexOf(LOGIN_VIEWS, viewName) >= 0)
			{
				LoginView login = new LoginView(viewName, name);
				navigationController.PushViewController(login, true);
				return login;
			}
			UIViewController controller = BaseViewController.CreateViewController(viewName);
			controller.Title = name;
			navigationController.PushViewController(controller, true);
			return controller;
		}
	}
}
