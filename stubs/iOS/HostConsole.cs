/*
 * Stand-in for the iOS host: the text console that takes the place of the touch screen. It prints
 * the top screen of the navigation stack (title, labels, inputs, buttons, table rows, map
 * annotations, alerts) and takes: tap <row> | tap <section> <row>, press <button title>,
 * type <input number> <text>, search <text>, back, quit. It ends on end of input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using MonoTouch.Foundation;
using MonoTouch.MapKit;

namespace MonoTouch.UIKit
{
	public static class HostConsole
	{
		/// <summary>The class registered under name ([Register(name)] or its own name).</summary>
		public static Type FindRegistered(string name)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = assembly.GetTypes(); }
				catch (ReflectionTypeLoadException) { continue; }
				foreach (Type type in types)
				{
					RegisterAttribute reg = (RegisterAttribute)Attribute.GetCustomAttribute(type, typeof(RegisterAttribute), false);
					if (reg != null && (reg.Name ?? type.Name) == name)
						return type;
				}
			}
			return null;
		}

		/// <summary>The controller on top: the navigation stack's top, or what it shows modally.</summary>
		public static UIViewController TopController
		{
			get
			{
				UIWindow window = UIApplication.SharedApplication.KeyWindow;
				UIViewController top = window == null ? null : window.RootViewController;
				while (top != null)
				{
					if (top.ModalViewController != null)
						top = top.ModalViewController;
					else if (top is UINavigationController && ((UINavigationController)top).TopViewController != top)
						top = ((UINavigationController)top).TopViewController;
					else
						break;
				}
				return top;
			}
		}

		public static void Run(TextReader input, TextWriter output)
		{
			output.Write(Screen());
			string line;
			while ((line = input.ReadLine()) != null)
			{
				line = line.Trim();
				if (line == "quit")
					break;
				string result;
				lock (UIApplication.SharedApplication)
				{
					try { result = Execute(line); }
					catch (Exception ex) { result = "error: " + ex.Message + "\n"; }
					result += Screen();
				}
				output.Write(result);
			}
		}

		/// <summary>Runs one command on the top screen; returns what it has to say ("" if fine).</summary>
		public static string Execute(string line)
		{
			string[] parts = line.Split(new char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0)
				return "";
			string arg = parts.Length > 1 ? parts[1] : "";
			UIViewController top = TopController;
			switch (parts[0])
			{
			case "tap":
				return Tap(top, arg);
			case "press":
				return Press(top, arg);
			case "type":
				{
					string[] a = arg.Split(new char[] { ' ' }, 2);
					List<UIView> inputs = Collect(top.View, typeof(UITextField), typeof(UITextView), typeof(UISearchBar));
					UIView v = inputs[int.Parse(a[0]) - 1];
					string text = a.Length > 1 ? a[1] : "";
					if (v is UITextField) ((UITextField)v).Type(text);
					else if (v is UITextView) ((UITextView)v).Type(text);
					else ((UISearchBar)v).Type(text);
					return "";
				}
			case "search":
				{
					UISearchBar bar = (UISearchBar)Collect(top.View, typeof(UISearchBar))[0];
					bar.Type(arg);
					bar.ClickSearchButton();
					return "";
				}
			case "back":
				if (top.ParentViewController != null && top.ParentViewController.ModalViewController == top)
					top.DismissModalViewControllerAnimated(true);
				else if (top.NavigationController != null)
					top.NavigationController.PopViewControllerAnimated(true);
				return "";
			default:
				return "commands: tap <row> | tap <section> <row> | press <title> | type <n> <text> | search <text> | back | quit\n";
			}
		}

		/// <summary>Typing into a field or text view: editing starts, the text is set, editing ends.</summary>
		internal static void Typing(object sender, EventHandler started, Action setText, EventHandler ended)
		{
			if (started != null) started(sender, EventArgs.Empty);
			setText();
			if (ended != null) ended(sender, EventArgs.Empty);
		}

		private static string Tap(UIViewController top, string arg)
		{
			string[] a = arg.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			List<UIView> tables = Collect(top.View, typeof(UITableView));
			UITableView table = null;
			foreach (UITableView t in tables)
				if (t.Source != null)
					table = t;
			if (table == null)
			{
				List<UIView> maps = Collect(top.View, typeof(MKMapView));
				if (maps.Count == 0)
					return "nothing to tap\n";
				((MKMapView)maps[0]).TapAnnotation(int.Parse(a[0]));
				return "";
			}
			NSIndexPath path = a.Length > 1
				? NSIndexPath.FromRowSection(int.Parse(a[1]), int.Parse(a[0]))
				: NSIndexPath.FromRowSection(int.Parse(a[0]), 0);
			table.Source.RowSelected(table, path);
			return "";
		}

		private static string Press(UIViewController top, string title)
		{
			if (UIAlertView.Open.Count > 0)
			{
				UIAlertView alert = UIAlertView.Open[UIAlertView.Open.Count - 1];
				int index = Array.IndexOf(alert.ButtonTitles, title);
				alert.DismissWithClickedButtonIndex(index < 0 ? 0 : index, true);
				return "";
			}
			foreach (UIButton button in Collect(top.View, typeof(UIButton)))
			{
				if (button.CurrentTitle == title)
				{
					button.SendTouchUpInside();
					return "";
				}
			}
			foreach (UIBarButtonItem item in new UIBarButtonItem[] { top.NavigationItem.LeftBarButtonItem, top.NavigationItem.RightBarButtonItem })
			{
				if (item != null && item.Title == title)
				{
					item.Press();
					return "";
				}
			}
			return "no button " + title + "\n";
		}

		/// <summary>The visible views of the given kinds under root, in order.</summary>
		public static List<UIView> Collect(UIView root, params Type[] kinds)
		{
			List<UIView> found = new List<UIView>();
			Walk(root, delegate(UIView v) {
				foreach (Type kind in kinds)
					if (kind.IsInstanceOfType(v))
					{
						found.Add(v);
						return false;
					}
				return true;
			});
			return found;
		}

		private static void Walk(UIView view, Func<UIView, bool> visit)
		{
			if (view == null || view.Hidden)
				return;
			if (visit(view))
				foreach (UIView sub in view.Subviews)
					Walk(sub, visit);
		}

		/// <summary>The top screen as text.</summary>
		public static string Screen()
		{
			UIViewController top = TopController;
			if (top == null)
				return "(no screen)\n";
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("== ").Append(top.Title).Append(" ==\n");
			int input = 0;
			Walk(top.View, delegate(UIView v) {
				if (v is UILabel)
				{
					if (!string.IsNullOrEmpty(((UILabel)v).Text))
						sb.Append("  ").Append(((UILabel)v).Text).Append('\n');
				}
				else if (v is UITextField)
					sb.Append("  [").Append(++input).Append("] ").Append(((UITextField)v).Placeholder).Append(": ")
						.Append(((UITextField)v).SecureTextEntry && ((UITextField)v).Text != null ? "***" : ((UITextField)v).Text).Append('\n');
				else if (v is UISearchBar)
					sb.Append("  [").Append(++input).Append("] search: ").Append(((UISearchBar)v).Text).Append('\n');
				else if (v is UITableView)
					Rows(sb, (UITableView)v);
				else if (v is UITextView)
					sb.Append(((UITextView)v).Editable ? "  [" + (++input) + "] " : "  ").Append(((UITextView)v).Text).Append('\n');
				else if (v is UIButton)
					sb.Append("  <").Append(((UIButton)v).CurrentTitle).Append(">\n");
				else if (v is MKMapView)
				{
					NSObject[] annotations = ((MKMapView)v).Annotations;
					for (int i = 0; i < annotations.Length; i++)
						sb.Append("  ").Append(i).Append(". @ ").Append(((MKAnnotation)annotations[i]).Title).Append(" (")
							.Append(((MKAnnotation)annotations[i]).Coordinate).Append(")\n");
				}
				else
					return true;
				return false;
			});
			foreach (UIBarButtonItem item in new UIBarButtonItem[] { top.NavigationItem.LeftBarButtonItem, top.NavigationItem.RightBarButtonItem })
				if (item != null)
					sb.Append("  <").Append(item.Title).Append(">\n");
			foreach (UIAlertView alert in UIAlertView.Open)
				sb.Append("  ! ").Append(alert.Title).Append(": ").Append(alert.Message)
					.Append(" <").Append(string.Join("> <", alert.ButtonTitles)).Append(">\n");
			return sb.ToString();
		}

		private static void Rows(System.Text.StringBuilder sb, UITableView table)
		{
			UITableViewSource source = table.Source;
			if (source == null)
				return;
			int sections = source.NumberOfSections(table);
			for (int s = 0; s < sections; s++)
			{
				string header = source.TitleForHeader(table, s);
				if (header != null)
					sb.Append("  [").Append(s).Append("] ").Append(header).Append('\n');
				int rows = source.RowsInSection(table, s);
				for (int r = 0; r < rows; r++)
				{
					UITableViewCell cell = source.GetCell(table, NSIndexPath.FromRowSection(r, s));
					sb.Append("  ").Append(sections > 1 ? s + " " : "").Append(r).Append(". ")
						.Append(cell == null ? "" : cell.TextLabel.Text);
					if (cell != null && !string.IsNullOrEmpty(cell.DetailTextLabel.Text))
						sb.Append(" | ").Append(cell.DetailTextLabel.Text);
					sb.Append('\n');
				}
			}
		}
	}
}
