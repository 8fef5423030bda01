// Stand-in for the toolkit's collapsible panel: a click on the collapse or expand control hides or
// shows the target panel (one control serving both toggles it).
Type.registerNamespace("AjaxControlToolkit");

AjaxControlToolkit.CollapsiblePanelBehavior = function (element) {
    AjaxControlToolkit.CollapsiblePanelBehavior.initializeBase(this, [element]);
    this._collapseControlID = null;
    this._expandControlID = null;
    this._collapsed = false;
};
AjaxControlToolkit.CollapsiblePanelBehavior.prototype = {
    initialize: function () {
        AjaxControlToolkit.CollapsiblePanelBehavior.callBaseMethod(this, "initialize");
        this.set_collapsed(this._collapsed);
        var collapse = $get(this._collapseControlID), expand = $get(this._expandControlID);
        if (collapse === expand) {
            $addHandlers(collapse, { click: function () { this.set_collapsed(!this._collapsed); } }, this);
        } else {
            if (collapse) $addHandlers(collapse, { click: function () { this.set_collapsed(true); } }, this);
            if (expand) $addHandlers(expand, { click: function () { this.set_collapsed(false); } }, this);
        }
    },
    get_collapseControlID: function () { return this._collapseControlID; },
    set_collapseControlID: function (value) { this._collapseControlID = value; },
    get_expandControlID: function () { return this._expandControlID; },
    set_expandControlID: function (value) { this._expandControlID = value; },
    get_collapsed: function () { return this._collapsed; },
    set_collapsed: function (value) {
        this._collapsed = value;
        this.get_element().style.display = value ? "none" : "";
    }
};
AjaxControlToolkit.CollapsiblePanelBehavior.registerClass("AjaxControlToolkit.CollapsiblePanelBehavior", Sys.UI.Behavior);
