namespace Infragistics.WebUI {
	using System;
	using System.ComponentModel;
	using System.Globalization;
	using System.Resources;

	/// <summary>
	/// Loads localized strings from the "Infragistics.WebUI.Strings" resources in this assembly
	/// through one instance that is created on first use.
	/// </summary>
	internal sealed class SR {

		private static SR loader = null;
		private ResourceManager resources;
		
		private SR()
		{
			resources = new ResourceManager("Infragistics.WebUI.Strings", GetType().Assembly);
	    }

		private static SR GetLoader()
		{
			// The second null check inside the lock stops two threads that both passed the outer
			// check from each creating a loader.
			if (loader == null)
			{
				lock(typeof(SR))
				{
					if(loader == null)
						loader = new SR();
				}
			}
			return loader;
		}
		
		public static string GetString(string name)
		{
			// A null culture makes the ResourceManager use the current UI culture.
			return GetString((CultureInfo)null, name);
		}

		public static string GetString(string name, params object[] args)
		{
			return GetString((CultureInfo)null, name, args);
		}
		
		public static string GetString(CultureInfo culture, string name)
		{
			return GetString(culture, name, (object[])null);
		}

		public static string GetString(CultureInfo culture, string name, params object[] args)
		{
			SR sys = GetLoader();
			if (sys == null)
				return null;
			string res = sys.resources.GetString(name, culture);      
	    
			// The string is formatted only when arguments are given, so braces in a resource come
			// back as they are when there are no arguments.
			if (args != null && args.Length > 0)
				return string.Format(res, args);
			return res;
		}
	}

	/// <summary>
	/// Specifies the category in which the property or event will be displayed in
	/// a Visual Studio .NET Properties browser, with support for localized string.
	/// </summary>
	[
	AttributeUsage(
		AttributeTargets.All, 
		AllowMultiple = false,Inherited=true)

	]
	internal sealed class LocalizedCategoryAttribute : CategoryAttribute 
	{

		/// <summary>
		/// Initializes a new instance of the <see cref='LocalizedCategoryAttribute'/> class.
		/// </summary>
		public LocalizedCategoryAttribute(string category) : base(category) {}

		protected override string GetLocalizedString(string value) 
		{
			return Infragistics.WebUI.SR.GetString(value);
		}
	}

	/// <summary>
	/// Specifies the description for a property or event, with localization support.
	/// </summary>
	[
	AttributeUsage(
		AttributeTargets.Class | 
			AttributeTargets.All, 
		AllowMultiple = false,Inherited=true)

	]
	internal sealed class LocalizedDescriptionAttribute: DescriptionAttribute 
	{
		private bool loaded = false; 

		/// <summary>
		/// Initializes a new instance of the <see cref='LocalizedDescriptionAttribute'/> class.
		/// </summary>
		public LocalizedDescriptionAttribute(string description) 
			: base(description) 
		{
		}	
 
		/// <summary>
		///  Retrieves the description text.
		/// </summary>
		public override string Description 
		{
			get 
			{
				if (!loaded)  
				{
					// The flag is set before the lookup, so the lookup runs once per instance even
					// when it returns null.
					loaded = true;
					DescriptionValue = Infragistics.WebUI.SR.GetString(base.Description);
				}
				return base.Description;
			}
		}
	}
}
