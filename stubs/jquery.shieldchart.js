/*
 * Stand-in for the jQuery chart widget `shieldChart`, a renderer from outside this project that no
 * package registry serves. It draws no graphics: it writes the primary header text and, for each
 * data series, one button per point labelled with its category and value (selected points carry the
 * class "selected" and bold text). It raises the option events init, load, seriesClick,
 * pointSelect and pointDeselect, and offers what the control's Common.js calls: on (subscribe to
 * an event), setSeriesData (new data for the series, drawn again) and destroy (let the element go).
 */
(function ($) {
    function Chart(element, options) {
        this.element = $(element);
        this.options = options;
        this.handlers = {};
        this.trigger('init', {});
        this.draw();
    }

    Chart.prototype = {
        on: function (name, handler) {
            (this.handlers[name] = this.handlers[name] || []).push(handler);
        },

        trigger: function (name, e) {
            var chart = this, events = this.options.events || {};
            e.chart = this;
            $.each([events[name]].concat(this.handlers[name] || []), function (i, handler) {
                if (typeof handler === 'function') {
                    handler.call(chart, e);
                }
            });
        },

        category: function (point) {
            var axis = $.isArray(this.options.axisX) ? this.options.axisX[0] : this.options.axisX;
            if (point.x !== undefined && point.x !== null) {
                return point.x;
            }
            if (point.collectionAlias !== undefined) {
                return point.collectionAlias;
            }
            return axis && axis.categoricalValues ? axis.categoricalValues[point.index] : point.index;
        },

        draw: function () {
            var chart = this, header = this.options.primaryHeader;
            this.element.empty();
            if (header && header.text) {
                $('<div class="chart-header"></div>').text(header.text).appendTo(this.element);
            }
            $.each(this.options.dataSeries || [], function (s, series) {
                var list = $('<div class="chart-series"></div>').appendTo(chart.element);
                $.each(series.data || [], function (i, value) {
                    var point = $.isPlainObject(value) ? value : { y: value };
                    point.index = i;
                    series.data[i] = point;
                    var shown = point.y !== undefined ? point.y : point.low + ' - ' + point.high;
                    $('<button type="button" class="chart-point"></button>')
                        .text(chart.category(point) + ': ' + shown)
                        .toggleClass('selected', !!point.selected)
                        .css('font-weight', point.selected ? 'bold' : 'normal')
                        .on('click', function () { chart.click(series, point); })
                        .appendTo(list);
                });
            });
            this.trigger('load', {});
        },

        click: function (series, point) {
            this.trigger('seriesClick', { series: series, point: point });
            point.selected = !point.selected;
            this.trigger(point.selected ? 'pointSelect' : 'pointDeselect', { series: series, point: point });
            this.draw();
        },

        setSeriesData: function (seriesData) {
            var dataSeries = this.options.dataSeries || [];
            $.each(seriesData, function (i, series) {
                if (dataSeries[i]) {
                    dataSeries[i].data = series.data;
                }
            });
            this.draw();
        },

        destroy: function () {
            this.element.removeData('shieldChart').empty();
        }
    };

    $.fn.shieldChart = function (options) {
        return this.each(function () {
            var previous = $(this).data('shieldChart');
            if (previous) {
                previous.destroy();
            }
            $(this).data('shieldChart', new Chart(this, options));
        });
    };
})(jQuery);
