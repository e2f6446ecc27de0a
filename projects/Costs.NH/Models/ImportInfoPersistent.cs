/*
 * Storable form of ImportFromEisInfo. The constructor flattens the domain object into a settings
 * record, a sorted hash list and the app version. FromPersistent rebuilds the domain object. The
 * two private FromParts overloads translate between the domain PurchasePart flags and the local
 * PurchasePartPersistent flags bit by bit. The stored number therefore depends only on the bit
 * values fixed in this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Mirivex.Domain;

namespace Costs.NH.Models
{
    public class ImportInfoPersistent
    {
        [Flags]
        public enum PurchasePartPersistent
        {
            /// <summary>
            /// Each part owns one bit, so any mix fits in four bits. Все is 0b1111 = 15.
            /// </summary>
            Ничего = 0b0000,
            Извещение =0b0001,
            Проведение = 0b0010,
            Контракт = 0b0100,
            Исполнение = 0b1000,
            Все = Извещение | Проведение | Контракт | Исполнение,
        }

        public ImportSettingsPersistent Settings { get; set; }

        public List<string> SourceHashes { get; set; }

        public string AppVersion { get; set; }
        /// <summary>
        /// Leaves every property null. FromPersistent copes with a null Settings by falling back to
        /// false and Ничего.
        /// </summary>
        public ImportInfoPersistent()
        {
        }

        public ImportInfoPersistent(ImportFromEisInfo info)
        {
            Settings = new ImportSettingsPersistent()
            {
                create = info.ЗагрузкаSettings.Create,
                sids = info.ЗагрузкаSettings.Sids,
                parts = FromParts(info.ЗагрузкаSettings.PartsToOverwrite)
            };

            // A sorted copy gives the same hash list the same stored order whatever order the
            // source set enumerated in. A null source stays null.
            SourceHashes = info.SourceHashes?.ToList();
            SourceHashes?.Sort();

            AppVersion = info.AppVersion;

        }

        public class ImportSettingsPersistent
        {
            public PurchasePartPersistent parts { get; set; }
            public bool sids { get; set; }
            public bool create { get; set; }
        }

        /// <summary>
        /// Settings?.parts has type PurchasePartPersistent?, so overload resolution picks the
        /// nullable FromParts, and a missing value yields PurchasePart.Ничего. Hashes go back into
        /// a hash set, so their sort order is dropped.
        /// </summary>
        public ImportFromEisInfo FromPersistent()
        {
            var res = new ImportFromEisInfo
            {
                ЗагрузкаSettings = new ЗагрузкаЗакупокПоОдномуЗаконуSettings
                {
                    Create = Settings?.create ?? false,
                    PartsToOverwrite = FromParts(Settings?.parts),
                    Sids = Settings?.sids ?? false
                },

                SourceHashes = SourceHashes?.ToHashSet(),
                AppVersion = AppVersion
            };

            return res;
        }

        /// <summary>
        /// Example: a PurchasePart holding Контракт and Извещение gives 0b0100 | 0b0001 = 0b0101 =
        /// 5. Domain flags other than these four are dropped.
        /// </summary>
        private PurchasePartPersistent FromParts(PurchasePart part)
        {
            var res = PurchasePartPersistent.Ничего;
            if (part.HasFlag(PurchasePart.Исполнение)) res |= PurchasePartPersistent.Исполнение;
            if (part.HasFlag(PurchasePart.Контракт)) res |= PurchasePartPersistent.Контракт;
            if (part.HasFlag(PurchasePart.Извещение)) res |= PurchasePartPersistent.Извещение;
            if (part.HasFlag(PurchasePart.Проведение)) res |= PurchasePartPersistent.Проведение;

            return res;
        }
        /// <summary>
        /// The reverse mapping. For example, a stored 0b1010 gives PurchasePart.Исполнение |
        /// PurchasePart.Проведение.
        /// </summary>
        private PurchasePart FromParts(PurchasePartPersistent? part0)
        {
            if (part0 == null) return PurchasePart.Ничего;

            var part = part0.Value;

            var res = PurchasePart.Ничего;
            if (part.HasFlag(PurchasePartPersistent.Исполнение)) res |= PurchasePart.Исполнение;
            if (part.HasFlag(PurchasePartPersistent.Контракт)) res |= PurchasePart.Контракт;
            if (part.HasFlag(PurchasePartPersistent.Извещение)) res |= PurchasePart.Извещение;
            if (part.HasFlag(PurchasePartPersistent.Проведение)) res |= PurchasePart.Проведение;

            return res;
        }
    }
}
