namespace Infragistics.WebUI.Tests
{
	using System;
	using System.IO;
	using System.Web;
	using System.Web.Hosting;
	using Xunit;

	/// <summary>
	/// Pages with the extender, compiled and run by Mono's ASP.NET runtime in a site made for each test.
	/// </summary>
	public class RenderTests
	{
		public class Host : MarshalByRefObject
		{
			public string Get(string page)
			{
				StringWriter output = new StringWriter();
				HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, string.Empty, output));
				return output.ToString();
			}
		}

		private static string Render(string extenderAttributes)
		{
			string site = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(site, "bin"));
			foreach (string file in new[] { typeof(WebResizingExtender).Assembly.Location, typeof(Host).Assembly.Location })
				File.Copy(file, Path.Combine(site, "bin", Path.GetFileName(file)));
			File.WriteAllText(Path.Combine(site, "Page.aspx"), "<%@ Page Language=\"C#\" %>\n" +
				"<%@ Register Assembly=\"Fensarix.WebUI.WebResizingExtender.v14.1\" Namespace=\"Infragistics.WebUI\" TagPrefix=\"ig\" %>\n" +
				"<form runat=\"server\"><asp:ScriptManager ID=\"sm\" runat=\"server\" /><asp:Panel ID=\"Panel1\" runat=\"server\" />\n" +
				"<ig:WebResizingExtender ID=\"rx\" runat=\"server\" TargetControlID=\"Panel1\" " + extenderAttributes + " /></form>");
			try
			{
				return ((Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", site)).Get("Page.aspx");
			}
			finally
			{
				Directory.Delete(site, true);
			}
		}

		[Fact]
		public void TargetHtmlElementIDGetsTheTargetClientID()
		{
			Assert.Contains("\"targetHtmlElementID\":\"Panel1_inner\"", Render("TargetHtmlElementID=\"{0}_inner\""));
		}

		[Fact]
		public void DisabledExtenderRendersNoBehaviorAndNoStateField()
		{
			string html = Render("Enabled=\"false\" TargetWidth=\"300\"");
			Assert.Contains("id=\"Panel1\"", html);
			Assert.DoesNotContain("$create(", html);
			Assert.DoesNotContain("rx_state", html);
		}
	}
}
