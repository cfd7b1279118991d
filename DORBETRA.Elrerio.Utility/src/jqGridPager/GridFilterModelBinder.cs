/*
 * Reads jqGrid paging, sorting and search parameters from an HTTP request into a GridFilterModel
 * once, in the constructor, and then forwards GetResult calls to that model. The reserved jqGrid
 * keys set the paging and sort fields. Every other non-empty posted form field becomes a filter
 * entry keyed by its field name. GridFilterModel later matches those keys against property names
 * to build a query predicate.
 */
using DORBETRA.Elrerio.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace DORBETRA.Elrerio.Utility.jqGridPager
{
    public class GridFilterModelBinder
    {
        private readonly GridFilterModel _gridFilterModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="GridFilterModelBinder" /> class.
        /// </summary>
        /// <param name="request">The request of the HttpContext.</param>
        public GridFilterModelBinder(HttpRequestBase request)
        {
            // Binding happens only here, so GetResult always uses the values read at construction.
            _gridFilterModel = BindModel(request);
        }

        public PagedResultModel<TParameter> GetResult<TParameter>(IQueryable<TParameter> queryable, bool sort = true) where TParameter : class
        {
            return _gridFilterModel.GetResult(queryable, sort: sort);
        }

        public PagedResultModel<TParameter> GetResult<TParameter>(List<TParameter> rows, int totalRows) where TParameter : class
        {
            return _gridFilterModel.GetResult(rows, totalRows: totalRows);
        }

        public GridFilterModel BindModel(HttpRequestBase request)
        {
            // Search is on only when _search is exactly the lowercase "true". page defaults to 1
            // and rows to 10 when absent, and non-numeric text makes int.Parse throw
            // FormatException. Any sord other than "asc", including a missing one, maps to value
            // 1.
            var gridFilterModel = new GridFilterModel
            {
                Search = request["_search"] == "true",
                PageIndex = int.Parse(request["page"] ?? "1"),
                PageSize = int.Parse(request["rows"] ?? "10"),
                SortColumn = request["sidx"] ?? string.Empty,
                SortOrder = (GridSortOrder)(request["sord"] == "asc" ? 0 : 1),
                Filters = GetSearchFilters(request)
            };

            return gridFilterModel;
        }

        /// <summary>
        /// Drops everything up to and including the first underscore; for example, "grid_Name"
        /// becomes "Name". A name whose only underscore is its last character, such as "Name_", is
        /// returned unchanged.
        /// </summary>
        private string FormatSortColumn(string columnName)
        {
            if (string.IsNullOrWhiteSpace(columnName)) return columnName;

            var indexOfUnderScore = columnName.IndexOf('_');

            if (indexOfUnderScore >= 0 && indexOfUnderScore + 1 < columnName.Length)
                return columnName.Substring(indexOfUnderScore + 1);

            return columnName;
        }

        private Dictionary<string, string> GetSearchFilters(HttpRequestBase request)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();
            // Filters come only from posted form fields, not from the query string.
            var form = request.RequestContext.HttpContext.Request.Form;

            foreach (var key in form.AllKeys)
            {
                if (!SearchQueryStringKeys.Contains(key))
                {
                    var value = form[key];

                    // Empty values and the literal text "null" are skipped, so a cleared search
                    // field adds no filter.
                    if (value != null && !string.IsNullOrEmpty(value) && value != "null")
                    {
                        ret.Add(key, value);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Reserved jqGrid request keys that BindModel reads itself; GetSearchFilters skips them so
        /// they never become filters. The match is case-sensitive.
        /// </summary>
        private static readonly string[] SearchQueryStringKeys = new[]
        {
            "_search",
            "page",
            "rows",
            "sidx",
            "sord",
            "nd"
        };
    }
}
