// The groupings the user ticks, in the order of choice, for the analytics pages.
var groupingOrder = [];

// Called by the grouping checkboxes (MVCHelpers.DropdownCheckbox): keeps the order of choice.
function AddGrouping(key) {
    var i = groupingOrder.indexOf(key);
    if (i >= 0) groupingOrder.splice(i, 1); else groupingOrder.push(key);
}
