/*
 * Exposes four Visit extension overloads, each forwarding a tree and a visitor function for nodes
 * of type T to ExpressionVisitor<T>.Visit. They differ only in the type handed back: a plain
 * Expression, the caller's own type, a typed Expression<TDelegate> or a rebuilt query.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace DORBETRA.Elrerio.Model.LINQExtensions
{
    // Invocar extensiones de metodo en IQueryable
    public static class LINQExpressions
    {
        public static Expression Visit<T>(this Expression exp, Func<T, Expression> visitor) where T : Expression
        {
            return ExpressionVisitor<T>.Visit(exp, visitor);
        }


        public static TExp Visit<T, TExp>(this TExp exp, Func<T, Expression> visitor) where T : Expression where TExp : Expression
        {
            return (TExp)ExpressionVisitor<T>.Visit(exp, visitor);
        }


        public static Expression<TDelegate> Visit<T, TDelegate>(this Expression<TDelegate> exp, Func<T, Expression> visitor) where T : Expression
        {
            return ExpressionVisitor<T>.Visit<TDelegate>(exp, visitor);
        }


        public static IQueryable<TSource> Visit<T, TSource>(this IQueryable<TSource> source, Func<T, Expression> visitor) where T : Expression
        {
            // Builds a new query on the same provider from the rewritten tree and leaves source as
            // it is.
            return source.Provider.CreateQuery<TSource>(ExpressionVisitor<T>.Visit(source.Expression, visitor));
        }
    }
}
