// Client half of CurrencyTextBox: shows its number formatted as currency in the page's culture
// while the box has no focus, the plain number while it has, and posts the plain number back in
// invariant form.
Type.registerNamespace("Localization.Controls");

Localization.Controls.CurrencyTextBox = function (element) {
    Localization.Controls.CurrencyTextBox.initializeBase(this, [element]);
    this._unFormattedValue = "";
};
Localization.Controls.CurrencyTextBox.prototype = {
    initialize: function () {
        Localization.Controls.CurrencyTextBox.callBaseMethod(this, "initialize");
        var element = this.get_element();
        $addHandlers(element, { focus: this._onFocus, blur: this._onBlur }, this);
        // The server holds the number in invariant form; the box shows it in the page's culture.
        var number = Number.parseInvariant(this._unFormattedValue);
        if (this._unFormattedValue !== "" && !isNaN(number)) {
            this._unFormattedValue = String(number).replace(".", Sys.CultureInfo.CurrentCulture.numberFormat.NumberDecimalSeparator);
        }
        // formdata comes with every submission, __doPostBack's included, so each posts the plain
        // number in invariant form: the box's own text while it has the focus, else the number it
        // formats.
        $addHandler(element.form, "formdata", Function.createDelegate(this, function (e) {
            var text = element === document.activeElement ? element.value : this._unFormattedValue;
            var number = Number.parseLocale(text);
            e.rawEvent.formData.set(element.name, text === "" || isNaN(number) ? text : String(number));
        }));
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
