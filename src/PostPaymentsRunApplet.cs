using System;
using Welririx.UI.Web;
using Welririx.Core;
using Welririx.Core.BatchProcessing;
using System.IO;

namespace Welririx.Billing
{
	/// <summary>
	/// Defines AppletControl that is loaded in blank Task page to define Condition made up of extra conditions for PostPaymentsRunTask.
	/// </summary>
	public class PostPaymentsRunTaskManager : System.Web.UI.UserControl
	{
		#region Control declarations

		protected Welririx.UI.Web.Controls.GroupArea gaBlank;
		protected Welririx.UI.Web.Controls.Label lblMessage;
		#endregion

		/// <summary>
		/// Page load event
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
		}

	}


	/// <summary>
	/// Defines the communication between the ASCX PostPaymentsRun.ascx
	/// and this.
	/// </summary>
	public class PostPaymentsRunApplet : ContainedVisualApplet, ITaskApplet
	{
		private string m_POSTPAYMENTSTASKCONDITIONAscx = "PostPaymentsRun.ascx";

		private const string m_SVPOSTPAYMENTSTASKCONDITION = "PostPaymentsRunTaskCondition";

		/// <summary>
		/// PostPaymentsRun task config
		/// </summary>
		private PostPaymentsRunTaskCondition m_PostPaymentsRunConfig = null;

		#region AppletControl
		/// <summary>
		/// AppletControl name
		/// </summary>
		protected override string PageUrl
		{
			get 
			{
				// Resolves the control relative to PagePath; TaskConfigPageName returns the bare
				// file name for the same control.
				return this.PagePath + "/" + m_POSTPAYMENTSTASKCONDITIONAscx;
			}
		}

		#endregion

		#region Result codes

		struct AppletResultCodes
		{
			public const long NULLComponent						=  0;
			public const long NOTFOUNDControl					=  1;
			public static long FAILLoad							=  3;
		}
		#endregion

		#region GENERAL

		/// <summary> 
		/// Gets PostPaymentsRunTaskCondition object from StateValueCollection  
		/// </summary> 
		/// <param name="p_sValueType"> VALID ARGUMENTS: PossiblePostPaymentsRunConfigConditions.CLASSNAME </param> 
		/// <returns> PostPaymentsRunTaskCondition by reference </returns> 
		private Result GetPostPaymentsRunStateValue(string p_sValueType,out PostPaymentsRunTaskCondition p_objStateValue)
		{
			Result result = Result.Success;
			PostPaymentsRunTaskCondition taskCondition = null;
			// A missing state value yields an ERROR result and a null condition; callers must
			// check the result before using the out value.
			object objStateValue = base.GetStateValue(p_sValueType);
			if(objStateValue != null)
			{
				// A direct cast, so a state entry of another type throws InvalidCastException
				// instead of adding to the result.
				taskCondition = (PostPaymentsRunTaskCondition) objStateValue;
			}
			else
			{
				result += new Result(this,AppletResultCodes.NULLComponent,ResultSeverity.ERROR,"StateValue NOT FOUND in GetPostPaymentsRunStateValue.");
			}
			p_objStateValue = taskCondition;
			return result;
		}

		#endregion

		#region ITaskApplet Members

		/// <summary>
		/// FULL Task configuration string Get/Set.
		/// </summary>
		public string TaskConfig
		{ 
			get
			{
				System.Xml.Serialization.XmlSerializer podSer = new System.Xml.Serialization.XmlSerializer(typeof(PostPaymentsRunTaskCondition));
				System.Text.StringBuilder sbConfig = new System.Text.StringBuilder();
				System.IO.StringWriter swConfig = new System.IO.StringWriter(sbConfig);
				Result result = Result.Success;
				if(result.IsSuccess)
				{
					// With no config loaded the getter returns an empty string rather than an XML
					// document, and the setter treats that empty string as "keep current".
					if(m_PostPaymentsRunConfig != null)
					{
						podSer.Serialize(swConfig, m_PostPaymentsRunConfig);
                    }
				}
				return sbConfig.ToString();			
			}
			set
			{
				System.Xml.Serialization.XmlSerializer podSer = new System.Xml.Serialization.XmlSerializer(typeof(PostPaymentsRunTaskCondition));
				StringReader srConfig = null;
				// An empty string keeps the previous config, or null if none was loaded, and that
				// value is still written to state below.
				if(value.Length > 0)
				{
					srConfig = new StringReader(value);
					System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings();
					readerSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
					readerSettings.XmlResolver = null;
					// The reader turns off DTD processing and clears the resolver, so a config
					// carrying a DOCTYPE fails to load and no external entity is fetched while
					// parsing.
					m_PostPaymentsRunConfig = (PostPaymentsRunTaskCondition)podSer.Deserialize(System.Xml.XmlReader.Create(srConfig, readerSettings));
				}
				// This runs even when the value is empty, so the state entry always mirrors the
				// field after a set.
				base.SaveStateValue(m_SVPOSTPAYMENTSTASKCONDITION, m_PostPaymentsRunConfig);
			}
		}

		/// <summary>
		/// Returns filename of condition page PostPaymentsRun.ascx.
		/// Should not include directory.
		/// </summary>
		public string TaskConfigPageName
		{
			get
			{
				return m_POSTPAYMENTSTASKCONDITIONAscx;
			}
		}

		/// <summary>
		/// Used to initialise applet with Key and Id from initTask method of ITask.
		/// </summary>
		public Result InitViewEx(Object p_Key, string p_Id, string p_sConfig)
		{
			Result result = Result.Success;
			// The config string is not parsed here; settings arrive only through TaskConfig.
			result += base.InitViewEx(p_Key, p_Id);
			return result;
		}

		#endregion

		#region WORKINGMETHODS

		/// <summary>
		/// Loads the inital task condition
		/// </summary>
		protected override Result InitialLoad()
		{
			Result result = Result.Success;

			return result;
		}



		#endregion WORKINGMETHODS

	}
}
