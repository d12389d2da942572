namespace Infragistics.WebUI {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Resources;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;

    /// <summary>
    /// Base class for server-side representation of client extenders.
    /// </summary>
	public abstract class ExtenderBase : ExtenderControl 
	{
		/// <summary>
		/// These keys serve both as ViewState keys and as the property names sent to the client in
		/// the descriptor.
		/// </summary>
		private const string TargetHtmlElementIDID = "targetHtmlElementID";
		private const string EnabledID = "enabled";
		private const string StateIDID = "stateID";
		private const string StateValueID = "stateValue";

		/// <summary>
		/// Holds the resolved target element id. It is empty until OnPreRender sets it, and
		/// AddBaseProperties reads it.
		/// </summary>
		private string targetID = string.Empty;

		/// <summary>
		/// Derived classes set this in their constructor. When it is true, OnPreRender adds the
		/// hidden state field and the descriptor carries the state id and value.
		/// </summary>
		protected bool RequireClientState; // default is false, need state only for certain extenders

		/// <summary>
		/// Gets or sets the element on the client the behavior will extend. This property supports setting the target element to a 
		///     string, that when its length is greater than zero and is contains the substring {0}, is replaced with the client
		///     id of the <see cref="ExtenderBase.TargetControlID"/> control instance.</summary>
		[LocalizedDescription("LD_ExtenderBase_P_TargetHtmlElementID")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue("")]
		public string TargetHtmlElementID
		{
			get
			{
				object val = ViewState[TargetHtmlElementIDID];
				return val is string ? (string)val : string.Empty;
			}
			set
			{
				ViewState[TargetHtmlElementIDID] = value;
			}
		}

		/// <summary>
		/// Gets or sets a flag indicating if the behavior is enabled. The default value is true.</summary>
		[LocalizedDescription("LD_ExtenderBase_P_Enabled")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		public virtual bool Enabled
		{
			get
			{
				object val = ViewState[EnabledID];
				return val is bool ? (bool)val : true;
			}
			set
			{
				ViewState[EnabledID] = value;
			}
		}

		/// <summary>
		/// Gets or sets the id of the hidden field used to store the state value passed to the client behavior instance.</summary>
		private string StateID
		{
			get
			{
				object val = ViewState[StateIDID];
				// The default id is computed on each read and not stored, so StateID stays out of
				// ViewState unless it differs from the default.
				return val is string ? (string)val : GetStateFieldID();
			}
			set
			{
				ViewState[StateIDID] = value;
			}
		}

		/// <summary>
		/// Gets an identifier used for the hidden field, that stores the state value passed to the client behavior instance,
		/// by default. This method just appends _state to the client id.</summary>
		private string GetStateFieldID()
		{
			return ClientID + "_state";
		}

		/// <summary>
		/// Gets the ScriptDescriptor instances that define the script behaviors provided by the extender. This method calls
		/// <see cref="ExtenderBase.GetExtenderScriptDescriptor"/> to get a script descriptor to add to the collection.</summary>
		/// <param name="targetControl">The Control instance on the server that the extender control extends on the client. In general, 
		///     the associated client behavior instance has members that are associated with the target control, so this parameter is required 
		///     to set them up correctly.</param>
		protected override IEnumerable<ScriptDescriptor> GetScriptDescriptors(Control targetControl)
		{
			// When the extender is disabled, no descriptor is produced, and a null descriptor from
			// a derived class is skipped.
			if (!Enabled)
				yield break;
			ScriptBehaviorDescriptor descriptor = GetExtenderScriptDescriptor(targetControl);
			if (descriptor != null)
				yield return descriptor;
		}

		/// <summary>
		/// Gets the ScriptReference instances that point to client script for the extender.</summary>
		protected override IEnumerable<ScriptReference> GetScriptReferences()
		{
			ScriptReference reference;
			// When the extender is disabled, no scripts are referenced. Otherwise the base script
			// is always listed before the type-specific one.
			if (!Enabled)
				yield break;
			reference = new ScriptReference();
			reference.Assembly = GetType().Assembly.FullName;
			reference.Name = AssemblyRef.BaseJS;
			yield return reference;
			reference = GetExtenderScriptReference();
			if (reference != null)
				yield return reference;
		}

		/// <summary>
		/// Override to create a <see cref="ScriptBehaviorDescriptor"/></summary>
		/// <param name="targetControl">The Control instance on the server that the extender control extends on the client. In general, 
		///     the associated client behavior instance has members that are associated with the target control, so this parameter is required 
		///     to set them up correctly.</param>
		protected virtual ScriptBehaviorDescriptor GetExtenderScriptDescriptor(Control targetControl)
		{
			return null;
		}

		/// <summary>
		/// Adds the specified property to the descriptor if the text value specified is non-null and its length is greater than zero.</summary>
		internal void AddProperty(ScriptBehaviorDescriptor descriptor, string propID, string val)
		{
			// A null or empty value adds no property.
			if (val != null && val.Length > 0)
				descriptor.AddProperty(propID, val);
		}

		/// <summary>
		/// Adds the specified property to the descriptor if the value is not equal to the default.</summary>
		internal void AddProperty(ScriptBehaviorDescriptor descriptor, string propID, int val, int def)
		{
			// A value equal to def is left out of the descriptor. For example, 0 against a default
			// of 0 sends nothing.
			if (val != def)
				descriptor.AddProperty(propID, val);
		}

		/// <summary>
		/// Adds the base properties to the specified descriptor. This method is called by derived classes.</summary>
		internal void AddBaseProperties(ScriptBehaviorDescriptor descriptor)
		{
			AddProperty(descriptor, TargetHtmlElementIDID, targetID);
			if (RequireClientState)
			{
				AddProperty(descriptor, StateIDID, StateID);
				AddProperty(descriptor, StateValueID, StateValue);
			}
		}

		/// <summary>
		/// Gets a script reference for the client script specific to the derived type.</summary>
		protected virtual ScriptReference GetExtenderScriptReference()
		{
			return null;
		}

		/// <summary>
		/// Gets or sets the state value used to initialize the client.</summary>
		protected string StateValue
		{
			get
			{
				object val = ViewState[StateValueID];
				return val is string ? (string)val : string.Empty;
			}
			set
			{
				ViewState[StateValueID] = value;
			}
		}

		/// <summary>
		/// Attempts to get the state value posted back from the client associated with the extender.</summary>
		internal string GetStateValueFromForm()
		{
			Page page = Page;
			// Any failure reading the request, or a request that is not a postback, gives null,
			// and the caller keeps its current state.
			if (page != null) try
			{
				HttpRequest req = page.IsPostBack ? page.Request : null;
				if (req != null)
				{
					return req.Form[UniqueID + "_state"];
				}
			}
			catch (Exception)
			{
			}
			return null;
		}

		/// <summary>
		/// Called when the behavior extender control is loaded in the Page object, and attempts to get the state value posted back from the client associated with the extender.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			string val = GetStateValueFromForm();
			// A posted value of two characters or fewer is ignored, and the state already held in
			// ViewState is kept.
			if (val != null && val.Length > 2)
			{
				StateValue = val;
			}
			base.OnInit(e);
		}

		/// <summary>
		/// Initializes each control assigned to the ControlCollection object of the behavior extender control.</summary>
		protected override void OnPreRender(EventArgs e)
		{
			// let's get the id of the target
			string targetID = TargetHtmlElementID;
			// A pattern such as "{0}_outer" becomes "Panel1_outer" when the target's client id is
			// "Panel1". Any other format item, or an unpaired brace, makes string.Format throw.
			if (targetID.Length > 0 && targetID.IndexOf("{0}") >= 0)
			{
				// get the id of the target
				string id = TargetControlID;
				Control control = FindControl(id);
				if (control != null)
				{
					id = control.ClientID;
				}
				else
				{
					// When the target control is not found, its id is made to resemble a client
					// id. For example, "a$b:c" becomes "a_b_c".
					id = id.Replace('$', '_').Replace(':', '_');
				}

				// and then build the target html element id, inserting the id of the target control
				targetID = string.Format(targetID, id);
			}
			this.targetID = targetID;
			base.OnPreRender(e);

			// The hidden field is created only for an enabled extender that needs client state.
			if (!Enabled || !RequireClientState)
				return;
			HiddenField field = new HiddenField();
			field.ID = ID + "_state";
			Controls.Add(field);
			// StateID is stored only when the field's real client id differs from the computed
			// default.
			if (!GetStateFieldID().Equals(field.ClientID))
			{
				StateID = field.ClientID;
			}
			field.Value = StateValue;
		}
	}
}
