/*
 * Synchronises a destination collection with a source collection using caller-supplied delegates
 * for matching, sid copying, property update and recursion into child collections. Each source
 * item is looked up in the destination. A single match gets its sid or properties updated and is
 * recursed into, while no match or several matches lead to the source item itself being added. In
 * sid-only mode only missing sids are copied and this collection's membership never changes. In
 * full mode, destination items that found no single match are removed at the end.
 */
using System.Collections.Generic;
using System.Linq;

namespace Costs.Eis.ContractsAndNotifications.СлияниеСЗакупкамиВБазе
{
    class SidMerger<T>
    {
        public SidMerger(
            //Проверяет элементы на равенство по полям без sid-а. Напр.:
            //    (x, y) => Equals(x.Code, y.Code) && Equals(x.Normalizer, y.Normalizer)
            System.Func<T, T, bool> equalsByNonSid,
            //Используется только, если обе части имеют SId. Напр.:
            //    (x, y) => Equals(x.SId, y.SId)
            System.Func<T, T, bool> equalsBySid,
            System.Func<T, bool> hasSid,
            //Просто копирует sid-ы. Напр.:
            //    (x, y) => { x.SId = y.SId; }
            System.Action<T, T> copySid,
            //Обновляет поля без sid-ов. Напр.:
            //    (x, y) => x.UpdateFrom(y),
            System.Action<T, T> updateProps,
            //Рекурсия.
            System.Action<T, T, bool> syncCollections
        )
        {
            _equalsByNonSid = equalsByNonSid;
            _equalsBySid    = equalsBySid;

            _hasSid      = hasSid;
            _copySid     = copySid;
            _updateProps = updateProps;

            _syncCollections = syncCollections;
        }

        public void SyncCollections(ICollection<T> dstCollection, ICollection<T> srcCollection, bool толькоSidы)
        {
            if (srcCollection == null)
            {
                return;
            }

            // Snapshot of dst. Each singly matched item is struck off, and whatever remains is
            // removed in full mode, including items caught in an ambiguous match that no other
            // source item matched alone. Source items added during the loop are not in the
            // snapshot, so they survive.
            var removingItems = dstCollection.ToList();

            foreach (var srcItem in srcCollection)
            {
                // The comparer depends on the destination item: one without a sid is compared by
                // non-sid fields, one with a sid by equalsBySid. The query runs on the live
                // collection, so source items added earlier in the loop can be matched too.
                var dstItems = dstCollection.Where(x =>
 !_hasSid(x) && _equalsByNonSid (x, srcItem) ||
            _hasSid(x) && _equalsBySid(x, srcItem)).ToList();

                if (dstItems.Count == 1)
                {
                    T dstItem = dstItems.Single();

                    removingItems.Remove(dstItem);

                    if (толькоSidы)
                    {
                        if (!_hasSid(dstItem))
                        {
                            _copySid(dstItem, srcItem);
                        }
                    }
                    else
                    {
                        _updateProps(dstItem, srcItem);
                    }

                    _syncCollections(dstItem, srcItem, толькоSidы);
                }
                else if (dstItems.Count > 1)
                {
                    if (!толькоSidы)
                    {
                        dstCollection.Add(srcItem);
                    }
                }
                //0 == dstItems.Count
                else 
                {
                    if (!толькоSidы)
                    {
                        dstCollection.Add(srcItem);
                    }
                }
            }

            if (!толькоSidы)
            {
                removingItems.ForEach(dst => { dstCollection.Remove(dst); });
            }
        }

        private readonly System.Func<T, T, bool> _equalsByNonSid;
        private readonly System.Func<T, T, bool> _equalsBySid;


        private readonly System.Func<T, bool> _hasSid;
        private readonly System.Action<T, T> _copySid;
        private readonly System.Action<T, T> _updateProps;
        private readonly System.Action<T, T, bool> _syncCollections;
    }
}
