/*
 * Reads named /name=value command-line arguments.
 */
using System.Linq;

namespace RocketHelpers
{
	public class CommandLineArgs
	{
		private readonly string[] args;

		public CommandLineArgs(string[] args)
		{
			this.args = args;
		}

		public string Parameter(string name, string defaultValue)
		{
			string prefix = "/" + name + "=";
			// The first match wins: "/InstanceID=A" minus its 12-character prefix gives "A", and
			// when nothing matches, defaultValue is returned.
			return args.Where(a => a.StartsWith(prefix)).Select(a => a.Substring(prefix.Length)).FirstOrDefault() ?? defaultValue;
		}
	}
}
