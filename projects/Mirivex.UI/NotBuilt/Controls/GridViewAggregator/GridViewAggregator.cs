/*
 * Groups the grid's current rows by the values of its grouped columns and folds each group through
 * the aggregators of the columns that have one. All the work happens once in the constructor. For
 * each item it builds a Key from the grouped values, then finds or creates the Record for that
 * key, and finally adds the item to that Record, which updates one accumulator per fact. Key
 * equality and hashing make items with equal grouped values share one Record. Later changes in the
 * grid do not reach an existing instance.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.GroupList.Column;

#endregion

namespace Mirivex.Controls.GridViewAggregator {
    public class GridViewAggregator {
        /// <summary>
        /// Grouped columns in grid column order. This same list instance is given to every Key, and
        /// Key equality and comparison require that reference.
        /// </summary>
        private readonly List<Column> _aggregats;
        /// <summary>
        /// Any column with an Aggregator is a fact, including one that is also grouped.
        /// </summary>
        private readonly List<Column> _facts;
        private readonly Dictionary<Key, Record> _dictionary;

        public GridViewAggregator(GridViewControl gridViewControl) {
            _aggregats = gridViewControl.Columns.Where(x => x.IsGrouped).ToList();
            _facts = gridViewControl.Columns.Where(x => x.Aggregator != null).ToList();
            _dictionary = new Dictionary<Key, Record>();
            foreach (var item in gridViewControl.ListSection.CurrentItemList) {
                var key = new Key(_aggregats, item);
                Record record;
                if (!_dictionary.TryGetValue(key, out record)) {
                    record = new Record(key, _facts);
                    _dictionary.Add(key, record);
                }

                record.Add(item);
            }
        }

        public IEnumerable<Column> Aggregats => _aggregats;

        public IEnumerable<Column> Facts => _facts;

        public IEnumerable<Record> Items => _dictionary.Values;

        /// <summary>
        /// Uses the dictionary indexer, so a key that no item produced throws KeyNotFoundException.
        /// </summary>
        public Record GetItem(Key key) {
            return _dictionary[key];
        }

        public class Key: IEquatable<Key>, IComparable<Key> {
            private readonly List<Column> _aggregats;
            private readonly List<IComparable> _values;

            /// <summary>
            /// Reads one value per grouped column through that column's accessor, in column order.
            /// </summary>
            public Key(List<Column> aggregats, object value) {
                _aggregats = aggregats;
                _values = _aggregats.Select(x => x.ColumnItemAccessor(value)).ToList();
            }

            public int Capacity => _aggregats.Count;

            public IComparable this[int i] => _values[i];

            /// <summary>
            /// Keys built from different column lists never match, even when their values do.
            /// Otherwise every value must match by object.Equals at the same index, so two nulls
            /// count as equal.
            /// </summary>
            public bool Equals(Key other) {
                if (!ReferenceEquals(other._aggregats, _aggregats)) return false;
                return !_values
                            .Where((t, i) => !Equals(t, other._values[i]))
                            .Any()
                    ;
            }

            /// <summary>
            /// Returns the first non-zero comparison of values in order, or 0 when all are equal,
            /// because FirstOrDefault yields 0. For example, (A, 2) against (A, 5) is decided by 2
            /// against 5. Null values sort after non-null ones.
            /// </summary>
            public int CompareTo(Key other) {
                if (!ReferenceEquals(other._aggregats, _aggregats)) {
                    throw new ArgumentException("Ключ имеет другой набор агрегатов");
                }

                return 
                    _values
                            .Select((t, i) => NullableComparer<IComparable>.Instance.Compare(t, other._values[i]))
                            .FirstOrDefault(result => result != 0)
                    ;
            }

            public override bool Equals(object obj) {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                if (obj.GetType() != GetType()) return false;
                return Equals((Key) obj);
            }

            /// <summary>
            /// XOR of the value hashes, with null counting as 0. Equal keys therefore hash alike,
            /// and the order of values does not change the hash.
            /// </summary>
            public override int GetHashCode() {
                var hashCode = 0;
                if (_values != null) {
                    hashCode = _values
                            .Aggregate(
                                hashCode, (current, item) => current ^ (item?.GetHashCode() ?? 0)
                            );
                }

                return hashCode;
            }

            public override string ToString() {
                return ToString(" - ", "(пусто)");
            }

            /// <summary>
            /// Each value is rendered by its column's converter and joined with separator. A blank
            /// or whitespace result becomes emptyString. The capacity argument is only an initial
            /// buffer size.
            /// </summary>
            public string ToString(string separator, string emptyString) {
                var sb = new StringBuilder(Math.Max(2 * Capacity - 1, 1));
                for (var i = 0; i < _values.Count; i++) {
                    if (i != 0) sb.Append(separator);

                    var value = _values[i];
                    var column = _aggregats[i];

                    sb.Append(column.ValueToStringConverter(value));
                }

                var result = sb.ToString();
                return !string.IsNullOrWhiteSpace(result) ? result : emptyString;
            }
        }

        public class Record {
            public Key Key { get; private set; }

            private readonly List<Column> _facts;
            private readonly List<IComparable> _values;

            /// <summary>
            /// Starts one accumulator per fact, in fact order, from that fact's aggregator's empty
            /// accumulator.
            /// </summary>
            public Record(Key key, List<Column> facts) {
                Key = key;
                _facts = facts;
                _values = new List<IComparable>(_facts.Count);
                for (var i = 0; i < _facts.Count; i++) {
                    _values.Add((IComparable) facts[i].Aggregator.GetEmptyAccumulator());
                }
            }

            /// <summary>
            /// Replaces each accumulator with the result of folding the raw item into it. Each
            /// result must implement IComparable or the cast throws.
            /// </summary>
            public void Add(object value) {
                for (var i = 0; i < _facts.Count; i++) {
                    var fact = _facts[i];
                    var accumulator = _values[i];
                    _values[i] = (IComparable) fact.Aggregator.AggregateItem(accumulator, value, fact);
                }
            }

            public IComparable this[int i] => _values[i];
        }
    }
}
