// The binding's interfaces that 001 and 003 name and no generated file held, in the generator's form.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace AltBeaconOrg.BoundBeacon {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='MonitorNotifier']"
	[Register ("org/altbeacon/beacon/MonitorNotifier", "", "AltBeaconOrg.BoundBeacon.IMonitorNotifierInvoker")]
	public partial interface IMonitorNotifier : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='MonitorNotifier']/method[@name='didDetermineStateForRegion' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='org.altbeacon.beacon.Region']]"
		[Register ("didDetermineStateForRegion", "(ILorg/altbeacon/beacon/Region;)V", "GetDidDetermineStateForRegion_ILorg_altbeacon_beacon_Region_Handler:AltBeaconOrg.BoundBeacon.IMonitorNotifierInvoker, AndroidAltBeaconLibrary")]
		void DidDetermineStateForRegion (int state, global::AltBeaconOrg.BoundBeacon.Region region);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='MonitorNotifier']/method[@name='didEnterRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("didEnterRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetDidEnterRegion_Lorg_altbeacon_beacon_Region_Handler:AltBeaconOrg.BoundBeacon.IMonitorNotifierInvoker, AndroidAltBeaconLibrary")]
		void DidEnterRegion (global::AltBeaconOrg.BoundBeacon.Region region);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='MonitorNotifier']/method[@name='didExitRegion' and count(parameter)=1 and parameter[1][@type='org.altbeacon.beacon.Region']]"
		[Register ("didExitRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetDidExitRegion_Lorg_altbeacon_beacon_Region_Handler:AltBeaconOrg.BoundBeacon.IMonitorNotifierInvoker, AndroidAltBeaconLibrary")]
		void DidExitRegion (global::AltBeaconOrg.BoundBeacon.Region region);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='RangeNotifier']"
	[Register ("org/altbeacon/beacon/RangeNotifier", "", "AltBeaconOrg.BoundBeacon.IRangeNotifierInvoker")]
	public partial interface IRangeNotifier : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='RangeNotifier']/method[@name='didRangeBeaconsInRegion' and count(parameter)=2 and parameter[1][@type='java.util.Collection&lt;org.altbeacon.beacon.Beacon&gt;'] and parameter[2][@type='org.altbeacon.beacon.Region']]"
		[Register ("didRangeBeaconsInRegion", "(Ljava/util/Collection;Lorg/altbeacon/beacon/Region;)V", "GetDidRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_Handler:AltBeaconOrg.BoundBeacon.IRangeNotifierInvoker, AndroidAltBeaconLibrary")]
		void DidRangeBeaconsInRegion (global::System.Collections.Generic.ICollection<global::AltBeaconOrg.BoundBeacon.Beacon> beacons, global::AltBeaconOrg.BoundBeacon.Region region);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='BeaconConsumer']"
	[Register ("org/altbeacon/beacon/BeaconConsumer", "", "AltBeaconOrg.BoundBeacon.IBeaconConsumerInvoker")]
	public partial interface IBeaconConsumer : IJavaObject {

		/// <summary>
		/// A get-only property. The Register attribute maps Java's getApplicationContext to this
		/// getter through the handler it names, so when Java asks a managed consumer for its
		/// context, the value comes from here. Implementers must supply a Context.
		/// BeaconManager.Bind also casts the consumer to Java.Lang.Object, so an implementing class
		/// needs to derive from it, not just implement IJavaObject.
		/// </summary>
		global::Android.Content.Context ApplicationContext {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='BeaconConsumer']/method[@name='getApplicationContext' and count(parameter)=0]"
			[Register ("getApplicationContext", "()Landroid/content/Context;", "GetGetApplicationContextHandler:AltBeaconOrg.BoundBeacon.IBeaconConsumerInvoker, AndroidAltBeaconLibrary")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='BeaconConsumer']/method[@name='bindService' and count(parameter)=3 and parameter[1][@type='android.content.Intent'] and parameter[2][@type='android.content.ServiceConnection'] and parameter[3][@type='int']]"
		[Register ("bindService", "(Landroid/content/Intent;Landroid/content/ServiceConnection;I)Z", "GetBindService_Landroid_content_Intent_Landroid_content_ServiceConnection_IHandler:AltBeaconOrg.BoundBeacon.IBeaconConsumerInvoker, AndroidAltBeaconLibrary")]
		bool BindService (global::Android.Content.Intent p0, global::Android.Content.IServiceConnection p1, [global::Android.Runtime.GeneratedEnum] global::Android.Content.Bind p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='BeaconConsumer']/method[@name='onBeaconServiceConnect' and count(parameter)=0]"
		[Register ("onBeaconServiceConnect", "()V", "GetOnBeaconServiceConnectHandler:AltBeaconOrg.BoundBeacon.IBeaconConsumerInvoker, AndroidAltBeaconLibrary")]
		void OnBeaconServiceConnect ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='BeaconConsumer']/method[@name='unbindService' and count(parameter)=1 and parameter[1][@type='android.content.ServiceConnection']]"
		[Register ("unbindService", "(Landroid/content/ServiceConnection;)V", "GetUnbindService_Landroid_content_ServiceConnection_Handler:AltBeaconOrg.BoundBeacon.IBeaconConsumerInvoker, AndroidAltBeaconLibrary")]
		void UnbindService (global::Android.Content.IServiceConnection p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon']/interface[@name='BeaconDataNotifier']"
	[Register ("org/altbeacon/beacon/BeaconDataNotifier", "", "AltBeaconOrg.BoundBeacon.IBeaconDataNotifierInvoker")]
	public partial interface IBeaconDataNotifier : IJavaObject {
	}
}

