/*
 * Opens a screen by the name it is registered under.
 */
using MonoTouch.UIKit;
using Bravilin.iApp.View;
using Bravilin.App.HTCC.Message;
using Bravilin.iApp.welmedor.StatusTrack;
using Bravilin.iApp.welmedor.ViewDefine;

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
		/// screen opened while no user is logged in shows the login screen first. A sub-menu gets
		/// the chosen define item, a business detail screen its business code.
		/// </summary>
		public static UIViewController NavigateTo(UINavigationController navigationController, string viewName, string name, BusinessViewDefineItem defineItem = null)
		{
			if (!UserStatus.Instance.IsLogin && System.Array.IndexOf(LOGIN_VIEWS, viewName) >= 0)
			{
				LoginView login = new LoginView(viewName, name);
				navigationController.PushViewController(login, true);
				return login;
			}
			UIViewController controller = BaseViewController.CreateViewController(viewName);
			controller.Title = name;
			if (controller is BusinessSubMenuView)
				((BusinessSubMenuView)controller).SubMenuViewDefineItem = defineItem;
			else if (controller is BusinessDetailView)
				((BusinessDetailView)controller).BusinessCode = defineItem.BusinessCode;
			navigationController.PushViewController(controller, true);
			return controller;
		}

		/// <summary>
		/// True when the server answered without error; otherwise an alert tells why.
		/// </summary>
		public static bool CheckResponse(HTMResponseBase response)
		{
			if (response == null)
			{
				ShowMessage("网络连接失败，请稍后再试");
				return false;
			}
			if (response.ErrorCode != HTMErrorCode.Success)
			{
				ShowMessage(response.ErrorDesc);
				return false;
			}
			return true;
		}

		public static void ShowMessage(string message)
		{
			new UIAlertView("提示", message, null, "确定").Show();
		}
	}
}
