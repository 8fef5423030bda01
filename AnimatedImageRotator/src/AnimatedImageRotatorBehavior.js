// Shows, every rotationInterval seconds, the next URL of imageArray in the target image, fading
// the image out and the next one in.
Type.registerNamespace("AnimatedImageRotator");

AnimatedImageRotator.AnimatedImageRotatorBehavior = function (element) {
    AnimatedImageRotator.AnimatedImageRotatorBehavior.initializeBase(this, [element]);
    this._rotationInterval = 3;
    this._imageArray = [];
    this._index = 0;
    this._handle = null;
};
AnimatedImageRotator.AnimatedImageRotatorBehavior.prototype = {
    initialize: function () {
        AnimatedImageRotator.AnimatedImageRotatorBehavior.callBaseMethod(this, "initialize");
        if (this._imageArray.length > 1)
            this._handle = window.setInterval(Function.createDelegate(this, this._onTick), this._rotationInterval * 1000);
    },
    dispose: function () {
        if (this._handle !== null) window.clearInterval(this._handle);
        AnimatedImageRotator.AnimatedImageRotatorBehavior.callBaseMethod(this, "dispose");
    },
    _onTick: function () {
        var element = this.get_element();
        this._index = (this._index + 1) % this._imageArray.length;
        var next = this._imageArray[this._index];
        AjaxControlToolkit.Animation.fade(element, 1, 0, 200, function () {
            element.src = next;
            AjaxControlToolkit.Animation.fade(element, 0, 1, 200);
        });
    },
    get_rotationInterval: function () { return this._rotationInterval; },
    set_rotationInterval: function (value) { this._rotationInterval = value; },
    get_imageArray: function () { return this._imageArray; },
    set_imageArray: function (value) {
        this._imageArray = typeof (value) === "string" ? Sys.Serialization.JavaScriptSerializer.deserialize(value) : value;
    }
};
AnimatedImageRotator.AnimatedImageRotatorBehavior.registerClass("AnimatedImageRotator.AnimatedImageRotatorBehavior", Sys.UI.Behavior);
