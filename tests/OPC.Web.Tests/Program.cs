/*
 * Runs the assembly's tests through xunit's AssemblyRunner with no separate app domain. Its
 * callbacks count passes and failures, and the program exits 0 only when no test failed and at
 * least one passed.
 */
using System;
using System.Threading;
using Xunit.Runners;

namespace OPC.Web.Tests
{
	/// <summary>Runs this assembly's tests in-process and prints "N passed, N failed".</summary>
	public static class Program
	{
		public static int Main()
		{
			int passed = 0, failed = 0;
			ManualResetEvent finished = new ManualResetEvent(false);
			using (AssemblyRunner runner = AssemblyRunner.WithoutAppDomain(typeof(Program).Assembly.Location))
			{
				runner.OnTestPassed = info => { passed++; Console.WriteLine("PASS " + info.TestDisplayName); };
				runner.OnTestFailed = info => { failed++; Console.WriteLine("FAIL " + info.TestDisplayName + ": " + info.ExceptionMessage + "\n" + info.ExceptionStackTrace); };
				runner.OnExecutionComplete = info => finished.Set();
				runner.Start();
				finished.WaitOne();
				while (runner.Status != AssemblyRunnerStatus.Idle)
					Thread.Sleep(50);
			}
			Console.WriteLine(passed + " passed, " + failed + " failed");
			// An assembly where no test ran counts as a failure, so it returns 1.
			return failed == 0 && passed > 0 ? 0 : 1;
		}
	}
}
