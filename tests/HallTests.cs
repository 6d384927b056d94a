/*
 * Drives the service hall and WLAN hotspot screens over their bundled lists. Two-index taps pick a
 * city or area, and one-index taps pick a row. MapAnnotations counts pins on the first map view
 * under the top controller, so each map assertion ties the pin count to the rows listed before it.
 * Tests that open URLs swap Console.Out, because the app reports a hand-off as an "open …" line on
 * standard output. The culture test forces de-DE, with a comma decimal separator, and clears the
 * cached lists so coordinates are parsed again under it.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using MonoTouch.MapKit;
using MonoTouch.UIKit;
using NUnit.Framework;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.CCHall;
using Bravilin.iApp.welmedor.MobileBusiness.CustomerCare.WLanHot;
using Bravilin.iApp.welmedor.StatusTrack;

namespace Tests
{
	/// <summary>Service halls and WLAN hotspots, from the main menu over the bundled lists.</summary>
	[TestFixture, NonParallelizable]
	public class HallTests
	{
		private static int MapAnnotations()
		{
			// Collect gathers views of the given type below the top controller's view; indexing
			// [0] throws if no map is shown.
			return ((MKMapView)HostConsole.Collect(HostConsole.TopController.View, typeof(MKMapView))[0]).Annotations.Length;
		}

		[Test]
		public void CityGivesItsHallsAndTheMapOneAnnotationEach()
		{
			StringAssert.Contains("杭州", Menu.Open("营业厅"));
			// The first city lists only its own halls, so another city's hall must be absent.
			HostConsole.Execute("tap 0 0");
			string screen = HostConsole.Screen();
			StringAssert.Contains("天河营业厅", screen);
			StringAssert.Contains("越秀营业厅", screen);
			StringAssert.DoesNotContain("福田营业厅", screen);
			HostConsole.Execute("press 地图");
			// One pin per listed hall: two halls give two annotations.
			Assert.That(MapAnnotations(), Is.EqualTo(2));
			HostConsole.Execute("back");
			// Filtering to one hall and opening the map gives one annotation, marked on screen
			// with "@".
			HostConsole.Execute("search 越秀");
			HostConsole.Execute("press 地图");
			Assert.That(MapAnnotations(), Is.EqualTo(1));
			StringAssert.Contains("@ 越秀营业厅", HostConsole.Screen());
		}

		[Test]
		public void AreaWithoutHallsGivesEmptyResult()
		{
			Menu.Open("营业厅");
			HostConsole.Execute("tap 2 1");
			HostConsole.Execute("search 海珠");
			// No "营业厅 |" row means the search over this area returned no halls.
			StringAssert.DoesNotContain("营业厅 |", HostConsole.Screen());
		}

		[Test]
		public void TakingANumberTwiceGivesIncreasingNumbers()
		{
			UserStatus.Instance.Msisdn = "13800138000";
			UserStatus.Instance.IsLogin = true;
			Menu.Open("营业厅");
			HostConsole.Execute("tap 0 0");
			HostConsole.Execute("tap 1");
			int[] numbers = new int[2];
			for (int i = 0; i < 2; i++)
			{
				HostConsole.Execute("press 取号");
				HostConsole.Execute("press 确定");
				// The regex takes the digits after the queue-number label, and int.Parse drops
				// leading zeros, e.g. "007" becomes 7.
				numbers[i] = int.Parse(Regex.Match(HostConsole.Screen(), @"排队号码 \| (\d+)").Groups[1].Value);
			}
			Assert.That(numbers[1], Is.GreaterThan(numbers[0]));
			// the queue state comes back from the server when the hall is opened again
			HostConsole.Execute("back");
			HostConsole.Execute("tap 1");
			// D3 pads back to three digits, e.g. 8 becomes "008", matching the screen so the
			// re-opened hall shows the last number taken.
			StringAssert.Contains("排队号码 | " + numbers[1].ToString("D3"), HostConsole.Screen());
		}

		[Test]
		public void NearbyHallsAndDateList()
		{
			Menu.Open("营业厅");
			// This entry shows nearby halls, here a single one, so the map has exactly one
			// annotation.
			HostConsole.Execute("tap 2 0");
			StringAssert.Contains("@ 湖滨营业厅", HostConsole.Screen());
			Assert.That(MapAnnotations(), Is.EqualTo(1));
			HostConsole.Execute("tap 0");
			HostConsole.Execute("tap 1 4");
			// The first entry of the date list is today in yyyy-MM-dd.
			StringAssert.Contains("0. " + System.DateTime.Today.ToString("yyyy-MM-dd"), HostConsole.Screen());
			HostConsole.Execute("back");
			// Console.Out is swapped only around the call and restored in finally, so the captured
			// text holds just this tap's "open tel:" line.
			System.IO.TextWriter stdout = System.Console.Out;
			System.IO.StringWriter output = new System.IO.StringWriter();
			System.Console.SetOut(output);
			try { HostConsole.Execute("tap 0 4"); }
			finally { System.Console.SetOut(stdout); }
			StringAssert.StartsWith("open tel:057187001234", output.ToString());
		}

		[Test]
		public void BundledCoordinatesAndTheDateTimeFormKeepUnderACommaCulture()
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				// Without clearing, lists already parsed under the earlier culture would be reused
				// and a culture-dependent parse would go unnoticed.
				CCHallList.Instance.ReleaseMemory();
				WLanHotList.Instance.ReleaseMemory();
				Menu.Open("营业厅");
				HostConsole.Execute("tap 2 0");
				// Coordinates must still print with dots, e.g. 30.259, and not as 30,259.
				StringAssert.Contains("@ 湖滨营业厅 (30.259,120.163)", HostConsole.Screen());
				Menu.Open("WLAN热点");
				HostConsole.Execute("tap 2 0");
				StringAssert.Contains("@ 湖滨银泰WLAN (30.258,120.165)", HostConsole.Screen());
				// The time string must keep its fixed digits-and-separators shape regardless of
				// culture.
				StringAssert.IsMatch(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}$", SeltaRio.DateTimeUtil.Now);
			}
			finally
			{
				CultureInfo.CurrentCulture = culture;
			}
		}

		[Test]
		public void CityGivesItsHotspotsWithMapAndDetail()
		{
			Menu.Open("WLAN热点");
			// The second city's hotspots must not include the first city's.
			HostConsole.Execute("tap 0 1");
			string screen = HostConsole.Screen();
			StringAssert.Contains("深圳北站WLAN", screen);
			StringAssert.DoesNotContain("天河城WLAN", screen);
			HostConsole.Execute("back");
			HostConsole.Execute("tap 0 0");
			HostConsole.Execute("press 地图");
			Assert.That(MapAnnotations(), Is.EqualTo(2));
			// From the map view, row 1 opens a hotspot's detail, whose own map shows only that
			// hotspot.
			HostConsole.Execute("tap 1");
			StringAssert.Contains("覆盖区域 | 候车大厅", HostConsole.Screen());
			HostConsole.Execute("press 地图");
			StringAssert.Contains("0. @ 广州东站WLAN", HostConsole.Screen());
			Assert.That(MapAnnotations(), Is.EqualTo(1));
		}

		[Test]
		public void AreaWithoutHotspotsGivesEmptyResult()
		{
			Menu.Open("WLAN热点");
			HostConsole.Execute("tap 2 1");
			HostConsole.Execute("search 珠海");
			// No "WLAN |" row means the area search returned no hotspots.
			StringAssert.DoesNotContain("WLAN |", HostConsole.Screen());
		}
	}
}
