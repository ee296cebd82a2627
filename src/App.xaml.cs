using System;
using System.Linq;

namespace CalnoLin
{
	public class App : System.Windows.Application
	{
		protected override void OnStartup(System.Windows.StartupEventArgs e)
		{
			base.OnStartup(e);
			RocketHelpers.CommandLineArgs args = new RocketHelpers.CommandLineArgs(e.Args);
			string outputFilePath = args.Parameter("OutputFile", null);
			try
			{
				string instanceID = args.Parameter("InstanceID", null) ?? throw new ArgumentException();
				string problemTypeGuid = args.Parameter("ProblemTypeGuid", null) ?? throw new ArgumentException();
				Guid problemGuid = Guid.Parse(problemTypeGuid);
				using (Devices.IDeviceSource devices = new Devices.LocalComputerDeviceSource())
				using (IxdefenDevices.IIxdefenDeviceService deviceService = new IxdefenDevices.IxdefenDeviceService(devices))
				{
					IxdefenDevices.IIxdefenDevice device = deviceService.Devices.Where(d => d.RootDevices.Any(hw => hw.InstanceID == instanceID)).FirstOrDefault() ?? throw new ArgumentException(global::CalnoLin.Properties.Resources.Exception_DeviceNotFound);
					IxdefenDeviceRepair.IProblemWithSolution problem = IxdefenDeviceRepair.DeviceProblems.FindProblems(device).Where(p => p.GetType().GUID == problemGuid).OfType<IxdefenDeviceRepair.IProblemWithSolution>().FirstOrDefault() ?? throw new ArgumentException(global::CalnoLin.Properties.Resources.Exception_ProblemNotFound);
					problem.Fix();
					Shutdown(0);
				}
			}
			catch (Exception ex)
			{
				if (outputFilePath != null)
				{
					using (System.IO.FileStream output = System.IO.File.Create(outputFilePath))
					{
						System.Runtime.Serialization.Formatters.Binary.BinaryFormatter serializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
						serializer.Serialize(output, ex);
					}
				}
				Shutdown(ex.HResult);
			}
		}
		#region STA

		/// <summary>
		///     Application Entry Point.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		[System.STAThreadAttribute()]
		public static void Main()
		{
			App app = new App();
			app.Run();
		}
		#endregion
	}
}
