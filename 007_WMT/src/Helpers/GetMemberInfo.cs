using System;
using System.Linq.Expressions;

namespace WMT.Helpers
{
    public static class GetMemberInfo
    {
        /// <summary>
        /// The name of the property or field the expression reads, e.g. "PA" for () => response.PA.
        /// </summary>
        public static string GetMemberName<T>(Expression<Func<T>> memberExpression)
        {
            return ((MemberExpression)memberExpression.Body).Member.Name;
        }
    }
}
