<%-- Example task host: shows the PostPaymentsRun applet's condition page and reads its config back. --%>
<%@ Page Language="C#" %>
<%@ Import Namespace="Welririx.Billing" %>
<script runat="server">
	private PostPaymentsRunApplet m_Applet = new PostPaymentsRunApplet();

	protected void Page_Load(object sender, EventArgs e)
	{
		string sFile = Request.QueryString["config"];
		string sConfig = sFile == null ? "" : System.IO.File.ReadAllText(sFile);
		m_Applet.PagePath = "~/src";
		m_Applet.InitViewEx(1, "PostPaymentsRun", sConfig);
		m_Applet.TaskConfig = sConfig;
		phApplet.Controls.Add(m_Applet);
	}
</script>
<html>
<body>
<form runat="server"><asp:PlaceHolder id="phApplet" runat="server" /></form>
<p><%= m_Applet.TaskConfigPageName %></p>
<pre><%= Server.HtmlEncode(m_Applet.TaskConfig) %></pre>
</body>
</html>
