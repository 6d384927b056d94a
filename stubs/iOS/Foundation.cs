/*
 * Stand-in for the iOS host: MonoTouch.Foundation and MonoTouch.ObjCRuntime, headless.
 * NSObject keeps outlet ("native") fields in a dictionary; main-thread calls run inline.
 */
using System;
using System.Collections.Generic;
using MonoTouch.UIKit;

namespace MonoTouch.Foundation
{
	public delegate void NSAction();

	/// <summary>Names a class for the host (found by reflection, e.g. the application delegate).</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class RegisterAttribute : Attribute
	{
		public RegisterAttribute() { }
		public RegisterAttribute(string name) { Name = name; }
		public string Name { get; set; }
	}

	/// <summary>Marks an outlet property.</summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class ConnectAttribute : Attribute
	{
		public ConnectAttribute() { }
		public ConnectAttribute(string name) { Name = name; }
		public string Name { get; set; }
	}

	/// <summary>Marks a method callable by selector name.</summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
	public class ExportAttribute : Attribute
	{
		public ExportAttribute() { }
		public ExportAttribute(string selector) { Selector = selector; }
		public string Selector { get; set; }
	}

	public class NSObject : IDisposable
	{
		private Dictionary<string, object> _nativeFields;

		public NSObject() { }
		public NSObject(IntPtr handle) { }

		/// <summary>
		/// Always zero in this stub, unlike MonoTouch, where Handle is the pointer to the native
		/// object.
		/// </summary>
		public IntPtr Handle { get { return IntPtr.Zero; } }

		public object GetNativeField(string name)
		{
			object v = null;
			if (_nativeFields != null)
				_nativeFields.TryGetValue(name, out v);
			return v;
		}

		public void SetNativeField(string name, object value)
		{
			if (_nativeFields == null)
				_nativeFields = new Dictionary<string, object>();
			_nativeFields[name] = value;
			// the "view" outlet of a controller is its view
			if (name == "view" && this is UIViewController)
				((UIViewController)this).View = (UIView)value;
		}

		// no run loop here: main-thread calls run at once
		public void InvokeOnMainThread(NSAction action) { action(); }
		/// <summary>
		/// The action finishes before this returns, unlike MonoTouch, where BeginInvokeOnMainThread
		/// queues it on the main thread and returns without waiting.
		/// </summary>
		public void BeginInvokeOnMainThread(NSAction action) { action(); }
		/// <summary>
		/// The delay argument is ignored and the selector runs at once, unlike MonoTouch, where
		/// PerformSelector waits that many seconds on the run loop.
		/// </summary>
		public void PerformSelector(MonoTouch.ObjCRuntime.Selector sel, NSObject obj, double delay)
		{
			MonoTouch.ObjCRuntime.Selector.Invoke(this, sel, obj);
		}

		public virtual void Dispose() { }
	}

	public class NSString : NSObject
	{
		private string _s;
		public NSString(string s) { _s = s; }
		public override string ToString() { return _s; }
		public static implicit operator string(NSString s) { return s == null ? null : s._s; }
		public static explicit operator NSString(string s) { return new NSString(s); }
	}

	public class NSIndexPath : NSObject
	{
		public int Section { get; private set; }
		public int Row { get; private set; }
		public static NSIndexPath FromRowSection(int row, int section)
		{
			NSIndexPath p = new NSIndexPath();
			p.Row = row;
			p.Section = section;
			return p;
		}
		public override string ToString() { return Section + "." + Row; }
	}

	public class NSUrl : NSObject
	{
		public NSUrl(string url) { AbsoluteString = url; }
		public string AbsoluteString { get; private set; }
		public static NSUrl FromString(string url) { return new NSUrl(url); }
		public static NSUrl FromFilename(string path) { return new NSUrl("file://" + path); }
		public override string ToString() { return AbsoluteString; }
	}

	public class NSUrlRequest : NSObject
	{
		public NSUrlRequest(NSUrl url) { Url = url; }
		public NSUrl Url { get; private set; }
		public static NSUrlRequest FromUrl(NSUrl url) { return new NSUrlRequest(url); }
	}

	public class NSDictionary : NSObject
	{
		protected Dictionary<string, object> _items = new Dictionary<string, object>();
		public object this[string key]
		{
			get { object v; _items.TryGetValue(key, out v); return v; }
		}
		public int Count { get { return _items.Count; } }
	}

	public class NSMutableDictionary : NSDictionary
	{
		public new object this[string key]
		{
			get { return base[key]; }
			set { _items[key] = value; }
		}
	}

	public class NSBundle : NSObject
	{
		public static readonly NSBundle MainBundle = new NSBundle();
		/// <summary>The app folder (the bundle root).</summary>
		public string BundlePath { get { return AppDomain.CurrentDomain.BaseDirectory; } }
		public string ResourcePath { get { return BundlePath; } }
	}

	public class NSTimer : NSObject
	{
		private System.Threading.Timer _timer;
		public bool IsValid { get { return _timer != null; } }

		/// <summary>Runs action after the interval (repeating if asked) on a pool thread.</summary>
		public static NSTimer CreateScheduledTimer(TimeSpan when, NSAction action)
		{
			return Create(when, false, action);
		}
		public static NSTimer CreateScheduledTimer(double seconds, NSAction action)
		{
			return Create(TimeSpan.FromSeconds(seconds), false, action);
		}
		public static NSTimer CreateRepeatingScheduledTimer(TimeSpan when, NSAction action)
		{
			return Create(when, true, action);
		}
		public static NSTimer CreateRepeatingScheduledTimer(double seconds, NSAction action)
		{
			return Create(TimeSpan.FromSeconds(seconds), true, action);
		}
		/// <summary>
		/// Timers fire on a thread-pool thread while holding the lock on
		/// UIApplication.SharedApplication, unlike MonoTouch, where a scheduled NSTimer fires on
		/// the run loop of the thread that created it.
		/// </summary>
		private static NSTimer Create(TimeSpan when, bool repeat, NSAction action)
		{
			NSTimer t = new NSTimer();
			t._timer = new System.Threading.Timer(delegate {
				lock (UIApplication.SharedApplication) action();
			}, null, when, repeat ? when : System.Threading.Timeout.InfiniteTimeSpan);
			return t;
		}
		public void Invalidate()
		{
			if (_timer != null) _timer.Dispose();
			_timer = null;
		}
	}

	public class NSAutoreleasePool : NSObject { }
}

namespace MonoTouch.ObjCRuntime
{
	public class Selector
	{
		public Selector(string name) { Name = name; }
		public string Name { get; private set; }

		/// <summary>Calls the [Export(name)] (or same-named) method of target.</summary>
		public static void Invoke(object target, Selector sel, object arg)
		{
			foreach (System.Reflection.MethodInfo m in target.GetType().GetMethods(
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
			{
				MonoTouch.Foundation.ExportAttribute ex = (MonoTouch.Foundation.ExportAttribute)Attribute.GetCustomAttribute(m, typeof(MonoTouch.Foundation.ExportAttribute));
				if ((ex != null && ex.Selector == sel.Name) || m.Name == sel.Name.TrimEnd(':'))
				{
					m.Invoke(target, m.GetParameters().Length == 0 ? null : new object[] { arg });
					return;
				}
			}
		}
	}
}