namespace AltBeaconOrg.BoundBeacon.Client {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.client']/interface[@name='BeaconDataFactory']"
	[Register ("org/altbeacon/beacon/client/BeaconDataFactory", "", "AltBeaconOrg.BoundBeacon.Client.IBeaconDataFactoryInvoker")]
	public partial interface IBeaconDataFactory : IJavaObject {
	}
}

namespace AltBeaconOrg.BoundBeacon.Distance {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.distance']/interface[@name='DistanceCalculator']"
	[Register ("org/altbeacon/beacon/distance/DistanceCalculator", "", "AltBeaconOrg.BoundBeacon.Distance.IDistanceCalculatorInvoker")]
	public partial interface IDistanceCalculator : IJavaObject {
	}
}

namespace AltBeaconOrg.BoundBeacon.Service.Scanner {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='CycledLeScanCallback']"
	[Register ("org/altbeacon/beacon/service/scanner/CycledLeScanCallback", "", "AltBeaconOrg.BoundBeacon.Service.Scanner.ICycledLeScanCallbackInvoker")]
	public partial interface ICycledLeScanCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='CycledLeScanCallback']/method[@name='onCycleEnd' and count(parameter)=0]"
		[Register ("onCycleEnd", "()V", "GetOnCycleEndHandler:AltBeaconOrg.BoundBeacon.Service.Scanner.ICycledLeScanCallbackInvoker, AndroidAltBeaconLibrary")]
		void OnCycleEnd ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='CycledLeScanCallback']/method[@name='onLeScan' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("onLeScan", "(Landroid/bluetooth/BluetoothDevice;I[B)V", "GetOnLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBHandler:AltBeaconOrg.BoundBeacon.Service.Scanner.ICycledLeScanCallbackInvoker, AndroidAltBeaconLibrary")]
		void OnLeScan (global::Android.Bluetooth.BluetoothDevice p0, int p1, byte[] p2);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='NonBeaconLeScanCallback']"
	[Register ("org/altbeacon/beacon/service/scanner/NonBeaconLeScanCallback", "", "AltBeaconOrg.BoundBeacon.Service.Scanner.INonBeaconLeScanCallbackInvoker")]
	public partial interface INonBeaconLeScanCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.service.scanner']/interface[@name='NonBeaconLeScanCallback']/method[@name='onNonBeaconLeScan' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("onNonBeaconLeScan", "(Landroid/bluetooth/BluetoothDevice;I[B)V", "GetOnNonBeaconLeScan_Landroid_bluetooth_BluetoothDevice_IarrayBHandler:AltBeaconOrg.BoundBeacon.Service.Scanner.INonBeaconLeScanCallbackInvoker, AndroidAltBeaconLibrary")]
		void OnNonBeaconLeScan (global::Android.Bluetooth.BluetoothDevice p0, int p1, byte[] p2);
	}
}
