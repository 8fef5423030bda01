// Client half of CurrencyTextBox: shows its number formatted as currency in the page's culture
// while the box has no focus, the plain number while it has, and posts the plain number back.
Type.registerNamespace("Localization.Controls");

Localization.Controls.CurrencyTextBox = function (element) {
    Localization.Controls.CurrencyTextBox.initializeBase(this, [element]);
    this._unFormattedValue = "";
};
Localization.Controls.CurrencyTextBox.prototype = {
    initialize: function () {
        Localization.Controls.CurrencyTextBox.callBaseMethod(this, "initialize");
        var element = this.get_element(), self = this, onsubmit = element.form.onsubmit;
        $addHandlers(element, { focus: this._onFocus, blur: this._onBlur }, this);
        // __doPostBack calls onsubmit too, so every postback carries the plain number.
        element.form.onsubmit = function () {
            element.value = self._unFormattedValue;
            return onsubmit ? onsubmit.apply(this, arguments) : true;
        };
        this._format();
    },
    dispose: function () {
        $clearHandlers(this.get_element());
        Localization.Controls.CurrencyTextBox.callBaseMethod(this, "dispose");
    },
    _onFocus: function () {
        this.get_element().value = this._unFormattedValue;
    },
    _onBlur: function () {
        this._unFormattedValue = this.get_element().value;
        this._format();
    },
    _format: function () {
        var number = Number.parseLocale(this._unFormattedValue);
        this.get_element().value = this._unFormattedValue === "" || isNaN(number) ? this._unFormattedValue : number.localeFormat("c");
    },
    get_unFormattedValue: function () { return this._unFormattedValue; },
    set_unFormattedValue: function (value) { this._unFormattedValue = value; }
};
Localization.Controls.CurrencyTextBox.registerClass("Localization.Controls.CurrencyTextBox", Sys.UI.Control);
