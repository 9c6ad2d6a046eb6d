// The database analytics page: report kind, period (its dates from portal.js), campaigns (their
// regions from BindDropDownList), groupings, and the report rows from GetData / ReloadData as a table.

(function () {
    var root = document.getElementById('analytics-db');
    var form = document.getElementById('report-filter');
    var channel = root.getAttribute('data-channel');
    var columns = null;

    function get(url, done) {
        fetch(url, { credentials: 'same-origin' }).then(function (res) { return res.text(); }).then(done);
    }
    function checked(name) {
        return Array.prototype.filter.call(form.querySelectorAll('[name=' + name + ']'), function (c) { return c.checked; })
            .map(function (c) { return c.value; }).join(',');
    }
    function query() {
        var r = periodRange(form.period.value, form.fdate.value, form.tdate.value);
        return '?cId=' + channel + '&rId=' + form.report.value + '&Grp=' + groupingOrder.join(',') +
            '&fdate=' + encodeURIComponent(r.s) + '&tdate=' + encodeURIComponent(r.e) +
            '&camp=' + encodeURIComponent(checked('camp')) + '&reg=' + encodeURIComponent(checked('reg')) + '&dom=';
    }
    function show(rows) {
        var visible = columns.filter(function (c) { return !c.hidden; }).sort(function (a, b) { return a.Order - b.Order; });
        var html = '<tr>' + visible.map(function (c) { return '<th>' + c.label + '</th>'; }).join('') + '</tr>';
        (rows || []).forEach(function (row) {
            html += '<tr>' + visible.map(function (c) { return '<td>' + (row[c.index] === null ? '' : row[c.index]) + '</td>'; }).join('') + '</tr>';
        });
        document.getElementById('report-table').innerHTML = html;
    }

    form.report.addEventListener('change', function () {
        groupingOrder = [];
        columns = null;
        get('/Analytics/RenderAnalytics?cId=' + channel + '&rCd=' + form.report.value, function (html) {
            document.getElementById('controls').innerHTML = html;
        });
    });

    form.addEventListener('change', function (e) {
        if (e.target.name !== 'camp') return;
        get('/Analytics/BindDropDownList?grouping=Region&campaignList=' + encodeURIComponent(checked('camp')), function (text) {
            document.getElementById('regions').innerHTML = 'Regions ' + JSON.parse(text).map(function (r) {
                return '<label><input type="checkbox" name="reg" value="' + r.Key + '" /> ' + r.Value + '</label>';
            }).join(' ');
        });
    });

    // The first search of a report kind brings its columns with the rows; later ones only the rows.
    form.addEventListener('submit', function (e) {
        e.preventDefault();
        if (columns && form.report.value !== 'Sales') {
            get('/Analytics/ReloadData' + query(), function (text) { show(JSON.parse(text).rows); });
        } else {
            get('/Analytics/GetData' + query(), function (text) {
                var model = JSON.parse(text);
                columns = model.colModel;
                show(model.Data);
            });
        }
    });
})();
