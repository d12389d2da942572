// Infragistics.UI.WebResizingExtender: the client behavior that the server's WebResizingExtender creates.
Type.registerNamespace('Infragistics.UI');

Infragistics.UI.WebResizingExtender = function(element)
{
	Infragistics.UI.WebResizingExtender.initializeBase(this, [element]);
	this._handleClass = '';
	this._handleImage = '';
	this._resizeBorder = '';
	this._offsetLeft = 0;
	this._offsetTop = 0;
	this._offsetRight = 0;
	this._offsetBottom = 0;
	this._minimumWidth = 0;
	this._minimumHeight = 0;
	this._maximumWidth = 10000;
	this._maximumHeight = 10000;
	this._parentType = 0;
	this._toolTip = '';
	this._resize = '';
	this._resizing = '';
	this._mouseover = '';
	this._mouseout = '';
	this._initialize = '';
	this._target = null;
	this._handle = null;
	this._embedded = false;
	this._borderWidth = 0;
	this._drag = null;
	this._cursor = '';
	this._events = null;
}

Infragistics.UI.WebResizingExtender.prototype =
{
	get_handleClass: function() { return this._handleClass; },
	set_handleClass: function(value) { this._handleClass = value; },
	get_handleImage: function() { return this._handleImage; },
	set_handleImage: function(value) { this._handleImage = value; },
	get_resizeBorder: function() { return this._resizeBorder; },
	set_resizeBorder: function(value) { this._resizeBorder = value; },
	get_offsetLeft: function() { return this._offsetLeft; },
	set_offsetLeft: function(value) { this._offsetLeft = value; },
	get_offsetTop: function() { return this._offsetTop; },
	set_offsetTop: function(value) { this._offsetTop = value; },
	get_offsetRight: function() { return this._offsetRight; },
	set_offsetRight: function(value) { this._offsetRight = value; },
	get_offsetBottom: function() { return this._offsetBottom; },
	set_offsetBottom: function(value) { this._offsetBottom = value; },
	get_minimumWidth: function() { return this._minimumWidth; },
	set_minimumWidth: function(value) { this._minimumWidth = value; },
	get_minimumHeight: function() { return this._minimumHeight; },
	set_minimumHeight: function(value) { this._minimumHeight = value; },
	get_maximumWidth: function() { return this._maximumWidth; },
	set_maximumWidth: function(value) { this._maximumWidth = value; },
	get_maximumHeight: function() { return this._maximumHeight; },
	set_maximumHeight: function(value) { this._maximumHeight = value; },
	get_parentType: function() { return this._parentType; },
	set_parentType: function(value) { this._parentType = value; },
	get_toolTip: function() { return this._toolTip; },
	set_toolTip: function(value) { this._toolTip = value; },
	get_resize: function() { return this._resize; },
	set_resize: function(value) { this._resize = value; },
	get_resizing: function() { return this._resizing; },
	set_resizing: function(value) { this._resizing = value; },
	get_mouseover: function() { return this._mouseover; },
	set_mouseover: function(value) { this._mouseover = value; },
	get_mouseout: function() { return this._mouseout; },
	set_mouseout: function(value) { this._mouseout = value; },
	get_initialize: function() { return this._initialize; },
	set_initialize: function(value) { this._initialize = value; },

	initialize: function()
	{
		Infragistics.UI.WebResizingExtender.callBaseMethod(this, 'initialize');
		var element = this._target = this.get_targetElement();
		var size = this.get_stateValue().split(',');
		if (size[0])
			element.style.width = parseInt(size[0], 10) + 'px';
		if (size.length > 1 && size[1])
			element.style.height = parseInt(size[1], 10) + 'px';
		if (this._resizeBorder)
		{
			// "Npx Style Color", as the server formats it; the color may be missing
			var border = this._resizeBorder.split(' ');
			this._borderWidth = parseInt(border[0], 10);
			element.style.border = border[0] + ' ' + border[1].toLowerCase() + ' ' + (border[2] || '#0000FF');
		}
		this._createHandle();
		this._events = [[document, 'mousedown', this._onMouseDown], [document, 'mousemove', this._onMouseMove], [document, 'mouseup', this._onMouseUp],
			[element, 'mousemove', this._onElementMouseMove], [element, 'mouseout', this._onElementMouseOut], [window, 'resize', this._placeHandle]];
		for (var i = 0; i < this._events.length; i++)
		{
			var handler = this._events[i];
			handler[2] = Function.createDelegate(this, handler[2]);
			$addHandler(handler[0], handler[1], handler[2]);
		}
		this._raiseClientEvent(this._initialize);
	},

	dispose: function()
	{
		if (this._events)
		{
			for (var i = 0; i < this._events.length; i++)
				$removeHandler(this._events[i][0], this._events[i][1], this._events[i][2]);
			this._events = null;
		}
		if (this._handle)
		{
			this._handle.parentNode.removeChild(this._handle);
			this._handle = null;
		}
		Infragistics.UI.WebResizingExtender.callBaseMethod(this, 'dispose');
	},

	// The handle at the bottom-right corner: beside the element when embedded, else in the body at the element's page position.
	_createHandle: function()
	{
		var element = this._target, handle = this._handle = document.createElement('DIV');
		handle.className = this._handleClass || 'ig_handle_DIV';
		if (!this._handleClass)
			handle.style.cssText = 'width:12px;height:12px;overflow:hidden;font-size:0;background-color:#C0C0C0;';
		handle.style.position = 'absolute';
		handle.style.cursor = 'se-resize';
		if (this._toolTip)
			handle.title = this._toolTip;
		if (this._handleImage)
		{
			var image = document.createElement('IMG');
			image.src = this._handleImage;
			image.style.display = 'block';
			handle.appendChild(image);
		}
		var parentType = this._parentType;
		if (parentType == 0)
			parentType = element.parentNode.tagName != 'BODY' ? 1 : 2;
		this._embedded = parentType == 1;
		if (this._embedded)
			element.parentNode.insertBefore(handle, element.nextSibling);
		else
			document.body.appendChild(handle);
		this._placeHandle();
	},

	_placeHandle: function()
	{
		var element = this._target, handle = this._handle, left, top;
		if (this._embedded)
		{
			left = element.offsetLeft + element.offsetWidth;
			top = element.offsetTop + element.offsetHeight;
		}
		else
		{
			var rect = element.getBoundingClientRect();
			left = rect.right + (window.pageXOffset || document.documentElement.scrollLeft);
			top = rect.bottom + (window.pageYOffset || document.documentElement.scrollTop);
		}
		handle.style.left = (left - handle.offsetWidth) + 'px';
		handle.style.top = (top - handle.offsetHeight) + 'px';
	},

	// The CSS width and height of the element, in px.
	_getSize: function()
	{
		var style = window.getComputedStyle(this._target, null);
		return [Math.round(parseFloat(style.width)), Math.round(parseFloat(style.height))];
	},

	// The sides ('n' or 's', then 'w' or 'e') of the resize border under the pointer, each widened by a positive offset and narrowed by a negative one.
	_hitSide: function(e)
	{
		var rect = this._target.getBoundingClientRect(), width = this._borderWidth, x = e.clientX, y = e.clientY, side = '';
		var left = rect.left - this._offsetLeft, top = rect.top - this._offsetTop, right = rect.right + this._offsetRight, bottom = rect.bottom + this._offsetBottom;
		if (x >= left && x <= right)
			side = y >= top && y < rect.top + width ? 'n' : (y > rect.bottom - width && y <= bottom ? 's' : '');
		if (y >= top && y <= bottom)
			side += x >= left && x < rect.left + width ? 'w' : (x > rect.right - width && x <= right ? 'e' : '');
		return side;
	},

	_onMouseDown: function(e)
	{
		if (e.button !== Sys.UI.MouseButton.leftButton)
			return;
		var side = this._handle.contains(e.target) ? 'se' : (this._borderWidth ? this._hitSide(e) : '');
		if (!side)
			return;
		var size = this._getSize();
		this._drag = { side: side, x: e.clientX, y: e.clientY, width: size[0], height: size[1] };
		e.preventDefault();
	},

	_onMouseMove: function(e)
	{
		var drag = this._drag;
		if (!drag)
		{
			if (this._borderWidth)
			{
				var cursor = this._hitSide(e);
				cursor = cursor ? cursor + '-resize' : '';
				if (cursor != this._cursor)
					this._target.style.cursor = document.body.style.cursor = this._cursor = cursor;
			}
			return;
		}
		// right and bottom grow with the pointer, left and top by the mirrored travel
		var dx = e.clientX - drag.x, dy = e.clientY - drag.y, width = drag.width, height = drag.height;
		if (drag.side.indexOf('e') >= 0)
			width += dx;
		else if (drag.side.indexOf('w') >= 0)
			width -= dx;
		if (drag.side.indexOf('s') >= 0)
			height += dy;
		else if (drag.side.indexOf('n') >= 0)
			height -= dy;
		width = Math.min(Math.max(width, this._minimumWidth), this._maximumWidth);
		height = Math.min(Math.max(height, this._minimumHeight), this._maximumHeight);
		this._target.style.width = width + 'px';
		this._target.style.height = height + 'px';
		this._placeHandle();
		e.preventDefault();
		this._raiseClientEvent(this._resizing, new Infragistics.UI.WebResizingExtenderEventArgs(width, height));
	},

	_onMouseUp: function(e)
	{
		if (!this._drag)
			return;
		this._drag = null;
		var size = this._getSize();
		this.saveState(size[0] + ',' + size[1]);
		this._raiseClientEvent(this._resize, new Infragistics.UI.WebResizingExtenderEventArgs(size[0], size[1]));
	},

	_onElementMouseMove: function(e)
	{
		if (!this._drag)
			this._raiseClientEvent(this._mouseover);
	},

	_onElementMouseOut: function(e)
	{
		var to = e.rawEvent.relatedTarget;
		if (!to || !this._target.contains(to))
			this._raiseClientEvent(this._mouseout);
	},

	// Calls the page function that the client event names, if any, with this behavior as sender.
	_raiseClientEvent: function(name, args)
	{
		var handler = name ? eval(name) : null;
		if (typeof(handler) === 'function')
			handler(this, args);
	}
}

Infragistics.UI.WebResizingExtender.registerClass('Infragistics.UI.WebResizingExtender', Infragistics.UI.ExtenderBase);

// The arguments of the resize and resizing client events: the new size of the element.
Infragistics.UI.WebResizingExtenderEventArgs = function(width, height)
{
	Infragistics.UI.WebResizingExtenderEventArgs.initializeBase(this);
	this._width = width;
	this._height = height;
}

Infragistics.UI.WebResizingExtenderEventArgs.prototype =
{
	get_width: function() { return this._width; },
	get_height: function() { return this._height; }
}

Infragistics.UI.WebResizingExtenderEventArgs.registerClass('Infragistics.UI.WebResizingExtenderEventArgs', Sys.EventArgs);

if (typeof(Sys) !== 'undefined') Sys.Application.notifyScriptLoaded();
