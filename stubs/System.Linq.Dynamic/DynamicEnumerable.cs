// Stand-in for the System.Linq.Dynamic package, which is not served: the two string-based
// extension methods the reader calls on a List<T>, handed on to System.Linq.Dynamic.Core.
using System.Collections.Generic;
using System.Linq.Dynamic.Core;

namespace System.Linq.Dynamic
{
	public static class DynamicEnumerable
	{
		public static IQueryable<T> Where<T>(this IEnumerable<T> source, string predicate)
		{
			return DynamicQueryableExtensions.Where(source.AsQueryable(), predicate);
		}

		public static IOrderedQueryable<T> OrderBy<T>(this IEnumerable<T> source, string ordering)
		{
			return DynamicQueryableExtensions.OrderBy(source.AsQueryable(), ordering);
		}
	}
}
