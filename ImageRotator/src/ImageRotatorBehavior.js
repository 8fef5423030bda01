// Shows, every rotationInterval seconds, the next URL of imageList in the target image.
Type.registerNamespace("ImageRotator");

ImageRotator.ImageRotatorBehavior = function (element) {
    ImageRotator.ImageRotatorBehavior.initializeBase(this, [element]);
    this._rotationInterval = 3;
    this._imageList = [];
    this._index = 0;
    this._timer = null;
};
ImageRotator.ImageRotatorBehavior.prototype = {
    initialize: function () {
        ImageRotator.ImageRotatorBehavior.callBaseMethod(this, "initialize");
        this._timer = new AjaxControlToolkit.Timer(this._rotationInterval * 1000, Function.createDelegate(this, this._onTick));
        this._timer.set_enabled(this._imageList.length > 1);
    },
    dispose: function () {
        if (this._timer) this._timer.dispose();
        ImageRotator.ImageRotatorBehavior.callBaseMethod(this, "dispose");
    },
    _onTick: function () {
        this._index = (this._index + 1) % this._imageList.length;
        this.get_element().src = this._imageList[this._index];
    },
    get_rotationInterval: function () { return this._rotationInterval; },
    set_rotationInterval: function (value) { this._rotationInterval = value; },
    get_imageList: function () { return this._imageList; },
    set_imageList: function (value) {
        this._imageList = typeof (value) === "string" ? Sys.Serialization.JavaScriptSerializer.deserialize(value) : value;
    }
};
ImageRotator.ImageRotatorBehavior.registerClass("ImageRotator.ImageRotatorBehavior", Sys.UI.Behavior);
