using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace DORBETRA.Elrerio.Model.LINQExtensions
{
    /// <summary>
    /// Batch updates and deletes on a table. Each call applies its change to the rows the query
    /// selects and submits it at once (with whatever else the context holds), returning the number
    /// of rows changed.
    /// </summary>
    public static class TableExtensions
    {
        public static int DeleteBatch<TEntity>(this Table<TEntity> table, Expression<Func<TEntity, bool>> filter) where TEntity : class
        {
            return table.DeleteBatch(table.Where(filter));
        }

        public static int DeleteBatch<TEntity>(this Table<TEntity> table, IQueryable<TEntity> entities) where TEntity : class
        {
            var rows = entities.ToList();
            table.DeleteAllOnSubmit(rows);
            table.Context.SubmitChanges();
            return rows.Count;
        }

        /// <summary>
        /// Deletes the row whose (single column) primary key equals the value.
        /// </summary>
        public static int DeleteByPK<TEntity>(this Table<TEntity> table, object primaryKey) where TEntity : class
        {
            MetaDataMember key = table.Context.Mapping.GetMetaType(typeof(TEntity)).IdentityMembers.Single();
            ParameterExpression e = Expression.Parameter(typeof(TEntity), "e");
            Expression member = Expression.MakeMemberAccess(e, key.Member);
            var filter = Expression.Lambda<Func<TEntity, bool>>(Expression.Equal(member, Expression.Constant(primaryKey, member.Type)), e);
            return table.DeleteBatch(filter);
        }

        /// <summary>
        /// Sets, on every row of the query, the members that the evaluator (e => new TEntity { a = ..., b = ... })
        /// assigns; each value may read the row itself.
        /// </summary>
        public static int UpdateBatch<TEntity>(this Table<TEntity> table, IQueryable<TEntity> entities, Expression<Func<TEntity, TEntity>> evaluator) where TEntity : class
        {
            var init = (MemberInitExpression)evaluator.Body;
            var setters = init.Bindings.Cast<MemberAssignment>()
                .Select(b => new
                {
                    Member = b.Member,
                    Value = Expression.Lambda(Expression.Convert(b.Expression, typeof(object)), evaluator.Parameters).Compile()
                }).ToList();

            var rows = entities.ToList();
            foreach (TEntity row in rows)
            {
                foreach (var setter in setters)
                {
                    object value = setter.Value.DynamicInvoke(row);
                    if (setter.Member is PropertyInfo)
                        ((PropertyInfo)setter.Member).SetValue(row, value, null);
                    else
                        ((FieldInfo)setter.Member).SetValue(row, value);
                }
            }
            table.Context.SubmitChanges();
            return rows.Count;
        }
    }
}
