// Loads the dashboard widgets that MVCHelpers.DashboardContent renders, each from its action on
// the page's controller (data-controller), and shows chart series as plain value tables.
(function () {
    var root = document.getElementById('dashboard');
    if (!root) return;
    var controller = root.getAttribute('data-controller');
    var channel = root.getAttribute('data-channel');
    var filter = document.getElementById('filter');

    function get(action, pId, done) {
        var r = periodRange(filter.period.value, filter.sDate.value, filter.eDate.value);
        var campaign = filter.campreg ? filter.campreg.value.split('-') : ['', ''];
        var url = '/' + controller + '/' + action + '?cId=' + channel + '&pId=' + encodeURIComponent(pId) +
            '&sDate=' + encodeURIComponent(r.s) + '&eDate=' + encodeURIComponent(r.e) + '&period=' + filter.period.value +
            '&camp=' + encodeURIComponent(campaign[0]) + '&reg=' + encodeURIComponent(campaign[1] || '');
        fetch(url, { credentials: 'same-origin' }).then(function (res) { return res.json(); }).then(done);
    }

    function table(id, rows) {
        var html = '<table>' + rows.map(function (row) {
            return '<tr>' + row.map(function (cell) { return '<td>' + (cell === undefined || cell === null ? '' : cell) + '</td>'; }).join('') + '</tr>';
        }).join('') + '</table>';
        (document.getElementById(id + '_container') || document.querySelector('#' + id + ' .chart-holder')).innerHTML = html;
    }

    function series(id, d) {
        var rows = [['', d.FYName || '', d.SYName || '']];
        (d.categories || []).forEach(function (c, i) { rows.push([c, (d.FYData || [])[i], (d.SYData || [])[i]]); });
        if (!d.categories) rows.push(['', (d.FYData || []).join(', '), (d.SYData || []).join(', ')]);
        table(id, rows);
    }

    function each(selector, action, done) {
        Array.prototype.forEach.call(root.querySelectorAll(selector), function (el) { get(action, el.id, function (d) { done(el.id, d); }); });
    }

    function load(monthly) {
        each('.overview', 'LoadOverview', function (id, d) { fillMetrics(root, 'overview_', d); });
        if (controller !== 'Dashboard') return;
        each('.metric-type-1, .metric-type-3', 'LoadKeyMetric', function (id, d) { fillMetrics(root, 'metric_', d); });
        each('.reach', 'LoadReach', series);
        each('.pie', 'LoadPie', series);
        each('.curve', 'LoadCurve', function (id, d) {
            table(id, [[d.SYName, d.FYName]].concat((d.categories || []).map(function (c, i) { return [c, d.data[i]]; })));
        });
        each('.regional', 'LoadRegionalBreakdown', function (id, d) {
            document.getElementById(id + '_map').textContent = d.CSVFile;
            table(id, d.CSVFile.trim().split('\n').map(function (line) { return line.split(','); }));
        });
        var trend = root.querySelector('.trend');
        if (monthly && trend) {
            get('LoadMonthlyDashboardData', trend.id, function (d) {
                series(trend.id, d.Trend);
                var dist = root.querySelector('.distribution');
                if (dist) series(dist.id, d.Distribution);
            });
        } else {
            each('.trend', 'LoadTrend', series);
            each('.distribution', 'LoadDistribution', series);
        }
    }

    filter.addEventListener('submit', function (e) { e.preventDefault(); load(true); });
    load(false);

    var close = document.getElementById('close-instructions');
    if (close) close.addEventListener('click', function () {
        fetch('/' + controller + '/UpdatePopup', { credentials: 'same-origin' }).then(function () {
            document.getElementById('partner-instructions').style.display = 'none';
        });
    });

    var request = document.getElementById('campaign-request');
    if (request) request.addEventListener('submit', function (e) {
        e.preventDefault();
        var f = request, regions = Array.prototype.filter.call(f.querySelectorAll('[name=reg]'), function (c) { return c.checked; })
            .map(function (c) { return c.value; }).join(',');
        var fields = { Prosp: f.Prosp.checked, Brand: f.Brand.checked, rtg: f.rtg.checked, cType: f.cType.value, budget: f.budget.value,
            reg: regions, fc: f.fc.value, lp: f.lp.value, ban: f.ban.value, pay: f.pay.value };
        var query = Object.keys(fields).map(function (k) { return k + '=' + encodeURIComponent(fields[k]); }).join('&');
        fetch('/Dashboard/SendApplication?' + query, { credentials: 'same-origin' }).then(function (res) { return res.json(); }).then(function (pay) {
            document.getElementById('campaign-request-result').textContent = 'Request sent (' + pay + ').';
        });
    });
})();
