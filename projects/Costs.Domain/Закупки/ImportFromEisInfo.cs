/*
 * Records the settings, source hashes and app version of an EIS load. IsEquivalent compares this
 * record with one read back from the database.
 */
using System;

namespace Costs.Domain.Закупки
{
	public class ImportFromEisInfo
	{
		public ЗагрузкаЗакупокПоОдномуЗаконуSettings ЗагрузкаSettings { get; set; }

		public System.Collections.Generic.HashSet<string> SourceHashes { get; set; }

		public string AppVersion { get; set; }

        public bool IsEquivalent(ImportFromEisInfo загрузкаInfoИзБазы)
        {
            // If either side has no hash set, the two are never equivalent.
            if (загрузкаInfoИзБазы?.SourceHashes == null || SourceHashes == null)
                return false;
            if (AppVersion != загрузкаInfoИзБазы.AppVersion)
                return false;
            // The stored record's settings are dereferenced, so they must be set.
            if (!загрузкаInfoИзБазы.ЗагрузкаSettings.Equals(ЗагрузкаSettings))
                return false;
            if (!SourceHashes.SetEquals(загрузкаInfoИзБазы.SourceHashes))
                return false;
            // An empty hash makes the check fail even when both sets match.
            if (SourceHashes.Contains(""))
                return false;
            return true;
        }
    }
}
