/*
 * Holds one page of rows plus the totals a jqGrid reads from its JSON: total pages, current page
 * and record count, under its default lowercase field names. One constructor runs a
 * GridFilterModel over an IQueryable to filter, sort and page it. Another wraps rows that are
 * already paged, with the total row count given by the caller. A third wraps any sequence as one
 * unpaged page. CreateFromWithNewEntitiesFormat copies the paging totals onto rows of another
 * type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DORBETRA.Elrerio.Utility.jqGridPager
{
    public class PagedResultModel<T> where T : class
    {
        private GridFilterModel _filterModel;

        /// <summary>
        /// Sets only rows and records; total and page stay 0 unless the caller sets them, as
        /// CreateFromWithNewEntitiesFormat does.
        /// </summary>
        public PagedResultModel(IEnumerable<T> rows)
        {
            this.rows = rows.ToList();
            this.records = this.rows.Count;
        }

        public PagedResultModel(GridFilterModel filterModel, IQueryable<T> rows, bool sort = true, bool applyPaging = true)
        {
            this._filterModel = filterModel;
            var rowsPaged = filterModel.Apply(rows, sort: sort);

            this.rows = rowsPaged.ToList();
            // With sorting, records is a separate count of the filtered, unpaged query; for
            // example, 53 matches at PageSize 10 give total 6. Without sorting, records is this
            // page's row count plus one, so 10 rows at PageSize 10 give 11 records and total 2.
            if (sort)
                this.records = filterModel.ApplyFilter(rows).Count();
            else
                this.records = this.rows.Count + 1;

            this.page = filterModel.PageIndex;
            // A PageSize of 0 makes this decimal division throw DivideByZeroException.
            this.total = (int)Math.Ceiling((decimal)records / (decimal)filterModel.PageSize);
        }


        /// <summary>
        /// Se emplea para crear un PagedResultModel de una nueva entidad basado un objeto PagedResultModel de otra entidad.
        /// </summary>
        /// <typeparam name="Q"></typeparam>
        /// <param name="rows">Nuevos datos de la nueva entidad</param>
        public PagedResultModel<Q> CreateFromWithNewEntitiesFormat<Q>(IEnumerable<Q> rows) where Q : class
        {
            var result = new PagedResultModel<Q>(rows)
            {
                total = this.total,
                page = this.page,
                records = this.records
            };

            return result;
        }

        public int total { get; set; }
        public int page { get; set; }
        public int records { get; set; }
        /// <summary>
        /// Only the constructor that takes a list with totalRows sets this value.
        /// </summary>
        public int count { get; set; }
        public List<T> rows { get; set; }

        /// <summary>
        /// Rows are taken as already paged. totalRows sets both records and count, and total is its
        /// ceiling over PageSize; for example, 25 rows at 10 per page give 3.
        /// </summary>
        public PagedResultModel(GridFilterModel filterModel, List<T> rows, int totalRows)
        {
            this._filterModel = filterModel;
            this.rows = rows;
            this.records = totalRows;
            count = totalRows;
            this.page = filterModel.PageIndex;
            this.total = (int)Math.Ceiling((decimal)records / (decimal)filterModel.PageSize);
        }


    }
}
