// Stand-in for the toolkit's modal popup: a click on the target control shows the popup control
// centred over a shaded background that blocks the rest of the page.
Type.registerNamespace("AjaxControlToolkit");

AjaxControlToolkit.ModalPopupBehavior = function (element) {
    AjaxControlToolkit.ModalPopupBehavior.initializeBase(this, [element]);
    this._popupControlID = null;
};
AjaxControlToolkit.ModalPopupBehavior.prototype = {
    initialize: function () {
        AjaxControlToolkit.ModalPopupBehavior.callBaseMethod(this, "initialize");
        $addHandlers(this.get_element(), { click: function (e) { e.preventDefault(); this.show(); } }, this);
    },
    show: function () {
        var popup = $get(this._popupControlID);
        var background = document.createElement("div");
        background.style.cssText = "position: fixed; left: 0; top: 0; width: 100%; height: 100%; background: gray; opacity: 0.7; z-index: 10000";
        document.body.appendChild(background);
        popup.style.cssText += "; position: fixed; left: 50%; top: 50%; transform: translate(-50%, -50%); z-index: 10001";
        popup.style.display = "";
    },
    get_popupControlID: function () { return this._popupControlID; },
    set_popupControlID: function (value) { this._popupControlID = value; }
};
AjaxControlToolkit.ModalPopupBehavior.registerClass("AjaxControlToolkit.ModalPopupBehavior", Sys.UI.Behavior);
