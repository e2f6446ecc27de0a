/*
 * Persists the column caption parse settings to a form config as one JSON value under the key
 * TableImportConfig. It starts from default settings built by BuildersHelper. ApplyFromConfig
 * overlays stored values onto those defaults, and WriteToConfig writes them back.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Mirivex.Controls.Config;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal class TableImportConfig : IConfigurable
    {
        private readonly string _name = "TableImportConfig";

        public ValuableColumnCaptionParseSettings[] ValuableColumnCaptionParseSettingsCollection { get; set; }

        public TableImportConfig()
        {
            ValuableColumnCaptionParseSettingsCollection = BuildersHelper.BuildValuableColumnCaptionParseSettingsCollection();
        }

        public void ApplyFromConfig(FormConfig config)
        {
            var value = config.GetValue(_name);
            // A missing or empty stored value leaves the defaults untouched.
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            Deserialize(value);
        }

        public void WriteToConfig(FormConfig config)
        {
            // Nothing is written when every setting has ColumnIndex -1, including when the
            // collection is empty.
            if (ValuableColumnCaptionParseSettingsCollection.All(c => c.ColumnIndex == -1))
            {
                return;
            }

            var value = Serialize();
            config.SetValue(_name, value);
        }

        private string Serialize()
        {
            // The JSON is an object that maps each caption to that setting's own serialized
            // string. Repeated captions make ToDictionary throw.
            return JsonConvert.SerializeObject(ValuableColumnCaptionParseSettingsCollection.ToDictionary(c => c.Caption, c => c.Serialize()));
        }

        private void Deserialize(string value)
        {
            var dictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(value);

            foreach (var valuableColumnCaptionParseSettings in ValuableColumnCaptionParseSettingsCollection)
            {
                // Only settings whose caption is stored are updated. The rest keep their defaults,
                // and stored captions with no matching setting are ignored.
                if (dictionary.ContainsKey(valuableColumnCaptionParseSettings.Caption))
                {
                    var valuableColumnCaptionParseSettingsString = dictionary[valuableColumnCaptionParseSettings.Caption];
                    valuableColumnCaptionParseSettings.Deserialize(valuableColumnCaptionParseSettingsString);
                }
            }
        }
    }
}
