/*
 * Opens a screen by the name it is registered under.
 */
using MonoTouch.UIKit;
using Bravilin.iApp.View;

namespace Application
{
	public static class ViewHelper
	{
		/// <summary>
		/// Creates the controller registered as viewName, titles it and pushes it.
		/// </summary>
		public static UIViewController NavigateTo(UINavigationController navigationController, string viewName, string name)
		{
			UIViewController controller = BaseViewController.CreateViewController(viewName);
			controller.Title = name;
			navigationController.PushViewController(controller, true);
			return controller;
		}
	}
}
