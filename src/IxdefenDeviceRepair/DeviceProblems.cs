/*
 * Detects device problems and offers fixes. FindProblems yields a single DeviceDisabledProblem
 * when any root device is disabled, and that problem's Fix sets every root device of the device to
 * enabled.
 */
using System.Collections.Generic;
using System.Linq;
using IxdefenDevices;

namespace IxdefenDeviceRepair
{
	public interface IProblem
	{
	}

	public interface IProblemWithSolution : IProblem
	{
		void Fix();
	}

	public static class DeviceProblems
	{
		/// <summary>
		/// Runs lazily, so the check happens only when the result is enumerated.
		/// </summary>
		public static IEnumerable<IProblem> FindProblems(IIxdefenDevice device)
		{
			if (device.RootDevices.Any(d => !d.Enabled))
			{
				yield return new DeviceDisabledProblem { Device = device };
			}
		}
	}

	[System.Runtime.InteropServices.Guid("9e809748-21bd-4df5-949e-787c4d188ee5")]
	public class DeviceDisabledProblem : IProblemWithSolution
	{
		public IIxdefenDevice Device { get; set; }

		public void Fix()
		{
			foreach (Devices.Device d in Device.RootDevices)
			{
				d.Enabled = true;
			}
		}
	}
}
