<%@ Page Language="C#" %>
<%@ Register Assembly="Fensarix.WebUI.WebResizingExtender.v14.1" Namespace="Infragistics.WebUI" TagPrefix="ig" %>
<script runat="server">
	protected void Page_Load(object sender, EventArgs e)
	{
		if (IsPostBack)
			size.Text = rx.TargetWidth + " x " + rx.TargetHeight;
	}
</script>
<!DOCTYPE html>
<html>
<head runat="server">
	<title>WebResizingExtender example</title>
	<script type="text/javascript">
		function showSize(sender, args)
		{
			document.getElementById('clientSize').innerHTML = args.get_width() + ' x ' + args.get_height();
		}
	</script>
</head>
<body>
	<form id="form1" runat="server">
		<asp:ScriptManager ID="sm" runat="server" />
		<asp:Panel ID="Panel1" runat="server" BackColor="#E0E8FF">Drag the corner or a side.</asp:Panel>
		<ig:WebResizingExtender ID="rx" runat="server" TargetControlID="Panel1" TargetWidth="200" TargetHeight="100"
			MinimumWidth="50" MinimumHeight="40" MaximumWidth="400" MaximumHeight="300"
			ResizeBorderWidth="4" ToolTip="Drag to resize" OnClientResize="showSize" />
		<p>Resized to: <span id="clientSize"></span></p>
		<asp:Button ID="submit" runat="server" Text="Submit" />
		<p>Server size: <asp:Label ID="size" runat="server" /></p>
	</form>
</body>
</html>
