/*
 * Holds the two integer constants of the Java MonitorNotifier interface, Inside = 1 and Outside =
 * 0, as const fields on an abstract Java.Lang.Object subclass that only this assembly can derive
 * from.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AltBeaconOrg.BoundBeacon {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='MonitorNotifier']"
	[Register ("org/altbeacon/beacon/MonitorNotifier", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'MonitorNotifier' type. This type will be removed in a future release.")]
	public abstract class MonitorNotifierConsts : global::AltBeaconOrg.BoundBeacon.MonitorNotifier {
		/// <summary>
		/// The private constructor rules out instances and further subclasses, while the constants
		/// inherited from MonitorNotifier stay reachable through this name.
		/// </summary>
		private MonitorNotifierConsts ()
		{
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='MonitorNotifier']"
	[Register ("org/altbeacon/beacon/MonitorNotifier", DoNotGenerateAcw=true)]
	public abstract class MonitorNotifier : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='MonitorNotifier']/field[@name='INSIDE']"
		[Register ("INSIDE")]
		public const int Inside = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='MonitorNotifier']/field[@name='OUTSIDE']"
		[Register ("OUTSIDE")]
		public const int Outside = (int) 0;

		/// <summary>
		/// Internal constructor, so only this assembly can derive from the class, as
		/// MonitorNotifierConsts does.
		/// </summary>
		internal MonitorNotifier ()
		{
		}
	}
}
