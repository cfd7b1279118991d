using System;
using System.Linq.Expressions;

namespace DORBETRA.Elrerio.Model.LINQExtensions
{
    /// <summary>
    /// Rewrites an expression tree: every node of type T is replaced by what the visitor returns
    /// for it; other nodes are rebuilt around their rewritten children.
    /// </summary>
    public class ExpressionVisitor<T> : System.Linq.Expressions.ExpressionVisitor where T : Expression
    {
        private readonly Func<T, Expression> visitor;

        public ExpressionVisitor(Func<T, Expression> visitor)
        {
            this.visitor = visitor;
        }

        public static Expression Visit(Expression exp, Func<T, Expression> visitor)
        {
            return new ExpressionVisitor<T>(visitor).Visit(exp);
        }

        public static Expression<TDelegate> Visit<TDelegate>(Expression<TDelegate> exp, Func<T, Expression> visitor)
        {
            return (Expression<TDelegate>)new ExpressionVisitor<T>(visitor).Visit(exp);
        }

        public override Expression Visit(Expression node)
        {
            T match = node as T;
            return match != null ? visitor(match) : base.Visit(node);
        }
    }
}
