using System;

namespace Infragistics.WebUI.Shared
{
    /// <summary>
    /// Version must stay equal to MajorMinor.Build.Revision. For example, "14.1", "20141" and
    /// "2011" give "14.1.20141.2011", so change these parts together.
    /// </summary>
    public class WebResizeExtenderAssemblyVersion
    {
        /// <summary>
        /// The end copyright year for the current release.
        /// </summary> 
        public const string EndCopyrightYear		= "2013";

        /// <summary>
        /// The satellite assembly version.
        /// </summary>
        public const string SatelliteContractVersion	= "14.1.0.0";

        /// <summary>
        /// The product name for the current release.
        /// </summary> 
		public const string ProductName	            = "Infragistics ASP.NET";

        /// <summary>
        /// The central Infragistics version for the current release.
        /// </summary>
        public const string MajorMinor				= "14.1";

        /// <summary>
        /// The central Infragistics build version for the current release.
        /// </summary>
        public const string Build					= "20141";

        /// <summary>
        /// The central Infragistics revision version for the current release.
        /// </summary>
        public const string Revision				= "2011";

        /// <summary>
        /// The build version for the ExtenderExtensions.
        /// </summary>
        public const string Version				= "14.1.20141.2011";

        public const string CLR						= "4";
    }
}
