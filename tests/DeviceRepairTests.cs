/*
 * Tests the repair path end to end, and the argument lookup with its default.
 */
using System.Linq;
using Xunit;

namespace CalnoLin.Tests
{
	public class DeviceRepairTests
	{
		[Fact]
		public void FixEnablesTheDisabledDevice()
		{
			// This must come before the source is constructed, because the source reads DEVICES
			// only then; here A is disabled and B is enabled.
			System.Environment.SetEnvironmentVariable("DEVICES", @"USB\A;False USB\B;True");
			using (Devices.IDeviceSource devices = new Devices.LocalComputerDeviceSource())
			using (IxdefenDevices.IIxdefenDeviceService deviceService = new IxdefenDevices.IxdefenDeviceService(devices))
			{
				// Exactly one fixable problem must come from the disabled device A, and fixing it
				// must leave every device enabled.
				Assert.Single(deviceService.Devices.SelectMany(IxdefenDeviceRepair.DeviceProblems.FindProblems).OfType<IxdefenDeviceRepair.IProblemWithSolution>()).Fix();
				Assert.All(devices.Devices, d => Assert.True(d.Enabled));
			}
		}

		[Fact]
		public void ParameterGivesValueOrDefault()
		{
			RocketHelpers.CommandLineArgs args = new RocketHelpers.CommandLineArgs(new[] { "/InstanceID=A" });
			Assert.Equal("A", args.Parameter("InstanceID", null));
			Assert.Equal("B", args.Parameter("OutputFile", "B"));
		}
	}
}
