// Mono's ASP.NET hosts start GDI+ in their own domains, and the toolbox bitmap failed to load once beside them: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Infragistics.WebUI.Tests
{
	using System;
	using System.IO;
	using System.Text;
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
			public string Get(string page, string form)
			{
				StringWriter output = new StringWriter();
				HttpRuntime.ProcessRequest(form == null ? new SimpleWorkerRequest(page, string.Empty, output) : new Post(page, form, output));
				return output.ToString();
			}
		}

		/// <summary>
		/// A form posted to the page, as a browser posts it back.
		/// </summary>
		public class Post : SimpleWorkerRequest
		{
			private readonly byte[] body;

			public Post(string page, string form, TextWriter output) : base(page, string.Empty, output)
			{
				body = Encoding.ASCII.GetBytes(form);
			}

			public override string GetHttpVerbName()
			{
				return "POST";
			}

			public override byte[] GetPreloadedEntityBody()
			{
				return body;
			}

			public override bool IsEntireEntityBodyIsPreloaded()
			{
				return true;
			}

			public override string GetKnownRequestHeader(int index)
			{
				return index == HeaderContentType ? "application/x-www-form-urlencoded" : index == HeaderContentLength ? body.Length.ToString() : base.GetKnownRequestHeader(index);
			}
		}

		/// <summary>
		/// Gets the page with the panel and its extender in a user control, box, so that their ids get its prefix.
		/// </summary>
		private static string Render(string extenderAttributes, string form = null)
		{
			string site = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(site, "bin"));
			foreach (string file in new[] { typeof(WebResizingExtender).Assembly.Location, typeof(Host).Assembly.Location })
				File.Copy(file, Path.Combine(site, "bin", Path.GetFileName(file)));
			File.WriteAllText(Path.Combine(site, "Page.aspx"), "<%@ Page Language=\"C#\" %>\n" +
				"<%@ Register Src=\"~/Box.ascx\" TagName=\"Box\" TagPrefix=\"uc\" %>\n" +
				"<form runat=\"server\"><asp:ScriptManager ID=\"sm\" runat=\"server\" /><uc:Box ID=\"box\" runat=\"server\" /></form>");
			File.WriteAllText(Path.Combine(site, "Box.ascx"), "<%@ Control Language=\"C#\" %>\n" +
				"<%@ Register Assembly=\"Fensarix.WebUI.WebResizingExtender.v14.1\" Namespace=\"Infragistics.WebUI\" TagPrefix=\"ig\" %>\n" +
				"<asp:Panel ID=\"Panel1\" runat=\"server\" />\n" +
				"<ig:WebResizingExtender ID=\"rx\" runat=\"server\" TargetControlID=\"Panel1\" " + extenderAttributes + " />");
			try
			{
				return ((Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", site)).Get("Page.aspx", form);
			}
			finally
			{
				Directory.Delete(site, true);
			}
		}

		[Fact]
		public void TargetHtmlElementIDGetsTheTargetClientID()
		{
			Assert.Contains("\"targetHtmlElementID\":\"box_Panel1_inner\"", Render("TargetHtmlElementID=\"{0}_inner\""));
		}

		[Fact]
		public void DisabledExtenderRendersNoBehaviorAndNoStateField()
		{
			string html = Render("Enabled=\"false\" TargetWidth=\"300\"");
			Assert.Contains("id=\"box_Panel1\"", html);
			Assert.DoesNotContain("$create(", html);
			Assert.DoesNotContain("rx_state", html);
		}

		[Fact]
		public void StateFieldInANamingContainerIsTheClientsAndIsReadOnPostback()
		{
			string html = Render("TargetWidth=\"200\" TargetHeight=\"100\"", "__VIEWSTATE=&box%24rx_state=240%2C130");
			Assert.Contains("\"stateID\":\"box_rx_state\",\"stateValue\":\"240,130\"", html);
			Assert.Contains("<input type=\"hidden\" id=\"box_rx_state\" name=\"box$rx_state\" value=\"240,130\" />", html);
		}
	}
}
