document.querySelectorAll('.settling-tank-carousel').forEach(function (box) {
    var slides = box.children;
    var current = 0;
    setInterval(function () {
        if (slides.length > 1) {
            slides[current].hidden = true;
            current = (current + 1) % slides.length;
            slides[current].hidden = false;
        }
    }, Number(box.dataset.interval));
});
