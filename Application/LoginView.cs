/*
 * The login screen: number, password, service or random SMS password. It is shown by ViewHelper
 * when an account screen is opened while no user is logged in, and opens that screen on success.
 */
using System;
using System.Drawing;
using MonoTouch.UIKit;
using MonoTouch.Foundation;
using Bravilin.App.HTCC.Message;
using Bravilin.iApp.welmedor.Packet;
using Bravilin.iApp.welmedor.StatusTrack;

namespace Application
{
	/// <summary>
	/// 用户登录
	/// </summary>
	[Register("LoginView")]
	public class LoginView : UIViewController
	{
		private UITextField txtMsisdn;
		private UITextField txtPassword;
		private UILabel lblPasswordType;
		/// <summary>
		/// Starts as the service password. It changes to SJDX only after an SMS password was sent
		/// successfully, and changes back when the service-password button is tapped.
		/// </summary>
		private HTMPasswordType _passwordType = HTMPasswordType.FWMM;
		/// <summary>
		/// The registered name of the screen to open after a successful login, as passed in by
		/// ViewHelper.NavigateTo.
		/// </summary>
		private string _viewName;
		/// <summary>
		/// The title for that screen.
		/// </summary>
		private string _name;

		/// <summary>
		/// Only the target and the title are set here; the controls are built in ViewDidLoad.
		/// </summary>
		public LoginView(string viewName, string name)
		{
			_viewName = viewName;
			_name = name;
			Title = "用户登录";
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();
			// The number field is prefilled with the number saved in UserStatus.
			txtMsisdn = new UITextField(new RectangleF(20, 20, 280, 31)) { Placeholder = "手机号码", Text = UserStatus.Instance.Msisdn };
			txtPassword = new UITextField(new RectangleF(20, 60, 280, 31)) { Placeholder = "密码", SecureTextEntry = true };
			lblPasswordType = new UILabel(new RectangleF(20, 100, 280, 21)) { Text = "服务密码" };
			UIButton btnServicePassword = Button("使用服务密码", 130);
			btnServicePassword.TouchUpInside += delegate { SetPasswordType(HTMPasswordType.FWMM); };
			UIButton btnSmsPassword = Button("获取短信随机密码", 180);
			btnSmsPassword.TouchUpInside += delegate { SendSmsPassword(); };
			UIButton btnLogin = Button("登录", 230);
			btnLogin.TouchUpInside += delegate { Login(); };
			View.AddSubview(txtMsisdn);
			View.AddSubview(txtPassword);
			View.AddSubview(lblPasswordType);
			View.AddSubview(btnServicePassword);
			View.AddSubview(btnSmsPassword);
			View.AddSubview(btnLogin);
		}

		/// <summary>
		/// Every button is 280×37 at x = 20. With the y values 130, 180 and 230, each button starts
		/// 50 points below the previous one, which leaves a 13-point gap between buttons.
		/// </summary>
		private static UIButton Button(string title, float y)
		{
			UIButton button = UIButton.FromType(UIButtonType.RoundedRect);
			button.Frame = new RectangleF(20, y, 280, 37);
			button.SetTitle(title, UIControlState.Normal);
			return button;
		}

		/// <summary>
		/// Keeps the label in step with _passwordType. Any type other than SJDX is shown as 服务密码.
		/// </summary>
		private void SetPasswordType(HTMPasswordType passwordType)
		{
			_passwordType = passwordType;
			lblPasswordType.Text = passwordType == HTMPasswordType.SJDX ? "短信随机密码" : "服务密码";
		}

		/// <summary>
		/// Sends the request for the number currently typed in the field, not for the saved number.
		/// </summary>
		private void SendSmsPassword()
		{
			HTMSSendSmsPassReq request = new HTMSSendSmsPassReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.SendRandomPassSMS;
			request.Msisdn = txtMsisdn.Text;
			HTMSSendSmsPassResp response = new BusinessPacketBase().SendRequest(request) as HTMSSendSmsPassResp;
			if (!ViewHelper.CheckResponse(response))
				return;
			if (response.SendResult != HTMLoginResult.Success)
			{
				ViewHelper.ShowMessage(response.SendResultDesc);
				return;
			}
			// The login switches to the SMS password only once the server has confirmed the send.
			SetPasswordType(HTMPasswordType.SJDX);
			ViewHelper.ShowMessage("随机密码已发送到您的手机");
		}

		private void Login()
		{
			HTMSUserLoginReq request = new HTMSUserLoginReq();
			request.CommandID = SERVICE_REQUEST_COMMAND_ID.UserLogin;
			request.Msisdn = txtMsisdn.Text;
			request.Password = txtPassword.Text;
			request.PasswordType = _passwordType;
			// If the answer is not a login response, "as" gives null, and CheckResponse then
			// reports it as a network failure.
			HTMSUserLoginResp response = new BusinessPacketBase().SendRequest(request) as HTMSUserLoginResp;
			if (!ViewHelper.CheckResponse(response))
				return;
			if (response.LoginResult != HTMLoginResult.Success)
			{
				ViewHelper.ShowMessage(response.LoginResultDesc);
				return;
			}
			UserStatus status = UserStatus.Instance;
			// When a different number logs in, the previous number is kept in OldMsisdn and Clean
			// runs before the new login state is set.
			if (status.Msisdn != txtMsisdn.Text)
			{
				status.OldMsisdn = status.Msisdn;
				status.Msisdn = txtMsisdn.Text;
				status.Clean();
			}
			status.IsLogin = true;
			status.UserLoginType = _passwordType == HTMPasswordType.SJDX ? UserLoginType.RandomSms : UserLoginType.ServicePassword;
			status.ResetPopedom();
			// The status is saved to a file, and the AppDelegate loads that file on the next start
			// when it exists.
			status.SaveToFile();

			// The navigation controller is captured before this screen is popped, because a
			// controller that has left the stack no longer reports its NavigationController.
			UINavigationController navigationController = NavigationController;
			navigationController.PopViewControllerAnimated(false);
			// IsLogin is now true, so NavigateTo pushes the requested account screen instead of
			// the login screen. No define item is passed.
			ViewHelper.NavigateTo(navigationController, _viewName, _name);
		}
	}
}
