// The analytics page: report kind, filters and groupings, the report table with its drill-down
// rows, the download, and the metric widgets, each from its AnalyticsNew action.

(function () {
    var root = document.getElementById('analytics');
    var form = document.getElementById('report-filter');
    var channel = root.getAttribute('data-channel');
    var report = root.getAttribute('data-report');

    function load(url, done) {
        fetch(url, { credentials: 'same-origin' }).then(function (res) { return res.text(); }).then(done);
    }
    function checked(name) {
        return Array.prototype.filter.call(form.querySelectorAll('[name=' + name + ']'), function (c) { return c.checked; })
            .map(function (c) { return c.value; }).join(',');
    }
    function query() {
        return '?cId=' + channel + '&rId=' + encodeURIComponent(report) + '&Grp=' + groupingOrder.join(',') +
            '&tdate=' + encodeURIComponent(form.tdate.value) + '&camp=' + encodeURIComponent(checked('camp')) +
            '&reg=' + encodeURIComponent(checked('reg')) + '&dom=';
    }
    function overview() {
        load('/AnalyticsNew/LoadOverview?cId=' + channel + '&tDate=' + encodeURIComponent(form.tdate.value) + '&period=', function (text) {
            fillMetrics(root, 'overview_', JSON.parse(text));
        });
    }
    function columns() {
        load('/AnalyticsNew/GetColumns?cId=' + channel + '&reportType=' + report + '&headerName=', function (text) {
            var el = document.querySelector('#controls .columns');
            if (el) el.textContent = 'Columns: ' + JSON.parse(text).map(function (c) { return c.label; }).join(', ');
        });
    }

    function controls() {
        groupingOrder = [];
        load('/AnalyticsNew/RenderControls?cId=' + channel + '&rCd=' + report, function (html) {
            document.getElementById('controls').innerHTML = html;
            columns();
        });
    }

    // The report's key is in its wrapper's id, "<Key>_id" (MVCHelpers.CreateParts).
    document.getElementById('report-list').addEventListener('change', function (e) {
        report = e.target.closest('.report-list').id.replace(/_id$/, '');
        controls();
    });

    form.addEventListener('submit', function (e) {
        e.preventDefault();
        load('/AnalyticsNew/ReloadReport' + query(), function (html) { document.getElementById('report').innerHTML = html; });
        overview();
    });

    document.getElementById('download').addEventListener('click', function () {
        load('/AnalyticsNew/DownloadReport' + query(), function (html) {
            var link = document.createElement('a');
            link.href = URL.createObjectURL(new Blob([html], { type: 'application/vnd.ms-excel' }));
            link.download = report + '-report.xls';
            link.click();
        });
    });

    // Opening a row: its header and child rows go in under it. Row ids are "<level>_<keys>".
    document.getElementById('report').addEventListener('click', function (e) {
        if (!e.target.classList.contains('treegrid-expander')) return;
        var row = e.target.closest('tr');
        if (row.getAttribute('data-open')) return;
        row.setAttribute('data-open', '1');
        var level = parseInt(row.id.split('_')[0], 10);
        var params = query() + '&pId=' + encodeURIComponent(row.id);
        load('/AnalyticsNew/RenderChild' + params + '&sRow=' + level, function (children) {
            load('/AnalyticsNew/RenderHeader' + params + '&sRow=' + (level + 1), function (header) {
                row.insertAdjacentHTML('afterend', header + children);
            });
        });
    });

    controls();
    overview();
})();
