/*
 * Tests the extender object directly, without a page. They cover the property metadata the
 * designer reads through TypeDescriptor, how TargetWidth and TargetHeight keep their values, and
 * what the extender returns through IExtenderControl when Enabled is on or off. Each test builds
 * its own instance, so no state is shared between tests.
 */
namespace Infragistics.WebUI.Tests
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Xunit;

	public class ExtenderTests
	{
		#region Design time

		[Fact]
		public void PropertyGridTextsComeFromTheStringsResources()
		{
			// These assert the exact texts and categories on the extender's properties, so editing
			// any of those texts means editing these strings too.
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(WebResizingExtender));
			Assert.Equal("The smallest width the extended control can be resized to.", properties["MinimumWidth"].Description);
			Assert.Equal("Behavior", properties["MinimumWidth"].Category);
			Assert.Equal("Client Events", properties["OnClientResize"].Category);
			Assert.Equal("Whether the client behavior is enabled.", properties["Enabled"].Description);
		}

		[Fact]
		public void ToolboxBitmapLoads()
		{
			ToolboxBitmapAttribute bitmap = (ToolboxBitmapAttribute)TypeDescriptor.GetAttributes(typeof(WebResizingExtender))[typeof(ToolboxBitmapAttribute)];
			// GetImage loads the bitmap named by the attribute for this type, and the test accepts
			// only a 16 by 16 image.
			Assert.Equal(new Size(16, 16), bitmap.GetImage(typeof(WebResizingExtender)).Size);
		}

		#endregion //Design time

		#region Size state

		[Fact]
		public void TargetSizeKeepsLeadingDigitsAndTheOtherPart()
		{
			WebResizingExtender extender = new WebResizingExtender();
			// Trace: height "200" leaves width empty, and "300px" reads back as "300" because the
			// unit is dropped. Clearing the width keeps the height at "200". A null height reads
			// back as an empty string, not null.
			extender.TargetHeight = "200";
			Assert.Equal(string.Empty, extender.TargetWidth);
			extender.TargetWidth = "300px";
			Assert.Equal("300", extender.TargetWidth);
			Assert.Equal("200", extender.TargetHeight);
			extender.TargetWidth = string.Empty;
			Assert.Equal(string.Empty, extender.TargetWidth);
			Assert.Equal("200", extender.TargetHeight);
			extender.TargetWidth = "40";
			extender.TargetHeight = null;
			Assert.Equal("40", extender.TargetWidth);
			Assert.Equal(string.Empty, extender.TargetHeight);
		}

		#endregion //Size state

		#region Scripts

		[Fact]
		public void EnabledExtenderReferencesBothScriptsOfItsAssembly()
		{
			IExtenderControl extender = new WebResizingExtender();
			ScriptReference[] references = extender.GetScriptReferences().ToArray();
			// Equal on sequences also checks order, so the base script must come before the
			// resizing script.
			Assert.Equal(new[] { "Infragistics.WebUI.ExtenderBase.BaseScript.js", "Infragistics.WebUI.ResizingExtender.ResizingScript.js" },
				references.Select(r => r.Name));
			// Each reference names the extender's own assembly by full name, which is where both
			// script resources are looked up.
			Assert.All(references, r => Assert.Equal(typeof(WebResizingExtender).Assembly.FullName, r.Assembly));
		}

		[Fact]
		public void DisabledExtenderHasNoScriptsAndNoDescriptor()
		{
			WebResizingExtender extender = new WebResizingExtender();
			extender.Enabled = false;
			IExtenderControl control = extender;
			// Turning Enabled off empties both the script references and the descriptors for any
			// target, here a new Panel.
			Assert.Empty(control.GetScriptReferences());
			Assert.Empty(control.GetScriptDescriptors(new Panel()));
		}

		#endregion //Scripts
	}
}
