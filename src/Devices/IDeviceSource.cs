/*
 * Declares a disposable source of devices, each carrying an ID and a writable enabled flag.
 */
using System;
using System.Collections.Generic;

namespace Devices
{
	public interface IDeviceSource : IDisposable
	{
		IEnumerable<Device> Devices { get; }
	}

	public class Device
	{
		public string InstanceID { get; set; }
		public bool Enabled { get; set; }
	}
}
