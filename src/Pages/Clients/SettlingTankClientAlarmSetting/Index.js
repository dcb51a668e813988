(function () {
    var columns = ['name', 'maxValueDO', 'minValuePH', 'maxValuePH', 'maxValueWQ', 'alarmIntervalTime', 'remark'];
    var table = document.getElementById('AlarmSettingTable');
    var dialog = document.getElementById('AlarmSettingModal');

    function load() {
        fetch('/api/settling-tank/client-alarm-setting').then(r => r.json()).then(result => {
            table.tBodies[0].replaceChildren();
            result.items.forEach(item => {
                var row = table.tBodies[0].insertRow();
                columns.forEach(column => row.insertCell().textContent = item[column] ?? '');
                var edit = row.insertCell().appendChild(document.createElement('button'));
                edit.textContent = table.dataset.edit;
                edit.onclick = () => open('EditModal?id=' + item.id);
            });
        });
    }

    function open(page) {
        var url = '/Clients/SettlingTankClientAlarmSetting/' + page;
        fetch(url).then(r => r.text()).then(html => {
            dialog.innerHTML = html + '<p></p>';
            var form = dialog.querySelector('form');
            form.onsubmit = event => {
                event.preventDefault();
                fetch(url, { method: 'POST', body: new FormData(form) }).then(async response => {
                    if (response.status === 204) {
                        dialog.close();
                        load();
                    } else {
                        dialog.lastChild.textContent = response.status + ' ' + await response.text();
                    }
                });
            };
            dialog.showModal();
        });
    }

    document.getElementById('NewAlarmSettingButton').onclick = () => open('CreateModal');
    load();
})();
