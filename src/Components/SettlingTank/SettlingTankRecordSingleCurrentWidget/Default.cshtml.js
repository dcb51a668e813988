document.querySelectorAll('.settling-tank-single').forEach(function (box) {
    var select = box.querySelector('select');
    select.addEventListener('change', function () {
        box.querySelectorAll('[data-client]').forEach(function (reading) {
            reading.hidden = reading.dataset.client !== select.value;
        });
    });
});
