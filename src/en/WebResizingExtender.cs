namespace Infragistics.WebUI
{
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Infragistics.WebUI.Shared;
    using System;
    using System.Drawing;
    using System.Reflection;

    /// <summary>
    /// Specifies how the control being resized is positioned relative to its parent.
    /// </summary>
    public enum ResizingParentType
    {
        /// <summary>
        /// The control being resized has to be embedded inside another (DIV, body, etc.)
        /// </summary>
        Auto = 0,

        /// <summary>
        /// The control being resized can be a child of any type of parent, even fixed position elements.
        /// </summary>
        Embedded = 1,

        /// <summary>
        /// The control being resized cannot have a parent, so it has to be in a static position on the page.
        /// </summary>
        External = 2
    }

    /// <summary>
    /// Allows a developer to provide resizing capabilities to an ASP.NET control on the client.
    /// </summary>
    [ToolboxData("<{0}:WebResizingExtender runat=server></{0}:WebResizingExtender>")]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [TargetControlType(typeof(Control))]
    [NonVisualControl]
    [ToolboxBitmap(typeof(WebResizingExtender), "WebResizingExtender.png")]
    public class WebResizingExtender : ExtenderBase
    {
        #region Members
        /// <summary>
        /// A value equal to one of these defaults is left out of the descriptor, so changing a
        /// default also changes which values reach the client.
        /// </summary>
        private const int MinimumWidthDefault = 0;
        private const int MinimumHeightDefault = 0;
        private const int MaximumWidthDefault = 10000;
        private const int MaximumHeightDefault = 10000;
        /// <summary>
        /// This sentinel text selects the built-in handle image web resource. Any other non-empty
        /// text is treated as a URL, and an empty string sends no image at all.
        /// </summary>
        private const string HandleImageDefault = "Default Image";
        /// <summary>
        /// These strings are both ViewState keys and client property names. Renaming one changes
        /// what the client receives, and values already saved under the old key are no longer read.
        /// </summary>
        private const string HandleClassID = "handleClass";
        private const string HandleImageID = "handleImage";
        private const string ResizeBorderID = "resizeBorder";
        private const string ResizeOffsetLeftID = "offsetLeft";
        private const string ResizeOffsetTopID = "offsetTop";
        private const string ResizeOffsetRightID = "offsetRight";
        private const string ResizeOffsetBottomID = "offsetBottom";
        private const string MinimumWidthID = "minimumWidth";
        private const string MinimumHeightID = "minimumHeight";
        private const string MaximumWidthID = "maximumWidth";
        private const string MaximumHeightID = "maximumHeight";
        private const string ResizingParentTypeID = "parentType";
        private const string ToolTipID = "toolTip";
        internal const string ResizeBorderWidthID = "resizeBorderWidth";
        internal const string ResizeBorderStyleID = "resizeBorderStyle";
        internal const string ResizeBorderColorID = "resizeBorderColor";
        private const string OnClientResizeID = "resize";
        private const string OnClientResizingID = "resizing";
        private const string OnClientMouseOverID = "mouseover";
        private const string OnClientMouseOutID = "mouseout";
        private const string OnClientInitializeID = "initialize";
        #endregion //Members

        #region Constructor
        /// <summary>
        /// Initializes a new <see cref="WebResizingExtender"/> object.
        /// </summary>
        public WebResizingExtender()
        {
            // Client state is required so that the base class emits the hidden field that carries
            // TargetWidth and TargetHeight as "width,height".
            RequireClientState = true;
        }
        #endregion //Constructor

        #region Extender Properties

        #region ToolTip

        /// <summary>
        /// Gets/sets the tooltip text passed to the client behavior.
        /// </summary>
        [LocalizedDescription("LD_WebResizingExtender_P_ToolTip")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue("")]
        public string ToolTip
        {
            get
            {
                object val = this.ViewState[ToolTipID];
                return val is string ? (string)val : string.Empty;
            }
            set
            {
                this.ViewState[ToolTipID] = value;
            }
        }

        #endregion //ToolTip

        #region OnClientResize

        /// <summary>
        /// Gets/sets the client script to be called when the element is resized.
        /// </summary>
        /// <remarks>
        /// <p class="note"><b>Note:</b> If RegisterClientEvent method of the page's ClientScript is used for registering a client-side method call for this event AND the delegate that is registered has one parameter, the argument passed to the delegate is an instance of the WebResizingExtender. If a second parameter is also specified the second argument is an instance of a WebResizingExtenderEventArgs class.</p>
        /// </remarks>
        /// <returns>The name of the JavaScript function to be executed when the element is resized.</returns>
        [LocalizedDescription("LD_WebResizingExtender_P_OnClientResize")]
        [LocalizedCategory("LC_ClientEvents")]
        [DefaultValue("")]
        public string OnClientResize
        {
            get
            {
                object val = this.ViewState[OnClientResizeID];
                return val is string ? (string)val : string.Empty;
            }

            set
            {
                this.ViewState[OnClientResizeID] = value;
            }
        }

        #endregion //OnClientResize

        #region OnClientResizing

        /// <summary>
        /// Gets/sets the client script to be called while the element is being resized.
        /// </summary>
        /// <remarks>
        /// <p class="note"><b>Note:</b> If RegisterClientEvent method of the page's ClientScript is used for registering a client-side method call for this event AND the delegate that is registered has one parameter, the argument passed to the delegate is an instance of the WebResizingExtender. If a second parameter is also specified the second argument is an instance of a WebResizingExtenderEventArgs class.</p>
        /// </remarks>
        /// <returns>The name of the JavaScript function to be executed when the element is resizing.</returns>
        [LocalizedDescription("LD_WebResizingExtender_P_OnClientResizing")]
        [LocalizedCategory("LC_ClientEvents")]
        [DefaultValue("")]
        public string OnClientResizing
        {
            get
            {
                object val = this.ViewState[OnClientResizingID];
                return val is string ? (string)val : string.Empty;
            }

            set
            {
                this.ViewState[OnClientResizingID] = value;
            }
        }

        #endregion //OnClientResizing        
    
		#region OnClientMouseOver

		/// <summary>
		/// Gets/sets the client script to be called while the mouse is over the element without resizing.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> If RegisterClientEvent method of the page's ClientScript is used for registering a client-side method call for this event AND the delegate that is registered has one parameter, the argument passed to the delegate is an instance of the WebResizingExtender.</p>
		/// </remarks>
		/// <returns>The name of the JavaScript function to be executed while the mouse is over the element without resizing.</returns>
		[LocalizedDescription("LD_WebResizingExtender_P_OnClientMouseOver")]
		[LocalizedCategory("LC_ClientEvents")]
		[DefaultValue("")]
		public string OnClientMouseOver
		{
			get
			{
				object val = this.ViewState[OnClientMouseOverID];
				return val is string ? (string)val : string.Empty;
			}

			set
			{
				this.ViewState[OnClientMouseOverID] = value;
			}
		}

		#endregion // OnClientMouseOver        
    
		#region OnClientMouseOut

		/// <summary>
		/// Gets/sets the client script to be called when the mouse leaves the element.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> If RegisterClientEvent method of the page's ClientScript is used for registering a client-side method call for this event AND the delegate that is registered has one parameter, the argument passed to the delegate is an instance of the WebResizingExtender.</p>
		/// </remarks>
		/// <returns>The name of the JavaScript function to be executed when the mouse leaves the element.</returns>
		[LocalizedDescription("LD_WebResizingExtender_P_OnClientMouseOut")]
		[LocalizedCategory("LC_ClientEvents")]
		[DefaultValue("")]
		public string OnClientMouseOut
		{
			get
			{
				object val = this.ViewState[OnClientMouseOutID];
				return val is string ? (string)val : string.Empty;
			}

			set
			{
				this.ViewState[OnClientMouseOutID] = value;
			}
		}

		#endregion // OnClientMouseOut        
    
		#region OnClientInitialize

		/// <summary>
		/// Gets/sets the client script to be called while the resizing extender is being initialized.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> If RegisterClientEvent method of the page's ClientScript is used for registering a client-side method call for this event AND the delegate that is registered has one parameter, the argument passed to the delegate is an instance of the WebResizingExtender.</p>
		/// </remarks>
		/// <returns>The name of the JavaScript function to be executed while the resizing extender is being initialized.</returns>
		[LocalizedDescription("LD_WebResizingExtender_P_OnClientInitialize")]
		[LocalizedCategory("LC_ClientEvents")]
		[DefaultValue("")]
		public string OnClientInitialize
		{
			get
			{
				object val = this.ViewState[OnClientInitializeID];
				return val is string ? (string)val : string.Empty;
			}

			set
			{
				this.ViewState[OnClientInitializeID] = value;
			}
		}

		#endregion // OnClientInitialize

		#region HandleClass

		/// <summary>
		/// Gets/sets the style class of the corner used to resize the control. By default it uses a built-in resizing handle CSS class (ig_handle_DIV).
		/// </summary>
		[LocalizedDescription("LD_WebResizingExtender_P_HandleClass")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		public string HandleClass
		{
			get
			{
				object val = this.ViewState[HandleClassID];
				return val is string ? (string)val : string.Empty;
			}
			set
			{
				this.ViewState[HandleClassID] = value;
			}
		}

		#endregion //HandleClass

		#region HandleImage

		/// <summary>
		/// Gets/sets a value indicating the image of the corner used to resize the control. The default is the built-in image.
		/// </summary>
		[LocalizedDescription("LD_WebResizingExtender_P_HandleImage")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(HandleImageDefault)]
		public string HandleImage
		{
			get
			{
				object val = this.ViewState[HandleImageID];
				return val is string ? (string)val : HandleImageDefault;
			}

			set
			{
				this.ViewState[HandleImageID] = value;
			}
		}

		#endregion //HandleImage

		#region ResizeOffsetLeft

		/// <summary>
		/// Gets/sets a value indicating the horizontal distance between the pointer and the element edge (positive) or the element border (negative) when pointing to the left side of the element. This value is typically useful in combination with ResizeBorderWidth to expand or decrease the resize area of an element according to its borders so resizing can be visually triggered by the border itself up to a few pixels (adding a small positive number) or as if it had a thicker border (subtracting a small negative number). The actual value may vary depending on other positioning issues like margins and whether the control is a direct child of BODY or not.
		/// </summary>
		[LocalizedDescription("LD_WebResizingExtender_P_ResizeOffsetLeft")]
		[LocalizedCategory("LC_Layout")]
		[DefaultValue(0)]
		public int ResizeOffsetLeft
		{
			get
			{
				object val = this.ViewState[ResizeOffsetLeftID];
				return val is int ? (int)val : 0;
			}

			set
			{
				this.ViewState[ResizeOffsetLeftID] = value;
			}
		}

		#endregion //ResizeOffsetLeft

		#region ResizeOffsetTop

		/// <summary>
		/// Gets/sets a value indicating the vertical distance between the pointer and the element edge (positive) or the element border (negative) when pointing to the top of the element. This value is typically useful in combination with ResizeBorderWidth to expand or decrease the resize area of an element according to its borders so resizing can be visually triggered by the border itself up to a few pixels (adding a small positive number) or as if it had a thicker border (subtracting a small negative number). The actual value may vary depending on other positioning issues like margins and whether the control is a direct child of BODY or not.
		/// </summary>
		[DefaultValue(0)]
		[LocalizedDescription("LD_WebResizingExtender_P_ResizeOffsetTop")]
		[LocalizedCategory("LC_Layout")]
		public int ResizeOffsetTop
		{
			get
			{
				object val = this.ViewState[ResizeOffsetTopID];
				return val is int ? (int)val : 0;
			}

			set
			{
				this.ViewState[ResizeOffsetTopID] = value;
			}
		}

		#endregion //ResizeOffsetTop

		#region ResizeOffsetRight

		/// <summary>
		/// Gets/sets a value indicating the horizontal distance between the element edge (positive) or the element border (negative) and the pointer when pointing to the right side of the element. This value is typically useful in combination with ResizeBorderWidth to expand or decrease the resize area of an element according to its borders so resizing can be visually triggered by the border itself up to a few pixels (adding a small positive number) or as if it had a thicker border (subtracting a small negative number). The actual value may vary depending on other positioning issues like margins and whether the control is a direct child of BODY or not.
		/// </summary>
		[LocalizedDescription("LD_WebResizingExtender_P_ResizeOffsetRight")]
		[LocalizedCategory("LC_Layout")]
		[DefaultValue(0)]
		public int ResizeOffsetRight
		{
			get
			{
				object val = this.ViewState[ResizeOffsetRightID];
				return val is int ? (int)val : 0;
			}

			set
			{
				this.ViewState[ResizeOffsetRightID] = value;
			}
		}

		#endregion //ResizeOffsetRight

		#region ResizeOffsetBottom

		/// <summary>
		/// Gets/sets a value indicating the vertical distance between the element edge (positive) or the element border (negative) and the pointer when pointing to the bottom of the element. This value is typically useful in combination with ResizeBorderWidth to expand or decrease the resize area of an element according to its borders so resizing can be visually triggered by the border itself up to a few pixels (adding a small positive number) or as if it had a thicker border (subtracting a small negative number). The actual value may vary depending on other positioning issues like margins and whether the control is a direct child of BODY or not.
		/// </summary>
		[LocalizedDescription("LD_WebResizingExtender_P_ResizeOffsetBottom")]
		[LocalizedCategory("LC_Layout")]
		[DefaultValue(0)]
		public int ResizeOffsetBottom
		{
			get
			{
				object val = this.ViewState[ResizeOffsetBottomID];
				return val is int ? (int)val : 0;
			}
			set
			{
				this.ViewState[ResizeOffsetBottomID] = value;
			}
		}

		#endregion //ResizeOffsetBottom

		#region MinimumWidth

		/// <summary>
		/// Gets/sets a value indicating the smallest width the extended control can be resized to.
		/// </summary>
		[LocalizedDescription("LD_WebResizingExtender_P_MinimumWidth")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(MinimumWidthDefault)]
		public int MinimumWidth
		{
			get
			{
				object val = this.ViewState[MinimumWidthID];
				return val is int ? (int)val : MinimumWidthDefault;
			}

			set
			{
				this.ViewState[MinimumWidthID] = value;
			}
		}

		#endregion //MinimumWidth

		#region MinimumHeight

		/// <summary>
		/// Gets/sets a value indicating the smallest height the extended control can be resized to.
		/// </summary>
		[LocalizedDescription("LD_WebResizingExtender_P_MinimumHeight")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(MinimumHeightDefault)]
		public int MinimumHeight
		{
			get
			{
				object val = this.ViewState[MinimumHeightID];
				return val is int ? (int)val : MinimumHeightDefault;
			}

			set
			{
				this.ViewState[MinimumHeightID] = value;
			}
		}

		#endregion //MinimumHeight

		#region MaximumWidth

		/// <summary>
		/// Gets/sets a value indicating the maximum width the control can be resized to.
		/// </summary>
		[LocalizedDescription("LD_WebResizingExtender_P_MaximumWidth")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(MaximumWidthDefault)]
		public int MaximumWidth
		{
			get
			{
				object val = this.ViewState[MaximumWidthID];
				return val is int ? (int)val : MaximumWidthDefault;
			}

			set
			{
				this.ViewState[MaximumWidthID] = value;
			}
		}

		#endregion //MaximumWidth

		#region MaximumHeight

		/// <summary>
		/// Gets/sets a value indicating the maximum height the control can be resized to.
		/// </summary>
		[LocalizedDescription("LD_WebResizingExtender_P_MaximumHeight")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(MaximumHeightDefault)]
		public int MaximumHeight
		{
			get
			{
				object val = this.ViewState[MaximumHeightID];
				return val is int ? (int)val : MaximumHeightDefault;
			}

			set
			{
				this.ViewState[MaximumHeightID] = value;
			}
		}

		#endregion //MaximumHeight

		#region ResizingParentType

		/// <summary>
		/// Determines how the control being resized is positioned relative to its parent.
		/// </summary>
		[LocalizedDescription("LD_WebResizingExtender_P_ResizingParentType")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(ResizingParentType.Auto)]
		public ResizingParentType ResizingParentType
		{
			get
			{
				object val = this.ViewState[ResizingParentTypeID];
				// A missing or differently typed ViewState value reads as Auto.
				return val is ResizingParentType ? (ResizingParentType)val : Infragistics.WebUI.ResizingParentType.Auto;
			}

			set
			{
				this.ViewState[ResizingParentTypeID] = value;
			}
		}

		#endregion //ResizingParentType

		#region ResizeBorderWidth

		/// <summary>
		/// Gets/sets the width in pixels of the sides of the resizing border that can be dragged. Values greater than 9 are limited to 9.
		/// </summary>
		[LocalizedDescription("LD_WebResizingExtender_P_ResizeBorderWidth")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(0)]
		public int ResizeBorderWidth
		{
			get
			{
				object val = this.ViewState[ResizeBorderWidthID];
				// The stored value is not limited here. It is clamped to 9 only when the
				// descriptor is built.
				return val is int ? (int)val : 0;
			}

			set
			{
				this.ViewState[ResizeBorderWidthID] = value;
			}
		}

		#endregion //ResizeBorderWidth

		#region ResizeBorderStyle

		/// <summary>
		/// Gets/sets the style of the sides of the resizing border that can be dragged. By default it doesn't have any style set, but adding any value overrides it. Also, it has to be combined with ResizeBorderWidth and ResizeBorderColor to make it more meaningful.
		/// </summary>
		[LocalizedDescription("LD_WebResizingExtender_P_ResizeBorderStyle")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(BorderStyle.NotSet)]
		public System.Web.UI.WebControls.BorderStyle ResizeBorderStyle
		{
			get
			{
				object val = this.ViewState[ResizeBorderStyleID];
				return val is System.Web.UI.WebControls.BorderStyle ? (BorderStyle)val : BorderStyle.NotSet;
			}

			set
			{
				this.ViewState[ResizeBorderStyleID] = value;
			}
		}

		#endregion //ResizeBorderStyle

		#region ResizeBorderColor

		/// <summary>
		/// Gets/sets a color of the sides of the resizing border that can be dragged. By default it uses the extender built-in color (#0000FF), but setting this value overrides it. Also, it has to be combined with ResizeBorderWidth and ResizeBorderStyle to make it more meaningful.
		/// </summary>
		[LocalizedDescription("LD_WebResizingExtender_P_ResizeBorderColor")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(Color), "")]
		public Color ResizeBorderColor
		{
			get
			{
				object val = this.ViewState[ResizeBorderColorID];
				// Color.Empty means the border string is built without a color part.
				return val is Color ? (Color)val : Color.Empty;
			}
			set
			{
				this.ViewState[ResizeBorderColorID] = value;
			}
		}

		#endregion //ResizeBorderColor

		#region TargetWidth

		/// <summary>
		/// Gets/Sets the width in pixels of the target, which is the controlled object that will be resized later on on the client by the user.
		/// </summary>
		[LocalizedDescription("LD_WebResizingExtender_P_TargetWidth")]
		[LocalizedCategory("LC_Layout")]
		[DefaultValue("")]
		public string TargetWidth
		{
			get
			{
				// The state has the form "width,height". For example, "300,200" gives "300", and
				// ",200" gives an empty width.
				string state = StateValue;
				if (state != null && state.Length > 0)
				{
					string[] values = state.Split(',');
					if (values[0] != null && values[0].Length > 0)
						return values[0];
				}
				return string.Empty;
			}
			set
			{
				// NOTE: new norm is to set TargetWidth and TargetHeight as dynamic state info - not to add to existing state
				int c = -1;
				// An n of -1 marks null or empty input, which becomes an empty width.
				int n = -1;
				int len = value == null ? 0 : value.Length;
				if (len > 0)
				{
					n = 0;
					// Only leading digits are read. "250px" gives 250. Input that starts with a
					// non-digit, such as "px" or "-5", gives "0" because n is already 0.
					while (++c < len)
					{
						int i = value[c] - '0';
						if (i < 0 || i > 9) break;
						n = n * 10 + i;
					}
				}
				value = n < 0 ? string.Empty : n.ToString(CultureInfo.InvariantCulture);
				string state = StateValue;
				if (state.Length > 0)
				{
					string[] values = state.Split(',');
					// Setting the same width again leaves the state unchanged.
					if (value.Equals(values[0])) return;
					// Any height already stored is kept. For example, state "300,200" with width
					// "250" becomes "250,200", while state "300" becomes simply "250".
					if (values.Length > 1) value = string.Format(CultureInfo.InvariantCulture, "{0},{1}", value, values[1]);
				}
				else if (value.Length == 0) return;
				StateValue = value;
			}
		}

		#endregion //TargetWidth

		#region TargetHeight

		/// <summary>
		/// Gets/Sets the height in pixels of the target, which is the controlled object that will be resized later on on the client by the user.
		/// </summary>
		[LocalizedDescription("LD_WebResizingExtender_P_TargetHeight")]
		[LocalizedCategory("LC_Layout")]
		[DefaultValue("")]
		public string TargetHeight
		{
			get
			{
				string state = StateValue;
				// The shortest state that holds a height is two characters long, such as ",5".
				if (state != null && state.Length > 1)
				{
					string[] values = state.Split(',');
					if (values.Length > 1 && values[1] != null && values[1].Length > 0)
						return values[1];
				}
				return string.Empty;
			}
			set
			{
				// NOTE: new norm is to set TargetWidth and TargetHeight as dynamic state info - not to add to existing state
				int c = -1;
				int n = -1;
				int len = value == null ? 0 : value.Length;
				if (len > 0)
				{
					n = 0;
					while (++c < len)
					{
						// Height is parsed the same way as width: "150px" gives 150, and text that
						// starts with a non-digit gives "0".
						int i = value[c] - '0';
						if (i < 0 || i > 9) break;
						n = n * 10 + i;
					}
				}
				value = n < 0 ? string.Empty : n.ToString(CultureInfo.InvariantCulture);
				string state = StateValue;
				if (state != null && state.Length > 0)
				{
					string[] values = state.Split(',');
					// Setting the same height again leaves the state unchanged.
					if (values.Length > 1 && value.Equals(values[1])) return;
					// The width part is kept. For example, "300,200" with height "150" becomes
					// "300,150", and "300" becomes "300,150".
					value = string.Format(CultureInfo.InvariantCulture, "{0},{1}", values[0], value);
				}
				else
				{
					if (value.Length == 0) return;
					// The leading comma keeps the width slot empty, so a height of 150 with no
					// state is stored as ",150".
					value = "," + value;
				}
				StateValue = value;
			}
		}

		#endregion //TargetHeight

        #endregion //Extender Properties

        #region Methods

        /// <summary>
        /// Override to create a <see cref="ScriptBehaviorDescriptor"/></summary>
        /// <param name="targetControl">The Control instance on the server that the extender control extends on the client. In general, 
        ///     the associated client behavior instance has members that are associated with the target control, so this parameter is required 
        ///     to set them up correctly.</param>
        protected override ScriptBehaviorDescriptor GetExtenderScriptDescriptor(Control targetControl)
        {
            // The behavior is attached to the target control's client element, not to the extender
            // itself.
            ScriptBehaviorDescriptor descriptor = 
                new ScriptBehaviorDescriptor(AssemblyRef.ResizingTypeName, targetControl.ClientID);

            // Adds the resolved target element id and, because client state is required here, the
            // state field id and state value.
            AddBaseProperties(descriptor);
            descriptor.Name = AssemblyRef.ResizingBehaviorID;
            descriptor.ID = ClientID;

            AddProperty(descriptor, HandleClassID, HandleClass);

			string imgHandle = HandleImage;
			// An empty HandleImage sends no image. The sentinel value is swapped for the embedded
			// image URL, and other values are resolved relative to this control.
			if (imgHandle.Length > 0)
			{
				if (HandleImageDefault.Equals(imgHandle))
				{
					// A Page is required here to build the web resource URL.
					imgHandle = this.Page.ClientScript.GetWebResourceUrl(typeof(WebResizingExtender), AssemblyRef.ResizingHandleImage);
				}
				else
				{
                    // Spaces are encoded after resolving, so "~/img/my handle.gif" becomes
                    // something like "/app/img/my%20handle.gif".
                    imgHandle = this.ResolveClientUrl(imgHandle).Replace(" ", "%20");
				}
			}
            if (imgHandle.Length > 0)
            {
                AddProperty(descriptor, HandleImageID, imgHandle);
            }

			int resizeBorderWidth = this.ResizeBorderWidth;
			BorderStyle resizeBorderStyle = this.ResizeBorderStyle;
			// A border is sent only when its width is positive and its style is not None. NotSet
			// becomes Solid, and a width above 9 is clamped to 9.
			if (resizeBorderWidth > 0 && resizeBorderStyle != BorderStyle.None)
			{
				if (resizeBorderStyle == BorderStyle.NotSet) resizeBorderStyle = BorderStyle.Solid;
				if (resizeBorderWidth > 9) resizeBorderWidth = 9;
				Color resizeBorderColor = this.ResizeBorderColor;
				// Width 12 with style NotSet and color FromArgb(255,0,0) gives "9px Solid
				// #FF0000". With an empty color, the string ends in a trailing space, as in "3px
				// Solid ".
				string resizeBorder = string.Format("{0}px {1} {2}", 
					resizeBorderWidth, 
					resizeBorderStyle.ToString(), 
					resizeBorderColor.IsEmpty ? string.Empty : ColorTranslator.ToHtml(resizeBorderColor));
				this.AddProperty(descriptor, ResizeBorderID, resizeBorder);
			}

            // Offsets of 0 and limits equal to their defaults are left out of the descriptor.
            AddProperty(descriptor, ResizeOffsetLeftID, ResizeOffsetLeft, 0);
            AddProperty(descriptor, ResizeOffsetTopID, ResizeOffsetTop, 0);
            AddProperty(descriptor, ResizeOffsetRightID, ResizeOffsetRight, 0);
            AddProperty(descriptor, ResizeOffsetBottomID, ResizeOffsetBottom, 0);
			AddProperty(descriptor, MinimumWidthID, MinimumWidth, MinimumWidthDefault);
            AddProperty(descriptor, MinimumHeightID, MinimumHeight, MinimumHeightDefault);
            AddProperty(descriptor, MaximumWidthID, MaximumWidth, MaximumWidthDefault);
            AddProperty(descriptor, MaximumHeightID, MaximumHeight, MaximumHeightDefault);
			// The parent type is sent as its integer value, and Auto (0) is left out.
			AddProperty(descriptor, ResizingParentTypeID, (int)this.ResizingParentType, (int)ResizingParentType.Auto);
            // An empty tooltip or an empty client event name adds no property.
            AddProperty(descriptor, ToolTipID, ToolTip);
            AddProperty(descriptor, OnClientResizeID, OnClientResize);
            AddProperty(descriptor, OnClientResizingID, OnClientResizing);
			AddProperty(descriptor, OnClientMouseOverID, OnClientMouseOver);
			AddProperty(descriptor, OnClientMouseOutID, OnClientMouseOut);
			AddProperty(descriptor, OnClientInitializeID, OnClientInitialize);
            
            return descriptor;
        }

        /// <summary>
        /// Gets a script reference for the client script specific to the derived type.</summary>
        protected override ScriptReference GetExtenderScriptReference()
        {
            // This reference is yielded after the base script by GetScriptReferences.
            ScriptReference reference = new ScriptReference();
            reference.Assembly = this.GetType().Assembly.FullName;
            reference.Name = AssemblyRef.ResizingJS;
            return reference; 
        }
        #endregion //Methods
    }
}
