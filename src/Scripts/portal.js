// What the dashboard and analytics page scripts share.

// The period lists' keys (DateDropdown: Today ... Previous Month) as a start and end date
// (MM/dd/yyyy); an empty key keeps the typed dates.
function periodRange(period, typedStart, typedEnd) {
    function pad(n) { return (n < 10 ? '0' : '') + n; }
    function format(d) { return pad(d.getMonth() + 1) + '/' + pad(d.getDate()) + '/' + d.getFullYear(); }
    var s = new Date(), e = new Date();
    if (period === 'PreviousDay') { s.setDate(s.getDate() - 1); e = new Date(s); }
    if (period === 'CurrentWeek') { s.setDate(s.getDate() - s.getDay()); }
    if (period === 'PreviousWeek') { s.setDate(s.getDate() - s.getDay() - 7); e = new Date(s); e.setDate(e.getDate() + 6); }
    if (period === 'CurrentMonth') { s.setDate(1); }
    if (period === 'PreviousMonth') { s = new Date(s.getFullYear(), s.getMonth() - 1, 1); e = new Date(s.getFullYear(), s.getMonth() + 1, 0); }
    if (period === '') return { s: typedStart, e: typedEnd };
    return { s: format(s), e: format(e) };
}

// Fills every element of a metric's id (prefix + key) in scope: two widgets may show one metric.
function fillMetrics(scope, prefix, data) {
    Object.keys(data).forEach(function (key) {
        Array.prototype.forEach.call(scope.querySelectorAll('[id="' + prefix + key.toLowerCase() + '"]'), function (el) {
            if (data[key] !== null) el.textContent = data[key];
        });
    });
}
