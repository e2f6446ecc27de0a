/*
 * Exposes client preferences as typed properties backed by a key-value store. Each get reads from
 * the store, passing a default value to the load call, and each set writes straight through. Every
 * setter except the one for ReportedUpdatedVersion raises Changed after saving, so a subscriber
 * that reads back sees the new value. The ЗакупкиIds list is kept as one semicolon-joined string
 * under a single key.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Costs.Controls;
using Costs.KeyValueLib;

namespace Costs.Presentation
{
    internal class ClientSettings : IClientSettings
    {
        /// <summary>
        /// No value is cached in this class; every property read goes back to this store.
        /// </summary>
        private readonly IKeyValueStorage _storage;

        public event EventHandler Changed;

        public ClientSettings(IKeyValueStorage storage)
        {
            _storage = storage;
        }

        public int WebZoomPercent
        {
            get => _storage.LoadIntValue("WebZoomPercent", 100);
            set
            {
                _storage.SaveIntValue("WebZoomPercent", value);
                NotifyChanged();
            }
        }

        public bool ОткрыватьНовостиПриЗапуске
        {
            // The storage key differs from the property name, so renaming either one must leave
            // the key "ShowNewsOnStart" unchanged, or values saved earlier are no longer found and
            // the default true comes back.
            get => _storage.LoadBoolValue("ShowNewsOnStart", true);
            set
            {
                _storage.SaveBoolValue("ShowNewsOnStart", value);
                NotifyChanged();
            }
        }

        public bool ОтключитьВеб
        {
            get => _storage.LoadBoolValue("ОтключитьВеб", false);
            set
            {
                _storage.SaveBoolValue("ОтключитьВеб", value);
                NotifyChanged();
            }
        }

        public bool DetachWeb
        {
            get => _storage.LoadBoolValue("DetachWeb", false);
            set
            {
                _storage.SaveBoolValue("DetachWeb", value);
                NotifyChanged();
            }
        }

        public bool KeepЗакупкаTabOpen
        {
            get => _storage.LoadBoolValue("KeepЗакупкаTabOpen", false);
            set
            {
                _storage.SaveBoolValue("KeepЗакупкаTabOpen", value);
                NotifyChanged();
            }
        }

        public string ReportedUpdatedVersion
        {
            get => _storage.LoadStrValue("ReportedUpdatedVersion", "");
            // Unlike the other setters, this one does not raise Changed, and it saves through
            // SaveKeyValue rather than a typed save.
            set => _storage.SaveKeyValue("ReportedUpdatedVersion", value);
        }

        public bool ОтключитьВосстановлениеВкладокПриЗапуске
        {
            // Here too the key "NoTabRestore" is not the property name, and values already saved
            // depend on it.
            get => _storage.LoadBoolValue("NoTabRestore", false);
            set
            {
                _storage.SaveBoolValue("NoTabRestore", value);
                NotifyChanged();
            }
        }

        public int[] ЗакупкиIds
        {
            get
            {
                // A missing key becomes "", which splits into one empty token that TryParse
                // rejects, so the result is an empty array.
                var tabIdsString = _storage.LoadValue("Закупки") ?? "";
                var result = new List<int>();
                foreach (var individualId in tabIdsString.Split(';'))
                {
                    // Tokens that do not parse are skipped without error, e.g. "12;x;7" gives [12,
                    // 7].
                    if (int.TryParse(individualId, out var id))
                    {
                        result.Add(id);
                    }
                }

                return result.ToArray();
            }
            set
            {
                // A null array is saved as an empty string. Invariant culture fixes the digit
                // format, e.g. [3, 15] is stored as "3;15".
                var stringTabIds = (value ?? Array.Empty<int>()).Select(x => x.ToString(CultureInfo.InvariantCulture));
                var stringTabIdsResult = string.Join(";", stringTabIds);
                _storage.SaveKeyValue("Закупки", stringTabIdsResult);
                NotifyChanged();
            }
        }

        private void NotifyChanged()
        {
            // The null-conditional call means a change with no subscribers does nothing.
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
