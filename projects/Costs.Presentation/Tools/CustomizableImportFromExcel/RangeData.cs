/*
 * Holds rows read from a range as records of a shared width, each backed by a fixed-size object
 * array. RangeData creates records itself through AddRecord and numbers them by insertion
 * position, so a record's RecordIndex equals its position in the list.
 */
using System.Collections;
using System.Collections.Generic;
using Mirivex.Domain;

namespace Costs.Tools.CustomizableImportFromExcel
{
    public class Record : IEnumerable, IEntity
    {
        private readonly object[] items;
        public int RecordIndex { get; private set; }

        public Record(int recordCapacity, int recordIndex)
        {
            RecordIndex = recordIndex;
            // Width is set at creation, and indexing past it throws.
            items = new object[recordCapacity];
        }

        public object this[int index]
        {
            get => items[index];
            set => items[index] = value;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        /// <summary>
        /// Id mirrors RecordIndex, and the setter discards any assigned value.
        /// </summary>
        public int Id { get => RecordIndex; set {} }
    }

    public class RangeData : IEnumerable<Record>
    {
        private readonly List<Record> records;

        public int RecordCapacity { get; private set; }

        public int RecordsCount => records.Count;

        public RangeData(int recordCapacity, int? rangeCapacity = null)
        {
            RecordCapacity = recordCapacity;
            // Without a range capacity the list starts with room for 10 records; this is only an
            // initial size, not a limit.
            records = new List<Record>(rangeCapacity ?? 10);
        }

        /// <summary>
        /// Добавить запись (экземпляр типа Record). Возвращает более конкретный тип
        /// </summary>
        public Record AddRecord()
        {
            // The index is read before Add, so the first record gets 0 and the second gets 1.
            var record = new Record(RecordCapacity, RecordsCount);
            records.Add(record);
            return record;
        }
        
        public Record this[int index] => records[index];

        /// <summary>
        /// Returns the live list rather than a copy, so records added through it skip AddRecord's
        /// numbering.
        /// </summary>
        public IList<Record> GetList() => records;

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<Record> GetEnumerator() => records.GetEnumerator();
    }

}
