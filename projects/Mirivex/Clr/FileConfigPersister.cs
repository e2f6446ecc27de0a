/*
 * Saves one object of type T as an XML file at a fixed path and reads it back with XmlSerializer.
 * Save creates a missing directory and then overwrites the file in UTF-8. Load returns null both
 * when the file is absent and when its content cannot be deserialized, so callers must read null
 * as "no stored configuration".
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Mirivex.Clr
{
    public class FileConfigPersister<T> : IPersister<T> where T : class, new()
    {
        private readonly string _configFilePath;

        public FileConfigPersister(string configFilePath)
        {
            _configFilePath = configFilePath;
        }

        private void CreatePathIfNotExists()
        {
            var directoryName = Path.GetDirectoryName(_configFilePath);
            if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);
            }
        }

        public bool Save(T config)
        {
            CreatePathIfNotExists();

            var serializer = new XmlSerializer(typeof (T));

            // The false argument truncates earlier content instead of appending, so the file holds
            // a single XML document.
            using (TextWriter tw = new StreamWriter(_configFilePath, false, Encoding.UTF8))
            {
                serializer.Serialize(tw, config);
            }
            return true;
        }

        public T Load()
        {
            if (!File.Exists(_configFilePath))
            {
                return null;
            }
            var serializer = new XmlSerializer(typeof(T));
            // XmlSerializer reports malformed or empty XML as InvalidOperationException, and the
            // catch below maps that to null, the same result as a missing file.
            try
            {
                using (TextReader r = new StreamReader(_configFilePath, Encoding.UTF8))
                {
                    return (T)serializer.Deserialize(r);
                }
            }
            catch (InvalidOperationException)
            {
                // передана пустая строка, файл был создан и это нормально
                return null;
            }
        }
    }
}
