// Stand-in for the Welririx application framework, which is not to be had: only the members the billing applet uses.
using System.Collections;
using System.Web.UI;
using Welririx.Core;

namespace Welririx.Core
{
	/// <summary>
	/// Severity of a result, the worse one last.
	/// </summary>
	public enum ResultSeverity
	{
		SUCCESS,
		ERROR
	}

	/// <summary>
	/// Outcome of an operation: a severity and a message.
	/// </summary>
	public class Result
	{
		private ResultSeverity m_Severity;
		private string m_Message;

		public Result(object p_Source, long p_Code, ResultSeverity p_Severity, string p_Message)
		{
			m_Severity = p_Severity;
			m_Message = p_Message;
		}

		public static Result Success
		{
			get { return new Result(null, 0, ResultSeverity.SUCCESS, ""); }
		}

		public bool IsSuccess
		{
			get { return m_Severity != ResultSeverity.ERROR; }
		}

		public string Message
		{
			get { return m_Message; }
		}

		/// <summary>
		/// The worse of the two results.
		/// </summary>
		public static Result operator +(Result p_A, Result p_B)
		{
			return p_B.m_Severity > p_A.m_Severity ? p_B : p_A;
		}
	}
}

namespace Welririx.Core.BatchProcessing
{
	/// <summary>
	/// An applet that configures a task for the task host.
	/// </summary>
	public interface ITaskApplet
	{
		string TaskConfig { get; set; }
		string TaskConfigPageName { get; }
		Result InitViewEx(object p_Key, string p_Id, string p_sConfig);
	}
}

namespace Welririx.UI.Web
{
	/// <summary>
	/// An applet control that shows the page at PageUrl and keeps state values by name.
	/// </summary>
	public abstract class ContainedVisualApplet : Control
	{
		private Hashtable m_StateValues = new Hashtable();
		private object m_Key;
		private string m_PagePath = "~";

		public object Key
		{
			get { return m_Key; }
		}

		public string PagePath
		{
			get { return m_PagePath; }
			set { m_PagePath = value; }
		}

		protected abstract string PageUrl { get; }

		protected abstract Result InitialLoad();

		public Result InitViewEx(object p_Key, string p_Id)
		{
			m_Key = p_Key;
			ID = p_Id;
			return InitialLoad();
		}

		protected object GetStateValue(string p_sName)
		{
			return m_StateValues[p_sName];
		}

		protected void SaveStateValue(string p_sName, object p_Value)
		{
			m_StateValues[p_sName] = p_Value;
		}

		protected override void CreateChildControls()
		{
			Controls.Add(Page.LoadControl(PageUrl));
		}
	}
}

namespace Welririx.UI.Web.Controls
{
	public class GroupArea : System.Web.UI.WebControls.Panel
	{
	}

	public class Label : System.Web.UI.WebControls.Label
	{
	}
}
