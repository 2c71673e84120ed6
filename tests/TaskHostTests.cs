// Test of the example task host serving the applet's task page.
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Welririx.Billing.Tests
{
	public class TaskHostTests
	{
		[Fact]
		public void TaskPageShowsConditionPageAndConfig()
		{
			string sConfigFile = Path.GetTempFileName();
			File.WriteAllText(sConfigFile, "<PostPaymentsRunTaskCondition/>");
			ProcessStartInfo start = new ProcessStartInfo("mono", "bin/TaskHost.exe " + sConfigFile);
			// Four levels up from the test binaries, so the relative bin/TaskHost.exe path
			// resolves.
			start.WorkingDirectory = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			Process host = Process.Start(start);
			// Read all output before waiting, or a full pipe buffer could block the host and hang
			// the wait.
			string sPage = host.StandardOutput.ReadToEnd();
			host.WaitForExit();
			File.Delete(sConfigFile);
			Assert.Matches("<div id=\"\\w*gaBlank\">\\s*<span id=\"\\w*lblMessage\">", sPage);
			Assert.Contains("<p>PostPaymentsRun.ascx</p>", sPage);
			Assert.Contains("&lt;PostPaymentsRunTaskCondition", sPage);
		}
	}
}
