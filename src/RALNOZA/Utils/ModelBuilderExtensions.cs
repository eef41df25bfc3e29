using System;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Query;

namespace RALNOZA.Utils
{
    public static class ModelBuilderExtensions
    {
        /// <summary>
        /// Puts a filter written against the base type or interface T on the entity's own type.
        /// Each T gets a filter of its own, so the filters already set stay and all apply.
        /// </summary>
        public static EntityTypeBuilder AddQueryFilter<T>(this EntityTypeBuilder builder, Expression<Func<T, bool>> filter)
        {
            var parameter = Expression.Parameter(builder.Metadata.ClrType, filter.Parameters[0].Name);
            var body = ReplacingExpressionVisitor.Replace(filter.Parameters[0], parameter, filter.Body);
            return builder.HasQueryFilter(typeof(T).Name, Expression.Lambda(body, parameter));
        }
    }
}
