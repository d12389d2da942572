// Infragistics.UI.ExtenderBase: the client behavior that the server's ExtenderBase creates.
Type.registerNamespace('Infragistics.UI');

Infragistics.UI.ExtenderBase = function(element)
{
	Infragistics.UI.ExtenderBase.initializeBase(this, [element]);
	this._targetHtmlElementID = '';
	this._stateID = '';
	this._stateValue = '';
}

Infragistics.UI.ExtenderBase.prototype =
{
	get_targetHtmlElementID: function() { return this._targetHtmlElementID; },
	set_targetHtmlElementID: function(value) { this._targetHtmlElementID = value; },

	get_stateID: function() { return this._stateID; },
	set_stateID: function(value) { this._stateID = value; },

	get_stateValue: function() { return this._stateValue; },
	set_stateValue: function(value) { this._stateValue = value; },

	// The element acted on: the one whose id is targetHtmlElementID when that is set and found, else the behavior's own element.
	get_targetElement: function()
	{
		var element = this._targetHtmlElementID ? $get(this._targetHtmlElementID) : null;
		return element || this.get_element();
	},

	// Keeps the state value and writes it into the hidden state field, so the next postback carries it.
	saveState: function(value)
	{
		this._stateValue = value;
		var field = this._stateID ? $get(this._stateID) : null;
		if (field)
			field.value = value;
	}
}

Infragistics.UI.ExtenderBase.registerClass('Infragistics.UI.ExtenderBase', Sys.UI.Behavior);

if (typeof(Sys) !== 'undefined') Sys.Application.notifyScriptLoaded();
