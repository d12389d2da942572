/*
 * Starts the example site with its own start script on a free loopback port, then checks both the
 * raw HTML it serves and the live behavior in a headless browser. Site is an xUnit class fixture,
 * created once for SiteTests: InitializeAsync starts the server and browser before the first test,
 * and DisposeAsync stops them after the last. All tests share that one server and browser, but
 * each test opens its own page. DragAsync and SizeAsync are the press-move-release and
 * computed-size helpers the tests build on.
 */
namespace Infragistics.WebUI.Tests
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Net;
	using System.Net.Sockets;
	using System.Text.RegularExpressions;
	using System.Threading;
	using System.Threading.Tasks;
	using PuppeteerSharp;
	using PuppeteerSharp.Input;
	using Xunit;

	/// <summary>
	/// The example site, started by its own start script on a free port, and a headless chromium.
	/// </summary>
	public class Site : IAsyncLifetime
	{
		/// <summary>
		/// The server process, which DisposeAsync ends.
		/// </summary>
		private Process server;

		public string Url { get; private set; }

		public IBrowser Browser { get; private set; }

		public async Task InitializeAsync()
		{
			// Binding to port 0 lets the system pick a free port, and stopping the listener lets
			// the site bind that port itself.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			Url = "http://127.0.0.1:" + port + "/Default.aspx";
			// The script path is resolved four directories above the test output directory, so it
			// depends on the build output layout.
			ProcessStartInfo start = new ProcessStartInfo("bash", Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../example/start")));
			start.UseShellExecute = false;
			start.EnvironmentVariables["PORT"] = port.ToString();
			server = Process.Start(start);
			// Polls the page once a second. The filter lets through any WebException once tries
			// reaches 120 or the server has exited, which fails the fixture after at most 121
			// attempts.
			for (int tries = 0; ; tries++)
			{
				try
				{
					new WebClient().DownloadString(Url);
					break;
				}
				catch (WebException) when (tries < 120 && !server.HasExited)
				{
					Thread.Sleep(1000);
				}
			}
			// The browser is launched only after the site has answered a request.
			Browser = await Puppeteer.LaunchAsync(new LaunchOptions
			{
				ExecutablePath = "/usr/bin/chromium",
				Args = new[] { "--no-sandbox", "--disable-gpu", "--disable-background-networking" }
			});
		}

		public async Task DisposeAsync()
		{
			// Browser is still null if InitializeAsync failed before launching it.
			if (Browser != null)
				await Browser.CloseAsync();
			// Sends the kill signal through the external command, then waits up to ten seconds for
			// the process to end.
			Process.Start("kill", server.Id.ToString()).WaitForExit();
			server.WaitForExit(10000);
		}
	}

	public class SiteTests : IClassFixture<Site>
	{
		private readonly Site site;

		public SiteTests(Site site)
		{
			this.site = site;
		}

		private async Task<IPage> OpenAsync()
		{
			IPage page = await site.Browser.NewPageAsync();
			await page.GoToAsync(site.Url);
			// Waits for an element with the handle class, so no test acts before it exists.
			await page.WaitForSelectorAsync(".ig_handle_DIV");
			return page;
		}

		private static async Task DragAsync(IPage page, decimal x, decimal y, decimal dx, decimal dy)
		{
			await page.Mouse.MoveAsync(x, y);
			await page.Mouse.DownAsync();
			// Five steps send intermediate mouse moves, so the page sees a drag rather than a
			// single jump.
			await page.Mouse.MoveAsync(x + dx, y + dy, new MoveOptions { Steps = 5 });
			await page.Mouse.UpAsync();
		}

		private static async Task DragHandleAsync(IPage page, decimal dx, decimal dy)
		{
			BoundingBox box = await (await page.QuerySelectorAsync(".ig_handle_DIV")).BoundingBoxAsync();
			await DragAsync(page, box.X + box.Width / 2, box.Y + box.Height / 2, dx, dy);
		}

		private static Task<string> SizeAsync(IPage page, string id = "Panel1")
		{
			// $get looks the element up by id, and the result reads like "200px 100px".
			return page.EvaluateExpressionAsync<string>("getComputedStyle($get('" + id + "')).width + ' ' + getComputedStyle($get('" + id + "')).height");
		}

		[Fact]
		public void PageEmitsTheBehaviorItsScriptsImageAndStateField()
		{
			WebClient client = new WebClient();
			string html = client.DownloadString(site.Url);
			// Captures the property object passed to $create for Panel1.
			Match create = Regex.Match(html, @"\$create\(Infragistics\.UI\.WebResizingExtender, (\{.*?\}), null, null, \$get\(""Panel1""\)\)");
			Assert.True(create.Success, html);
			// Each property is checked as a substring, so the order of properties in the object
			// does not matter.
			foreach (string property in new[] { "\"minimumWidth\":50", "\"maximumHeight\":300", "\"resizeBorder\":\"4px Solid \"", "\"toolTip\":\"Drag to resize\"", "\"resize\":\"showSize\"", "\"stateID\":\"rx_state\"", "\"stateValue\":\"200,100\"" })
				Assert.Contains(property, create.Groups[1].Value);
			Assert.Contains("<input type=\"hidden\" id=\"rx_state\" name=\"rx_state\" value=\"200,100\" />", html);

			string scripts = string.Empty;
			foreach (Match src in Regex.Matches(html, "src=\"(/ScriptResource.axd[^\"]*)\""))
				scripts += client.DownloadString(new Uri(new Uri(site.Url), WebUtility.HtmlDecode(src.Groups[1].Value)));
			Assert.Contains("Infragistics.UI.ExtenderBase.registerClass(", scripts);
			Assert.Contains("Infragistics.UI.WebResizingExtender.registerClass(", scripts);
			string image = Regex.Match(create.Groups[1].Value, "\"handleImage\":\"([^\"]*)\"").Groups[1].Value;
			// The first three bytes must be the GIF signature, and ResponseHeaders belongs to this
			// last download.
			Assert.Equal(new byte[] { (byte)'G', (byte)'I', (byte)'F' }, new ArraySegment<byte>(client.DownloadData(new Uri(new Uri(site.Url), image)), 0, 3));
			Assert.Equal("image/gif", client.ResponseHeaders["Content-Type"]);
		}

		[Fact]
		public async Task HandleResizesWithinTheLimitsAndCallsOnClientResize()
		{
			IPage page = await OpenAsync();
			Assert.Equal("200px 100px", await SizeAsync(page));
			Assert.Equal("Drag to resize", await page.EvaluateExpressionAsync<string>("document.querySelector('.ig_handle_DIV').title"));
			// Trace: 200x100 plus (60, 40) gives 260x140, which also updates the size label and
			// the state field. Drags of ±1000 then clamp to the page's limits of 400x300 and
			// 50x40.
			await DragHandleAsync(page, 60, 40);
			Assert.Equal("260px 140px", await SizeAsync(page));
			Assert.Equal("260 x 140", await page.EvaluateExpressionAsync<string>("$get('clientSize').innerHTML"));
			Assert.Equal("260,140", await page.EvaluateExpressionAsync<string>("$get('rx_state').value"));
			await DragHandleAsync(page, 1000, 1000);
			Assert.Equal("400px 300px", await SizeAsync(page));
			await DragHandleAsync(page, -1000, -1000);
			Assert.Equal("50px 40px", await SizeAsync(page));
		}

		[Fact]
		public async Task ResizeBorderSideDragsThatSideOnly()
		{
			IPage page = await OpenAsync();
			BoundingBox box = await (await page.QuerySelectorAsync("#Panel1")).BoundingBoxAsync();
			// Presses one pixel inside the left edge, on the resize border. Moving (-30, 20)
			// widens the panel by 30 and leaves the height alone.
			await DragAsync(page, box.X + 1, box.Y + box.Height / 2, -30, 20);
			Assert.Equal("230px 100px", await SizeAsync(page));
		}

		[Fact]
		public async Task ClientPropertiesPickTheElementHandleParentAndEvents()
		{
			IPage page = await OpenAsync();
			// Creates a second behavior from client script on a new div, with a handle class,
			// parentType 2 and named handlers that record each call.
			await page.EvaluateExpressionAsync(@"
				var box = document.createElement('div');
				box.id = 'box';
				box.style.cssText = 'width:100px;height:50px;margin:20px';
				$get('form1').appendChild(box);
				document.head.insertAdjacentHTML('beforeend', '<style>.boxHandle { width: 8px; height: 8px; }</style>');
				window.calls = [];
				['onInitialize', 'onResizing', 'onMouseOver', 'onMouseOut'].forEach(function(name) { window[name] = function(sender) { calls.push(name + ':' + sender.get_id()); }; });
				$create(Infragistics.UI.WebResizingExtender, { id: 'boxResizer', targetHtmlElementID: 'box', handleClass: 'boxHandle', parentType: 2,
					initialize: 'onInitialize', resizing: 'onResizing', mouseover: 'onMouseOver', mouseout: 'onMouseOut' }, null, null, $get('clientSize'));");
			Assert.Equal("BODY", await page.EvaluateExpressionAsync<string>("document.querySelector('.boxHandle').parentNode.tagName"));
			BoundingBox box = await (await page.QuerySelectorAsync("#box")).BoundingBoxAsync();
			// Drags the corner one pixel inside the div, so 100x50 plus 10 each way gives 110x60.
			await DragAsync(page, box.X + box.Width - 1, box.Y + box.Height - 1, 10, 10);
			Assert.Equal("110px 60px", await SizeAsync(page, "box"));
			await page.Mouse.MoveAsync(box.X + 5, box.Y + 5);
			await page.Mouse.MoveAsync(box.X - 10, box.Y - 10);
			// The filter keeps only the first of each call, so repeated resizing events count
			// once, and order is still checked.
			Assert.Equal(new[] { "onInitialize:boxResizer", "onResizing:boxResizer", "onMouseOver:boxResizer", "onMouseOut:boxResizer" },
				await page.EvaluateExpressionAsync<string[]>("calls.filter(function(call, i) { return calls.indexOf(call) == i; })"));
		}

		[Fact]
		public async Task SizeMadeInTheBrowserComesBackOnPostback()
		{
			IPage page = await OpenAsync();
			await DragHandleAsync(page, 40, 30);
			// The navigation wait starts before the click so the navigation cannot be missed.
			await Task.WhenAll(page.WaitForNavigationAsync(), page.ClickAsync("#submit"));
			await page.WaitForSelectorAsync(".ig_handle_DIV");
			// The size made in the browser, 200+40 by 100+30, comes back from the server after
			// postback.
			Assert.Equal("240 x 130", await page.EvaluateExpressionAsync<string>("$get('size').innerHTML"));
			Assert.Equal("240px 130px", await SizeAsync(page));
		}
	}
}
