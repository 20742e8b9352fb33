// Stand-in for the game's HTML5 runtime, an engine that is not rebuilt here: it only shows logo.png
// on the canvas that index.html hands it. The game's own layouts and events are not written.
function cr_createRuntime(canvasId) {
    var canvas = document.getElementById(canvasId);
    var logo = new Image();
    logo.onload = function () {
        canvas.getContext("2d").drawImage(logo, (canvas.width - logo.width) / 2, (canvas.height - logo.height) / 2);
    };
    logo.src = "logo.png";
}
