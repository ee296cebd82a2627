/*
 * Exposes each device from an IDeviceSource as an IIxdefenDevice whose only root device is that
 * device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Devices;

namespace IxdefenDevices
{
	public interface IIxdefenDevice
	{
		IEnumerable<Device> RootDevices { get; }
	}

	public interface IIxdefenDeviceService : IDisposable
	{
		IEnumerable<IIxdefenDevice> Devices { get; }
	}

	public class IxdefenDeviceService : IIxdefenDeviceService
	{
		private readonly IDeviceSource source;

		public IxdefenDeviceService(IDeviceSource source)
		{
			this.source = source;
		}

		/// <summary>
		/// Builds fresh wrappers on each enumeration around the source's own Device objects, so
		/// fixes reach the source.
		/// </summary>
		public IEnumerable<IIxdefenDevice> Devices => source.Devices.Select(d => new IxdefenDevice { RootDevices = new[] { d } });

		public void Dispose()
		{
		}

		private class IxdefenDevice : IIxdefenDevice
		{
			public IEnumerable<Device> RootDevices { get; set; }
		}
	}
}
