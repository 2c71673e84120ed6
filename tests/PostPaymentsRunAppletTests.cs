// Tests of the PostPaymentsRun applet's config jobs.
using System;
using Xunit;

namespace Welririx.Billing.Tests
{
	public class PostPaymentsRunAppletTests
	{
		private const string m_CONFIG = "<PostPaymentsRunTaskCondition />";

		[Fact]
		public void TaskConfigRoundTripsAndEmptyKeepsIt()
		{
			PostPaymentsRunApplet applet = new PostPaymentsRunApplet();
			Assert.True(applet.InitViewEx(1, "PostPaymentsRun", "").IsSuccess);
			Assert.Equal("", applet.TaskConfig);
			applet.TaskConfig = m_CONFIG;
			string sConfig = applet.TaskConfig;
			Assert.Contains("<PostPaymentsRunTaskCondition", sConfig);
			// An empty assignment keeps the stored config rather than clearing it.
			applet.TaskConfig = "";
			Assert.Equal(sConfig, applet.TaskConfig);
		}

		[Fact]
		public void DoctypeConfigIsRefused()
		{
			PostPaymentsRunApplet applet = new PostPaymentsRunApplet();
			applet.TaskConfig = m_CONFIG;
			string sConfig = applet.TaskConfig;
			// A config with a DOCTYPE must throw and leave the previously stored config in place.
			Assert.Throws<InvalidOperationException>(() => applet.TaskConfig = "<!DOCTYPE x [<!ENTITY e \"v\">]>" + m_CONFIG);
			Assert.Equal(sConfig, applet.TaskConfig);
		}
	}
}
