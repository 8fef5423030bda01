// Stand-in for the toolkit's client timer: raises tick every interval milliseconds while enabled.
Type.registerNamespace("AjaxControlToolkit");

AjaxControlToolkit.Timer = function (interval, tickHandler) {
    AjaxControlToolkit.Timer.initializeBase(this);
    this._interval = interval;
    this._handle = null;
    if (tickHandler) this.add_tick(tickHandler);
};
AjaxControlToolkit.Timer.prototype = {
    set_enabled: function (value) {
        if (value && this._handle === null) {
            this._handle = window.setInterval(Function.createDelegate(this, this._onTick), this._interval);
        } else if (!value && this._handle !== null) {
            window.clearInterval(this._handle);
            this._handle = null;
        }
    },
    add_tick: function (handler) { this.get_events().addHandler("tick", handler); },
    _onTick: function () {
        var handler = this.get_events().getHandler("tick");
        if (handler) handler(this, Sys.EventArgs.Empty);
    },
    dispose: function () {
        this.set_enabled(false);
        AjaxControlToolkit.Timer.callBaseMethod(this, "dispose");
    }
};
AjaxControlToolkit.Timer.registerClass("AjaxControlToolkit.Timer", Sys.Component);
