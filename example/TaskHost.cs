// Example task host: serves example/Task.aspx in-process and writes its HTML to the console.
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace Welririx.Billing
{
	/// <summary>
	/// Runs the task page in an ASP.NET application rooted at the current directory.
	/// </summary>
	public class TaskHost : MarshalByRefObject
	{
		private const string m_TASKPAGE = "/example/Task.aspx";

		/// <summary>
		/// Request for the task page: Mono's SimpleWorkerRequest cuts the page name at its first "/".
		/// </summary>
		private class TaskRequest : SimpleWorkerRequest
		{
			public TaskRequest(string p_sQuery) : base(m_TASKPAGE, p_sQuery, Console.Out)
			{
			}

			public override string GetFilePath()
			{
				return m_TASKPAGE;
			}

			public override string GetUriPath()
			{
				return m_TASKPAGE;
			}
		}

		public static void Main(string[] p_Args)
		{
			TaskHost host = (TaskHost)ApplicationHost.CreateApplicationHost(typeof(TaskHost), "/", Directory.GetCurrentDirectory());
			host.ProcessTask(p_Args.Length > 0 ? "config=" + HttpUtility.UrlEncode(Path.GetFullPath(p_Args[0])) : "");
		}

		/// <summary>
		/// Processes the task page with the given query inside the application's domain.
		/// </summary>
		public void ProcessTask(string p_sQuery)
		{
			HttpRuntime.ProcessRequest(new TaskRequest(p_sQuery));
		}
	}
}
