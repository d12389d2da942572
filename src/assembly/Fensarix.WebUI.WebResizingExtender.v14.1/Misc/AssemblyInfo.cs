using System.Reflection;
using System.Resources;
using System.Web.UI;
using Infragistics.WebUI;
using Infragistics.WebUI.Shared;

[assembly: AssemblyProduct(WebResizeExtenderAssemblyVersion.ProductName)]
[assembly: AssemblyCopyright("Copyright (c) " + WebResizeExtenderAssemblyVersion.EndCopyrightYear)]
[assembly: AssemblyVersion(WebResizeExtenderAssemblyVersion.Version)]
[assembly: AssemblyFileVersion(WebResizeExtenderAssemblyVersion.Version)]
[assembly: SatelliteContractVersion(WebResizeExtenderAssemblyVersion.SatelliteContractVersion)]
[assembly: System.Drawing.BitmapSuffixInSameAssembly]

[assembly: WebResource(AssemblyRef.BaseJS, "text/javascript")]
[assembly: WebResource(AssemblyRef.ResizingJS, "text/javascript")]
[assembly: WebResource(AssemblyRef.ResizingHandleImage, "image/gif")]
