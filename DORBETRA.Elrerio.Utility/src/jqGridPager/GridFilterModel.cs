using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace DORBETRA.Elrerio.Utility.jqGridPager
{
    public class GridFilterModel
    {
        public GridFilterModel() { Filters = new Dictionary<string, string>(); }

        /// <summary>
        /// Gets or sets the name of the sort column.
        /// </summary>
        /// <value>
        /// The name of the sort column.
        /// </value>
        public string SortColumn { get; set; }

        /// <summary>
        /// Gets or sets the sort order.
        /// </summary>
        /// <value>
        /// The sort order.
        /// </value>
        public GridSortOrder SortOrder { get; set; }

        /// <summary>
        /// Gets or sets the index of the page.
        /// </summary>
        /// <value>
        /// The index of the page.
        /// </value>
        public int PageIndex { get; set; }

        /// <summary>
        /// Gets or sets the size of the page.
        /// </summary>
        /// <value>
        /// The size of the page.
        /// </value>
        public int PageSize { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="GridFilterModel" /> is search.
        /// </summary>
        /// <value>
        /// <c>true</c> if search; otherwise, <c>false</c>.
        /// </value>
        public bool Search { get; set; }

        public bool Sort { get { return !string.IsNullOrWhiteSpace(SortColumn); } }

        /// <summary>
        /// Gets or sets the filters.
        /// </summary>
        /// <value>
        /// The filters.
        /// </value>
        public Dictionary<string, string> Filters { get; set; }

        /// <summary>
        /// Gets the <see cref="PagedResultModel{T}" /> with the result for the grid.
        /// </summary>
        /// <typeparam name="TParameter"></typeparam>
        /// <param name="queryable">The queryable.</param>
        /// <param name="sort">if set to <c>true</c> applies sorting.</param>
        /// <returns></returns>
        public PagedResultModel<TParameter> GetResult<TParameter>(IQueryable<TParameter> queryable, bool sort = true) where TParameter : class
        {
            return new PagedResultModel<TParameter>(this, queryable, sort: sort);
        }


        public PagedResultModel<TParameter> GetResult<TParameter>(List<TParameter> rows, int totalRows) where TParameter : class
        {
            return new PagedResultModel<TParameter>(this, rows, totalRows: totalRows);
        }

        /// <summary>
        /// Applies search filters and paging over a given <see cref="IQueryable{T}"/>.
        /// </summary>
        /// <typeparam name="TParameter">Parameter on the IQueryable.</typeparam>
        /// <param name="queryable">The IQueryable to apply the filters on.</param>
        /// <param name="sort">if set to <c>true</c> applies sorting.</param>
        /// <returns>
        /// Filtered IQueryable.
        /// </returns>
        public IQueryable<TParameter> Apply<TParameter>(IQueryable<TParameter> queryable, bool sort = true) where TParameter : class
        {
            var result = this.ApplyFilter(queryable);

            if (sort)
                result = this.ApplySort(result);

            result = this.ApplyPaging(result, sort);

            return result;
        }

        public void RemoveFilter(string filterName)
        {
            if (Filters.ContainsKey(filterName))
                Filters.Remove(filterName);
        }

        public string GetFilter(string filterName, string defaultValue = null, bool deleteFilter = true)
        {
            var filterValue = defaultValue;

            if (Filters.ContainsKey(filterName))
                filterValue = Filters[filterName];

            if (deleteFilter)
                RemoveFilter(filterName);

            return filterValue;
        }

        /// <summary>
        /// Applies the search filters over an IQueryable.
        /// </summary>
        /// <typeparam name="TParameter">Parameter on the IQueryable.</typeparam>
        /// <param name="queryable">The IQueryable to apply the filters on.</param>
        /// <returns>
        /// Filtered IQueryable.
        /// </returns>
        public IQueryable<TParameter> ApplyFilter<TParameter>(IQueryable<TParameter> queryable) where TParameter : class
        {
            if (!Search)
                return queryable;

            var expression = (Expression<Func<TParameter, bool>>)this.GetFilterExpression(queryable);

            return queryable.Where(expression);
        }

        /// <summary>
        /// Applies the sorting parameters over an IQueryable.
        /// </summary>
        /// <typeparam name="TParameter">Parameter on the IQueryable.</typeparam>
        /// <param name="queryable">The IQueryable to apply the sorting on.</param>
        /// <returns>
        /// Sorted IQueryable.
        /// </returns>
        public IQueryable<TParameter> ApplySort<TParameter>(IQueryable<TParameter> queryable) where TParameter : class
        {
            if (!Sort)
                return queryable;

            var orderExpression = this.GetSortExpression<TParameter>();

            return this.ApplyOrderBy(queryable, orderExpression);
        }

        /// <summary>
        /// Applies the paging parameters over an IQueryable.
        /// </summary>
        /// <typeparam name="TParameter">Parameter on the IQueryable.</typeparam>
        /// <param name="queryable">The IQueryable to apply the paging on.</param>
        /// <param name="useSkip">The flag to indicate if there is to use Skip and Take or only Take.</param>
        /// <returns>
        /// Paged IQueryable.
        /// </returns>
        public IQueryable<TParameter> ApplyPaging<TParameter>(IQueryable<TParameter> queryable, bool useSkip = true) where TParameter : class
        {
            if (PageSize <= 0)
                return queryable;

            var skip = PageIndex - 1;

            var result = queryable;
            if (useSkip)
                result = result.Skip(PageSize * skip);

            result = result.Take(PageSize);

            return result;
        }

        /// <summary>
        /// Orders the by.
        /// </summary>
        /// <typeparam name="TParameter">The type of the t parameter.</typeparam>
        /// <param name="queryable">The queryable.</param>
        /// <param name="orderExpression">The order expression.</param>
        /// <returns></returns>
        private IOrderedQueryable<TParameter> ApplyOrderBy<TParameter>(IQueryable<TParameter> queryable, LambdaExpression orderExpression) where TParameter : class
        {
            var methodInfo = typeof(GridFilterModel).GetMethod("OrderBy", BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(typeof(TParameter), orderExpression.ReturnType);

            return (IOrderedQueryable<TParameter>)methodInfo.Invoke(this, new object[] { queryable, orderExpression });
        }

        /// <summary>
        /// Orders the by.
        /// </summary>
        /// <typeparam name="TParameter">The type of the t parameter.</typeparam>
        /// <typeparam name="TKey">The type of the t key.</typeparam>
        /// <param name="queryable">The queryable.</param>
        /// <param name="keySelector">The key selector.</param>
        /// <returns></returns>
        private IOrderedQueryable<TParameter> OrderBy<TParameter, TKey>(IQueryable<TParameter> queryable, Expression<Func<TParameter, TKey>> keySelector) where TParameter : class
        {
            if (SortOrder != GridSortOrder.Desc)
                return queryable.OrderBy(keySelector);

            return queryable.OrderByDescending(keySelector);
        }

        private LambdaExpression GetFilterExpression<TParameter>(IQueryable<TParameter> queryable) where TParameter : class
        {
            if (!Search)
                throw new InvalidOperationException("No hay parámetros de filtro para crear una expresión.");

            return this.CreateFilterExpression<TParameter>();
        }

        private LambdaExpression GetSortExpression<TParameter>()
        {
            var parameter = Expression.Parameter(typeof(TParameter), "p");

            var propertyAccess = Expression.Property(parameter, SortColumn);
            return Expression.Lambda(propertyAccess, parameter);
        }

        private LambdaExpression CreateFilterExpression<TParameter>() where TParameter : class
        {
            var parameter = Expression.Parameter(typeof(TParameter), "p");
            Expression body = Expression.Constant(true);

            // Posted keys that name no property of the row (a token, other post data) filter nothing.
            foreach (var filter in Filters.Where(f => typeof(TParameter).GetProperty(f.Key) != null))
            {
                var filterName = filter.Key;
                var filterValue = filter.Value;

                var propertyType = GetPropertyType<TParameter>(filterName);
                var left = Expression.Property(parameter, filterName);
                var right = Expression.Constant(filterValue.Convert(Nullable.GetUnderlyingType(propertyType) ?? propertyType));
                var comparisonExpression = GetComparisonExpression(propertyType: propertyType, left: left, right: right);

                body = Expression.And(body, comparisonExpression);
            }

            return Expression.Lambda(body, parameter);
        }

        private static Expression GetComparisonExpression(Type propertyType, Expression left, Expression right)
        {
            var propertyTypeCode = Type.GetTypeCode(propertyType);

            if (propertyTypeCode == TypeCode.String)
                return Expression.Call(left, typeof(string).GetMethod("Contains"), right);

            return Expression.Equal(left, Expression.Convert(right, left.Type));
        }

        private static Type GetPropertyType<TParameter>(string propertyName) where TParameter : class
        {
            return typeof(TParameter).GetProperty(propertyName).PropertyType;
        }
    }
}
