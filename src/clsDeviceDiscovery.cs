/*
 * Finds HID devices whose interface path contains a given vendor and product id, keeps them in
 * Devices and reports changes through events. DiscoverDevices enumerates the present HID
 * interfaces with the SetupDi API and passes each new match to AddDevice. AddDevice hooks the
 * device's close and debug events and makes the first device CurrentDevice. After
 * RegisterDeviceChangedMessage, the owning window must forward device-change messages to
 * DeviceMessageHandler, which rescans on arrival and removes and disposes a device on removal.
 * Dispose frees the buffers, the notification handle and every listed device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace evvera
{
	public delegate void DeviceEventHandler(seDeviceDiscovery DeviceDiscovery);

	public class seDeviceDiscovery : Component
	{
		public delegate void StringEventHandler(object sender, StringEventArgs str);

		private ushort VendorId;

		private ushort ProductId;

		private unsafe char* DeviceId;

		/// <summary>
		/// Four lower-case hex digits for each id: vendorId 0x0A1B gives "vid_0a1b". It is matched
		/// against the lower-cased interface path.
		/// </summary>
		private string DevId;

		/// <summary>
		/// One detail buffer reused by DiscoverDevices; it is freed and reallocated for every
		/// interface and released in ReleaseResources.
		/// </summary>
		private unsafe _SP_DEVICE_INTERFACE_DETAIL_DATA_W* DeviceInterfaceData;

		private DeviceEventHandler newDeviceHandler;

		private DeviceEventHandler deviceArrivedHandler;

		private DeviceEventHandler deviceRemovedHandler;

		public List<seDevice> Devices;

		public seDevice CurrentDevice;

		private StringEventHandler debugMessageHandler;

		private IntPtr DeviceNotification;

		public event DeviceEventHandler OnNewDevice
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				newDeviceHandler = (DeviceEventHandler)Delegate.Combine(newDeviceHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				newDeviceHandler = (DeviceEventHandler)Delegate.Remove(newDeviceHandler, value);
			}
		}

		protected void raise_OnNewDevice(seDeviceDiscovery value0)
		{
			DeviceEventHandler deviceEventHandler;
			// Copying the delegate first means that a handler removed on another thread between
			// the check and the call cannot leave a null to invoke.
			deviceEventHandler = newDeviceHandler;
			if (deviceEventHandler != null)
			{
				deviceEventHandler(value0);
			}
		}

		public event DeviceEventHandler OnDeviceArrived
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				deviceArrivedHandler = (DeviceEventHandler)Delegate.Combine(deviceArrivedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				deviceArrivedHandler = (DeviceEventHandler)Delegate.Remove(deviceArrivedHandler, value);
			}
		}

		protected void raise_OnDeviceArrived(seDeviceDiscovery value0)
		{
			DeviceEventHandler deviceEventHandler;
			deviceEventHandler = deviceArrivedHandler;
			if (deviceEventHandler != null)
			{
				deviceEventHandler(value0);
			}
		}

		public event DeviceEventHandler OnDeviceRemoved
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				deviceRemovedHandler = (DeviceEventHandler)Delegate.Combine(deviceRemovedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				deviceRemovedHandler = (DeviceEventHandler)Delegate.Remove(deviceRemovedHandler, value);
			}
		}

		protected void raise_OnDeviceRemoved(seDeviceDiscovery value0)
		{
			DeviceEventHandler deviceEventHandler;
			deviceEventHandler = deviceRemovedHandler;
			if (deviceEventHandler != null)
			{
				deviceEventHandler(value0);
			}
		}

		public unsafe seDeviceDiscovery(ushort vendorId, ushort productId)
		{
			VendorId = vendorId;
			ProductId = productId;
			DeviceId = null;
			DeviceInterfaceData = null;
			DevId = string.Format("vid_{0:x4}&pid_{1:x4}", vendorId, productId);
			Devices = new List<seDevice>();
			CurrentDevice = null;
		}

		public unsafe void DiscoverDevices()
		{
			Guid hidGuid;
			Module1.HidD_GetHidGuid(&hidGuid);
			// Flags 0x12 (DIGCF_PRESENT | DIGCF_DEVICEINTERFACE) ask for present devices that
			// expose the HID interface class.
			IntPtr deviceInfoSet = Module1.SetupDiGetClassDevsW(&hidGuid, IntPtr.Zero, IntPtr.Zero, 0x12u);
			if (deviceInfoSet == new IntPtr(-1))
			{
				return;
			}
			_SP_DEVICE_INTERFACE_DATA interfaceData = default(_SP_DEVICE_INTERFACE_DATA);
			interfaceData.cbSize = (uint)sizeof(_SP_DEVICE_INTERFACE_DATA);
			for (uint i = 0u; Module1.SetupDiEnumDeviceInterfaces(deviceInfoSet, IntPtr.Zero, &hidGuid, i, &interfaceData) != 0; i++)
			{
				uint size = 0u;
				// This first call only reports the required detail size.
				Module1.SetupDiGetDeviceInterfaceDetailW(deviceInfoSet, &interfaceData, null, 0u, &size, IntPtr.Zero);
				Module1.delete(DeviceInterfaceData);
				DeviceInterfaceData = (_SP_DEVICE_INTERFACE_DETAIL_DATA_W*)Module1.malloc(size);
				// cbSize must be the size of the fixed part of the detail structure for the
				// process bitness, 8 on 64-bit and 6 on 32-bit, not the allocated size.
				DeviceInterfaceData->cbSize = (uint)((IntPtr.Size == 8) ? 8 : 6);
				if (Module1.SetupDiGetDeviceInterfaceDetailW(deviceInfoSet, &interfaceData, DeviceInterfaceData, size, &size, IntPtr.Zero) == 0)
				{
					continue;
				}
				// The device path follows the 4-byte cbSize field.
				string path = new string((char*)((byte*)DeviceInterfaceData + 4)).ToLower();
				if (path.Contains(DevId) && !Devices.Exists(d => d.isDevice(path)))
				{
					AddDevice(new seDeviceMem(DeviceInterfaceData));
				}
			}
			Module1.SetupDiDestroyDeviceInfoList(deviceInfoSet);
		}

		/// <summary>
		/// Removing each handler before adding it keeps a single subscription if the same device is
		/// added twice. OnNewDevice and OnDeviceArrived both fire on every add.
		/// </summary>
		public void AddDevice(seDevice device)
		{
			device.OnClose -= DeviceClose;
			device.OnClose += DeviceClose;
			device.OnDebugMessage -= DeviceDebugMessages;
			device.OnDebugMessage += DeviceDebugMessages;
			Devices.Add(device);
			if (CurrentDevice == null)
			{
				CurrentDevice = device;
			}
			raise_OnNewDevice(this);
			raise_OnDeviceArrived(this);
		}

		/// <summary>
		/// Builds a DEV_BROADCAST_DEVICEINTERFACE filter by hand: size 32, type 5 (device
		/// interface), reserved 0, the HID class GUID in ints 3 to 6 and an empty name. Flags 0
		/// mean that hwnd receives the messages.
		/// </summary>
		public unsafe bool RegisterDeviceChangedMessage(IntPtr hwnd)
		{
			int* filter = stackalloc int[8];
			filter[0] = 32;
			filter[1] = 5;
			filter[2] = 0;
			Module1.HidD_GetHidGuid((Guid*)(filter + 3));
			filter[7] = 0;
			DeviceNotification = Module1.RegisterDeviceNotificationW(hwnd, filter, 0u);
			return DeviceNotification != IntPtr.Zero;
		}

		public unsafe void DeviceMessageHandler(ref System.Windows.Forms.Message m)
		{
			// Only WParam is examined, so only WM_DEVICECHANGE messages should be passed in;
			// 0x8000 is DBT_DEVICEARRIVAL and 0x8004 is DBT_DEVICEREMOVECOMPLETE.
			switch ((int)m.WParam)
			{
			case 0x8000:
				DiscoverDevices();
				break;
			case 0x8004:
			{
				int* header = (int*)(void*)m.LParam;
				// Int 1 of the header is the device type; only interface notifications (type 5)
				// carry a path, which starts at byte 28.
				if (header == null || header[1] != 5)
				{
					break;
				}
				seDevice device = Devices.Find(d => d.isDevice((char*)(header + 7)));
				if (device != null)
				{
					RemoveDevice(device);
					device.Dispose();
				}
				break;
			}
			}
		}

		public void SetCallback(IComponent component)
		{
		}

		/// <summary>
		/// OnDeviceRemoved fires only when the removed device was CurrentDevice, and CurrentDevice
		/// then stays null rather than moving to another listed device. The debug handler stays
		/// attached.
		/// </summary>
		public void RemoveDevice(seDevice device)
		{
			DebugMessage("Device removed");
			device.OnClose -= DeviceClose;
			Devices.Remove(device);
			if (CurrentDevice == device)
			{
				CurrentDevice = null;
				raise_OnDeviceRemoved(this);
				switch (device.DeviceFamily)
				{
				case 98:
				case 99:
					device.Initialize();
					break;
				}
			}
		}

		public void KillDevice(seDevice device)
		{
			RemoveDevice(device);
		}

		public event StringEventHandler OnDebugMessage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				debugMessageHandler = (StringEventHandler)Delegate.Combine(debugMessageHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				debugMessageHandler = (StringEventHandler)Delegate.Remove(debugMessageHandler, value);
			}
		}

		protected void raise_OnDebugMessage(object value0, StringEventArgs value1)
		{
			StringEventHandler stringEventHandler;
			stringEventHandler = debugMessageHandler;
			if (stringEventHandler != null)
			{
				stringEventHandler(value0, value1);
			}
		}

		/// <summary>
		/// The device list is copied so devices can be removed while iterating. Devices ends up
		/// null, so the object cannot discover or add devices afterwards.
		/// </summary>
		private unsafe void ReleaseResources()
		{
			if (DeviceId != null)
			{
				Module1.delete(DeviceId);
				DeviceId = null;
			}
			if (DeviceInterfaceData != null)
			{
				Module1.delete(DeviceInterfaceData);
				DeviceInterfaceData = null;
			}
			if (DeviceNotification != IntPtr.Zero)
			{
				Module1.UnregisterDeviceNotification(DeviceNotification);
				DeviceNotification = IntPtr.Zero;
			}
			if (Devices == null)
			{
				return;
			}
			List<seDevice> list = new List<seDevice>(Devices);
			foreach (seDevice current in list)
			{
				Devices.Remove(current);
				current.Dispose();
			}
			if (Devices is IDisposable)
			{
				(Devices as IDisposable).Dispose();
			}
			Devices = null;
		}

		private void DebugMessage(string str, params object[] args)
		{
			raise_OnDebugMessage(this, new StringEventArgs(string.Format(str, args)));
		}

		private void DeviceDebugMessages(object sender, StringEventArgs StringEvent)
		{
			raise_OnDebugMessage(this, StringEvent);
		}

		private void DeviceClose(object sender)
		{
			RemoveDevice((seDevice)sender);
		}

		/// <summary>
		/// Managed teardown runs ReleaseResources and still calls the base if that throws; the
		/// finalizer path only calls the base.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
