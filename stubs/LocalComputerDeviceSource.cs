// Stand-in for the device manager: devices come from DEVICES, "InstanceID;Enabled" pairs apart by spaces.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Devices
{
	public class LocalComputerDeviceSource : IDeviceSource
	{
		public IEnumerable<Device> Devices { get; } = (Environment.GetEnvironmentVariable("DEVICES") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(';')).Select(p => new Device { InstanceID = p[0], Enabled = bool.Parse(p[1]) }).ToList();

		public void Dispose()
		{
		}
	}
}
