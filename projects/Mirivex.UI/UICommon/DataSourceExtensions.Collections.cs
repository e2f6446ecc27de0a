using System;
using System.Collections.Generic;

namespace Mirivex.UICommon {
	public static partial class DataSourceExtensions {
		public static IDataSource<ISet<T>> ToSetDataSource<T>(this IDataSource<ICollection<T>> dataSource) {
			// Reading copies into a new set, dropping duplicates; writing passes the set on as the
			// collection itself.
			return new DataSourceAdapter<ICollection<T>, ISet<T>>(dataSource, (x) => new HashSet<T>(x), (x) => x);
		}

		public static IDataSource<IList<T>> ToListDataSource<T>(this IDataSource<ICollection<T>> dataSource) {
			// Reading gives a fresh list copy, so changing it does not touch the source until it
			// is assigned back.
			return new DataSourceAdapter<ICollection<T>, IList<T>>(dataSource, new Func<ICollection<T>, IList<T>>(collection => new List<T>((IEnumerable<T>) collection)), list => (ICollection<T>) list);
		}

		public static IDataSource<ISet<T>> ToSetDataSource<T>(this IDataSource<IList<T>> dataSource) {
			// Writing copies the set back into a new list, so the original order is not kept; a
			// null set (a new object's unset collection) is passed on as null, as the collection
			// overload does, and the list presenter shows it empty.
			return new DataSourceAdapter<IList<T>, ISet<T>>(dataSource, new Func<IList<T>, ISet<T>>(collection => new HashSet<T>((IEnumerable<T>) collection)), @set => @set == null ? null : new List<T>((IEnumerable<T>) @set));
		}
	}
}
