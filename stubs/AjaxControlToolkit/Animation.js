// Stand-in for the toolkit's animations: a fade of an element's opacity from one value to another.
Type.registerNamespace("AjaxControlToolkit");

AjaxControlToolkit.Animation = {
    fade: function (element, from, to, duration, done) {
        var start = new Date().getTime();
        var handle = window.setInterval(function () {
            var progress = Math.min((new Date().getTime() - start) / duration, 1);
            element.style.opacity = from + (to - from) * progress;
            if (progress === 1) {
                window.clearInterval(handle);
                if (done) done();
            }
        }, 20);
    }
};
