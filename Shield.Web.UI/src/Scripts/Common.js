/*
 * Client side of the chart control. Loads a chart's data through the page's client callback,
 * lets a chart inside an UpdatePanel go when a partial postback begins (the partial render starts
 * it anew), and posts point clicks and selection changes back to the server in the form that
 * ShieldChart.RaisePostBackEvent parses.
 */
var ShieldUIAspNetExtensions = {
    callServer: function (clientId, uniqueId) {
        $(function () {
            WebForm_DoCallback(uniqueId, 'getdata', function (result) {
                var chart = $('#' + clientId).data('shieldChart');
                if (chart) {
                    chart.setSeriesData(new Function('return [{' + result + '}];')());
                }
            }, null, null, true);
        });
    },

    registerBeginRequest: function (clientId) {
        Sys.WebForms.PageRequestManager.getInstance().add_beginRequest(function () {
            var chart = $('#' + clientId).data('shieldChart');
            if (chart) {
                chart.destroy();
            }
        });
    },

    initHandler: function (e) {
        var options = e.chart.options;

        function category(point) {
            var axis = $.isArray(options.axisX) ? options.axisX[0] : options.axisX;
            if (point.x !== undefined && point.x !== null) {
                return point.x;
            }
            return axis && axis.categoricalValues ? axis.categoricalValues[point.index] : point.index;
        }

        function post(kind, e, selected) {
            var parts = [kind, e.series.id, e.point.id];
            if (selected !== undefined) {
                parts.push(selected);
            }
            parts.push(category(e.point));
            __doPostBack(options.uniqueID, parts.join(':'));
        }

        if (options.isSelectedChangeAttached) {
            var kind = options.isClickedAttached ? 'both' : 'selectionChanged';
            e.chart.on('pointSelect', function (e) { post(kind, e, true); });
            e.chart.on('pointDeselect', function (e) { post(kind, e, false); });
        } else if (options.isClickedAttached) {
            e.chart.on('seriesClick', function (e) { post('seriesClick', e); });
        }
    }
};
