<%@ Control Language="C#" Inherits="Welririx.Billing.PostPaymentsRunTaskManager" %>
<%@ Register TagPrefix="wx" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx" %>
<wx:GroupArea id="gaBlank" runat="server"><wx:Label id="lblMessage" runat="server" /></wx:GroupArea>
