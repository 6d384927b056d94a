/*
 * Stand-in for the iOS host: MonoTouch.UIKit, headless. Views are plain objects with frames,
 * subviews, text and events; nothing is drawn. The text console that shows the top screen lives
 * in HostConsole.cs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MonoTouch.Foundation;
using MonoTouch.CoreAnimation;
using MonoTouch.CoreGraphics;

namespace MonoTouch.UIKit
{
	public enum UIControlState { Normal = 0, Highlighted = 1, Disabled = 2, Selected = 4 }
	public enum UIButtonType { Custom, RoundedRect, DetailDisclosure, InfoLight, InfoDark, ContactAdd }
	public enum UITableViewStyle { Plain, Grouped }
	public enum UITableViewCellStyle { Default, Value1, Value2, Subtitle }
	public enum UITableViewCellAccessory { None, DisclosureIndicator, DetailDisclosureButton, Checkmark }
	public enum UIBarButtonItemStyle { Plain, Bordered, Done }
	public enum UIActivityIndicatorViewStyle { WhiteLarge, White, Gray }

	public class UIColor : NSObject
	{
		public UIColor(float red, float green, float blue, float alpha)
		{
			CGColor = new CGColor(red, green, blue, alpha);
		}
		public CGColor CGColor { get; private set; }
		public static UIColor FromRGBA(float red, float green, float blue, float alpha) { return new UIColor(red, green, blue, alpha); }
		public static UIColor White { get { return new UIColor(1, 1, 1, 1); } }
		public static UIColor Black { get { return new UIColor(0, 0, 0, 1); } }
		public static UIColor DarkGray { get { return new UIColor(1 / 3f, 1 / 3f, 1 / 3f, 1); } }
		public static UIColor Clear { get { return new UIColor(0, 0, 0, 0); } }
	}

	public class UIImage : NSObject
	{
		/// <summary>The image file; null when it does not exist, as on the device.</summary>
		public static UIImage FromFile(string path)
		{
			if (!System.IO.File.Exists(path))
				return null;
			UIImage image = new UIImage();
			image.Path = path;
			return image;
		}
		public string Path { get; private set; }
	}

	public class UIView : NSObject
	{
		private List<UIView> _subviews = new List<UIView>();

		public UIView() { Layer = new CALayer(); }
		public UIView(RectangleF frame) : this() { Frame = frame; }

		public RectangleF Frame { get; set; }
		public RectangleF Bounds { get { return new RectangleF(PointF.Empty, Frame.Size); } }
		public bool Hidden { get; set; }
		/// <summary>
		/// Starts at 0 in this stub, whereas a UIKit view starts fully opaque at 1.
		/// </summary>
		public float Alpha { get; set; }
		public int Tag { get; set; }
		public UIColor BackgroundColor { get; set; }
		public CALayer Layer { get; private set; }
		public UIView Superview { get; private set; }
		public UIView[] Subviews { get { return _subviews.ToArray(); } }

		public void AddSubview(UIView view)
		{
			if (view.Superview != null)
				view.RemoveFromSuperview();
			_subviews.Add(view);
			view.Superview = this;
		}

		public void RemoveFromSuperview()
		{
			if (Superview != null)
				Superview._subviews.Remove(this);
			Superview = null;
		}

		/// <summary>
		/// The recognizer is ignored, so no gesture ever fires.
		/// </summary>
		public void AddGestureRecognizer(UIGestureRecognizer recognizer) { }
	}

	public class UIControl : UIView
	{
		public UIControl() { Enabled = true; }
		public bool Enabled { get; set; }
		public event EventHandler TouchUpInside;
		public event EventHandler EditingDidEndOnExit;

		/// <summary>A finger lifted inside the control (the console's press).</summary>
		public void SendTouchUpInside()
		{
			if (Enabled && TouchUpInside != null)
				TouchUpInside(this, EventArgs.Empty);
		}

		/// <summary>The return key, at the end of typing into a field (the console's type).</summary>
		internal void SendEditingDidEndOnExit()
		{
			if (EditingDidEndOnExit != null)
				EditingDidEndOnExit(this, EventArgs.Empty);
		}
	}

	public class UIButton : UIControl
	{
		private Dictionary<UIControlState, string> _titles = new Dictionary<UIControlState, string>();

		public UIButton() { }
		public UIButton(RectangleF frame) { Frame = frame; }
		/// <summary>
		/// The button type is ignored.
		/// </summary>
		public static UIButton FromType(UIButtonType type) { return new UIButton(); }

		public void SetTitle(string title, UIControlState state) { _titles[state] = title; }
		public string Title(UIControlState state)
		{
			string title;
			return _titles.TryGetValue(state, out title) ? title : null;
		}
		/// <summary>
		/// Only the Normal title, whereas UIKit gives the title for the current state and falls
		/// back to Normal.
		/// </summary>
		public string CurrentTitle { get { return Title(UIControlState.Normal); } }
	}

	public class UILabel : UIView
	{
		public UILabel() { }
		public UILabel(RectangleF frame) : base(frame) { }
		public string Text { get; set; }
		public UIColor TextColor { get; set; }
		public int Lines { get; set; }
	}

	public class UITextField : UIControl
	{
		public UITextField() { }
		public UITextField(RectangleF frame) { Frame = frame; }
		public string Text { get; set; }
		public string Placeholder { get; set; }
		public bool SecureTextEntry { get; set; }
		public bool ResignFirstResponder() { return true; }
		public event EventHandler Started;
		public event EventHandler Ended;
		public void Type(string text) { HostConsole.Typing(this, Started, delegate { Text = text; SendEditingDidEndOnExit(); }, Ended); }
	}

	public class UITextView : UIScrollView
	{
		public UITextView() { Editable = true; }
		public UITextView(RectangleF frame) : this() { Frame = frame; }
		public string Text { get; set; }
		public bool Editable { get; set; }
		public bool ResignFirstResponder() { return true; }
		public event EventHandler Started;
		public event EventHandler Ended;
		public void Type(string text) { HostConsole.Typing(this, Started, delegate { Text = text; }, Ended); }
	}

	public class UIImageView : UIView
	{
		public UIImageView() { }
		public UIImageView(UIImage image) { Image = image; }
		public UIImage Image { get; set; }
	}

	public class UIScrollView : UIView
	{
		public UIScrollView() { }
		public UIScrollView(RectangleF frame) : base(frame) { }
		public SizeF ContentSize { get; set; }
	}

	public class UIActivityIndicatorView : UIView
	{
		public UIActivityIndicatorView() { }
		/// <summary>
		/// The style is ignored.
		/// </summary>
		public UIActivityIndicatorView(UIActivityIndicatorViewStyle style) { }
		public bool IsAnimating { get; private set; }
		public void StartAnimating() { IsAnimating = true; }
		public void StopAnimating() { IsAnimating = false; }
	}

	public class UIButtonEventArgs : EventArgs
	{
		public UIButtonEventArgs(int buttonIndex) { ButtonIndex = buttonIndex; }
		public int ButtonIndex { get; private set; }
	}

	/// <summary>An alert: the console shows the open ones and "press" answers them.</summary>
	public class UIAlertView : UIView
	{
		internal static readonly List<UIAlertView> Open = new List<UIAlertView>();
		private List<string> _buttons = new List<string>();

		public UIAlertView() { }
		/// <summary>
		/// The delegate argument is ignored, so only the Clicked event reports which button
		/// answered.
		/// </summary>
		public UIAlertView(string title, string message, NSObject del, string cancelButtonTitle, params string[] otherButtons)
		{
			Title = title;
			Message = message;
			if (cancelButtonTitle != null)
				_buttons.Add(cancelButtonTitle);
			if (otherButtons != null)
				_buttons.AddRange(otherButtons);
		}

		public string Title { get; set; }
		public string Message { get; set; }
		public string[] ButtonTitles { get { return _buttons.ToArray(); } }
		public event EventHandler<UIButtonEventArgs> Clicked;

		public int AddButton(string title) { _buttons.Add(title); return _buttons.Count - 1; }
		public void Show() { Open.Add(this); }

		public void DismissWithClickedButtonIndex(int index, bool animated)
		{
			Open.Remove(this);
			if (Clicked != null)
				Clicked(this, new UIButtonEventArgs(index));
		}
	}

	public class UITableViewCell : UIView
	{
		/// <summary>
		/// Style and reuse identifier are ignored and DetailTextLabel always exists, whereas UIKit
		/// gives no detail label for the Default style.
		/// </summary>
		public UITableViewCell(UITableViewCellStyle style, string reuseIdentifier)
		{
			TextLabel = new UILabel();
			DetailTextLabel = new UILabel();
			AddSubview(TextLabel);
			AddSubview(DetailTextLabel);
		}
		public UILabel TextLabel { get; private set; }
		public UILabel DetailTextLabel { get; private set; }
		public UITableViewCellAccessory Accessory { get; set; }
	}

	public class UITableViewSource : NSObject
	{
		public virtual int NumberOfSections(UITableView tableView) { return 1; }
		public virtual int RowsInSection(UITableView tableView, int section) { return 0; }
		public virtual UITableViewCell GetCell(UITableView tableView, NSIndexPath indexPath) { return null; }
		public virtual void RowSelected(UITableView tableView, NSIndexPath indexPath) { }
		public virtual string TitleForHeader(UITableView tableView, int section) { return null; }
		public virtual float GetHeightForRow(UITableView tableView, NSIndexPath indexPath) { return 44; }
	}

	public class UITableView : UIScrollView
	{
		public UITableView() { }
		public UITableView(RectangleF frame) : base(frame) { }
		public UITableView(RectangleF frame, UITableViewStyle style) : base(frame) { }
		public UITableViewSource Source { get; set; }
		public float RowHeight { get; set; }
		/// <summary>
		/// ReloadData does nothing and DequeueReusableCell always gives null, so no cell is reused;
		/// the constructor's style argument is ignored too.
		/// </summary>
		public void ReloadData() { }
		public void DeselectRow(NSIndexPath indexPath, bool animated) { }
		public UITableViewCell DequeueReusableCell(string identifier) { return null; }
	}

	public class UISearchBarTextChangedEventArgs : EventArgs
	{
		public UISearchBarTextChangedEventArgs(string searchText) { SearchText = searchText; }
		public string SearchText { get; private set; }
	}

	public class UISearchBar : UIView
	{
		private string _text;
		public UISearchBar() { }
		public UISearchBar(RectangleF frame) : base(frame) { }
		public string Placeholder { get; set; }
		public event EventHandler<UISearchBarTextChangedEventArgs> TextChanged;
		public event EventHandler SearchButtonClicked;

		/// <summary>The text; typing it (the console) raises TextChanged.</summary>
		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		public void Type(string text)
		{
			_text = text;
			if (TextChanged != null)
				TextChanged(this, new UISearchBarTextChangedEventArgs(text));
		}

		public void ClickSearchButton()
		{
			if (SearchButtonClicked != null)
				SearchButtonClicked(this, EventArgs.Empty);
		}

		public bool ResignFirstResponder() { return true; }
	}

	public class UISearchDisplayDelegate : NSObject
	{
		public virtual bool ShouldReloadForSearchString(UISearchDisplayController controller, string forSearchString) { return true; }
		public virtual void DidBeginSearch(UISearchDisplayController controller) { }
	}

	/// <summary>Shows a results table over its controller while its search bar holds text.</summary>
	public class UISearchDisplayController : NSObject
	{
		public UISearchDisplayController(UISearchBar searchBar, UIViewController viewController)
		{
			SearchBar = searchBar;
			SearchResultsTableView = new UITableView();
			searchBar.TextChanged += delegate(object sender, UISearchBarTextChangedEventArgs e) {
				Active = !string.IsNullOrEmpty(e.SearchText);
				// the results table lies over the controller's view while the search is active
				if (SearchResultsTableView.Superview == null && searchBar.Superview != null)
					searchBar.Superview.AddSubview(SearchResultsTableView);
				SearchResultsTableView.Hidden = !Active;
				// The delegate's answer is ignored, and DidBeginSearch is never called by this
				// stub.
				if (Delegate != null)
					Delegate.ShouldReloadForSearchString(this, e.SearchText);
			};
		}
		public UISearchBar SearchBar { get; private set; }
		public UITableView SearchResultsTableView { get; private set; }
		public UISearchDisplayDelegate Delegate { get; set; }
		public bool Active { get; set; }
		public bool DisplaysSearchResults { get { return Active; } }
		public void SetActive(bool visible, bool animated) { Active = visible; SearchResultsTableView.Hidden = !visible; }
		public UITableViewSource SearchResultsSource
		{
			get { return SearchResultsTableView.Source; }
			set { SearchResultsTableView.Source = value; }
		}
	}

	public class UIBarButtonItem : NSObject
	{
		private EventHandler _handler;
		public UIBarButtonItem(string title, UIBarButtonItemStyle style, EventHandler handler)
		{
			Title = title;
			_handler = handler;
		}
		public string Title { get; set; }
		public bool Enabled { get; set; }

		/// <summary>The console's press on the item.</summary>
		public void Press()
		{
			if (_handler != null)
				_handler(this, EventArgs.Empty);
		}
	}

	public class UINavigationItem : NSObject
	{
		public string Title { get; set; }
		public UIBarButtonItem RightBarButtonItem { get; set; }
		public UIBarButtonItem LeftBarButtonItem { get; set; }
		public UIBarButtonItem BackBarButtonItem { get; set; }
	}

	public class UIGestureRecognizer : NSObject { }

	public enum UISwipeGestureRecognizerDirection { Right = 1, Left = 2, Up = 4, Down = 8 }

	public class UISwipeGestureRecognizer : UIGestureRecognizer
	{
		/// <summary>
		/// The action is dropped, so a swipe never runs it.
		/// </summary>
		public UISwipeGestureRecognizer(NSAction action) { }
		public UISwipeGestureRecognizerDirection Direction { get; set; }
	}

	public class UIViewController : NSObject
	{
		private UIView _view;
		private UINavigationItem _navigationItem = new UINavigationItem();

		public UIViewController() { }
		public UIViewController(IntPtr handle) { }
		public UIViewController(string nibName, NSBundle bundle) { }

		/// <summary>The root view; made on first use, then ViewDidLoad runs.</summary>
		public UIView View
		{
			// Unlike UIKit, LoadView is never called: a plain view the size of the screen is made
			// and then ViewDidLoad runs.
			get
			{
				if (_view == null)
				{
					_view = new UIView(UIScreen.MainScreen.Bounds);
					ViewDidLoad();
				}
				return _view;
			}
			set { _view = value; }
		}
		public bool IsViewLoaded { get { return _view != null; } }

		public string Title
		{
			get { return _navigationItem.Title; }
			set { _navigationItem.Title = value; }
		}
		public UINavigationItem NavigationItem { get { return _navigationItem; } }
		public UINavigationController NavigationController { get; internal set; }
		public UIViewController ModalViewController { get; private set; }
		public UIViewController ParentViewController { get; internal set; }

		public virtual void LoadView() { }
		public virtual void ViewDidLoad() { }
		public virtual void ViewDidUnload() { }
		public virtual void ViewWillAppear(bool animated) { }
		public virtual void ViewDidAppear(bool animated) { }
		public virtual void ViewWillDisappear(bool animated) { }
		public virtual void ViewDidDisappear(bool animated) { }
		public virtual void DidReceiveMemoryWarning() { }
		public virtual bool ShouldAutorotateToInterfaceOrientation(UIInterfaceOrientation toInterfaceOrientation) { return false; }

		public void PresentModalViewController(UIViewController modalViewController, bool animated)
		{
			ModalViewController = modalViewController;
			modalViewController.ParentViewController = this;
			modalViewController.NavigationController = NavigationController;
			UIViewController.Appear(modalViewController, animated);
		}

		public void DismissModalViewControllerAnimated(bool animated)
		{
			UIViewController owner = ModalViewController != null ? this : ParentViewController;
			if (owner == null || owner.ModalViewController == null)
				return;
			UIViewController modal = owner.ModalViewController;
			modal.ViewWillDisappear(animated);
			owner.ModalViewController = null;
			modal.ViewDidDisappear(animated);
		}

		internal static void Appear(UIViewController controller, bool animated)
		{
			UIView view = controller.View;
			controller.ViewWillAppear(animated);
			controller.ViewDidAppear(animated);
		}

		internal static void Disappear(UIViewController controller, bool animated)
		{
			controller.ViewWillDisappear(animated);
			controller.ViewDidDisappear(animated);
		}
	}

	public class UITableViewController : UIViewController
	{
		public UITableViewController() { TableView = new UITableView(); View = TableView; }
		public UITableView TableView { get; set; }
	}

	public enum UIInterfaceOrientation { Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 4, LandscapeRight = 3 }

	public class UINavigationBar : UIView
	{
		public UIColor TintColor { get; set; }
	}

	public class UINavigationController : UIViewController
	{
		private List<UIViewController> _stack = new List<UIViewController>();

		public UINavigationController(UIViewController rootViewController)
		{
			NavigationBar = new UINavigationBar();
			PushViewController(rootViewController, false);
		}

		public UINavigationBar NavigationBar { get; private set; }
		public UIViewController[] ViewControllers { get { return _stack.ToArray(); } }
		public UIViewController TopViewController { get { return _stack.Count == 0 ? null : _stack[_stack.Count - 1]; } }

		public void PushViewController(UIViewController viewController, bool animated)
		{
			if (TopViewController != null)
				Disappear(TopViewController, animated);
			viewController.NavigationController = this;
			viewController.ParentViewController = this;
			_stack.Add(viewController);
			Appear(viewController, animated);
		}

		public UIViewController PopViewControllerAnimated(bool animated)
		{
			if (_stack.Count < 2)
				return null;
			UIViewController top = TopViewController;
			Disappear(top, animated);
			_stack.Remove(top);
			// As on iOS, a popped controller has no navigation controller any more.
			top.NavigationController = null;
			top.ParentViewController = null;
			Appear(TopViewController, animated);
			return top;
		}
	}

	public class UIScreen : NSObject
	{
		public static readonly UIScreen MainScreen = new UIScreen();
		/// <summary>
		/// Fixed at a 320 by 480 portrait screen.
		/// </summary>
		public RectangleF Bounds { get { return new RectangleF(0, 0, 320, 480); } }
	}

	public class UIWindow : UIView
	{
		public UIWindow(RectangleF frame) : base(frame) { }
		public UIViewController RootViewController { get; set; }
		public void MakeKeyAndVisible() { UIApplication.SharedApplication.KeyWindow = this; }
	}

	public class UIDevice : NSObject
	{
		public static readonly UIDevice CurrentDevice = new UIDevice();
		/// <summary>This machine's name stands for the device's identifier.</summary>
		public string UniqueIdentifier { get { return Environment.MachineName; } }
		/// <summary>
		/// Model and system version are fixed strings in this stub.
		/// </summary>
		public string Model { get { return "iPhone"; } }
		public string SystemVersion { get { return "4.3"; } }
		public bool ProximityMonitoringEnabled { get; set; }
	}

	public class UIApplicationDelegate : NSObject
	{
		public virtual bool FinishedLaunching(UIApplication application, NSDictionary launchOptions) { return true; }
		public virtual void WillTerminate(UIApplication application) { }
	}

	public class UIApplication : NSObject
	{
		public static readonly UIApplication SharedApplication = new UIApplication();

		public UIWindow KeyWindow { get; internal set; }
		public UIApplicationDelegate Delegate { get; private set; }
		public bool NetworkActivityIndicatorVisible { get; set; }

		/// <summary>Prints the address that would be opened (tel:, sms:, http:).</summary>
		public bool OpenUrl(NSUrl url)
		{
			// Nothing is opened and true is always returned, whereas UIKit returns false for an
			// address no app can handle.
			Console.WriteLine("open " + url);
			return true;
		}

		/// <summary>
		/// Creates the registered delegate, lets it finish launching and runs the text console on
		/// stdin/stdout until quit or end of input.
		/// </summary>
		public static void Main(string[] args, string principalClassName, string delegateClassName)
		{
			// The arguments and the principal class name are ignored.
			Launch(delegateClassName);
			HostConsole.Run(Console.In, Console.Out);
			if (SharedApplication.Delegate != null)
				SharedApplication.Delegate.WillTerminate(SharedApplication);
		}

		/// <summary>
		/// The start without the console (used by Main). As on iOS, the current directory is the
		/// bundle: the bundled Resources contents, copied beside the built app.
		/// </summary>
		public static void Launch(string delegateClassName)
		{
			System.IO.Directory.SetCurrentDirectory(System.IO.Path.Combine(AppContext.BaseDirectory, "Resources"));
			Type type = HostConsole.FindRegistered(delegateClassName);
			SharedApplication.Delegate = (UIApplicationDelegate)Activator.CreateInstance(type);
			SharedApplication.Delegate.FinishedLaunching(SharedApplication, null);
		}
	}
}
