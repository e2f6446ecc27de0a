using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Costs.Decree
{
    public static class EmbeddedFile
    {
        /// <summary>
        /// Путь до каталога, где будут храниться файлы, внедренные в сборку с помощью ресурса (Properties->Resources).
        /// Файлы должны быть добавлены в ресурсы (Properties->Resources->Add Existing File) с общим доступом (модификатор доступа public),
        /// чтобы работал метод <see cref="EmbeddedDataReaderПостановления.ReadJson{T}(string, Assembly, JsonSerializerSettings)"/>.
        /// </summary>
        public const string EmbeddedFilesDirectory = "EmbeddedData";

        /// <summary>
        /// Открывает файл, внедренный в сборку с помощью ресурса.
        /// </summary>
        /// <param name="file">Путь до файла внутри директории определения в ресурс</param>
        /// <param name="assembly">Сборка, в которой был внедрен файл</param>
        /// <returns>Объект <see cref="Stream"/></returns>
        /// <exception cref="ArgumentNullException">Аргумент не указан</exception>
        /// <see cref="https://stackoverflow.com/questions/14410588/who-to-get-the-embedded-resource-in-a-dll"/>
        public static Stream Open(string file, Assembly assembly)
        {
            if (file == null) throw new ArgumentNullException(nameof(file));
            if (assembly == null) throw new ArgumentNullException(nameof(assembly));

            // GetManifestResourceStream returns null for a name that does not exist, so this
            // method returns null and callers reading from it fail with a null stream.
            var embeddedPath = GetEmbeddedPath(file, assembly);
            return assembly.GetManifestResourceStream(embeddedPath);
        }

        /// <summary>
        /// Открывает файл, внедренный в сборку с помощью ресурса.
        /// </summary>
        /// <param name="file">Путь до файла внутри директории определения в ресурс</param>
        /// <param name="assembly">Сборка, в которой был внедрен файл</param>
        /// <returns>Объект <see cref="StreamReader"/></returns>
        /// <exception cref="ArgumentNullException">Аргумент не указан</exception>
        public static StreamReader OpenText(string file, Assembly assembly)
        {
            // Defaults: UTF-8 with byte order mark detection, a 1024-byte buffer, and the resource
            // stream is closed together with the reader.
            return OpenText(file, assembly, Encoding.UTF8, true, 1024, false);
        }

        /// <summary>
        /// Открывает файл, внедренный в сборку с помощью ресурса.
        /// </summary>
        /// <param name="file">Путь до файла внутри директории определения в ресурс</param>
        /// <param name="assembly">Сборка, в которой был внедрен файл</param>
        /// <param name="encoding"><see cref="Encoding"/></param>
        /// <param name="detectEncodingFromByteOrderMarks">Нужно ли определять кодировку памяти по порядку байт</param>
        /// <param name="bufferSize">Размер буффера</param>
        /// <param name="leaveOpen">Оставить поток открытым или нет</param>
        /// <returns>Объект <see cref="StreamReader"/></returns>
        /// <exception cref="ArgumentNullException">Аргумент не указан</exception>
        public static StreamReader OpenText(string file, Assembly assembly,
            Encoding encoding, bool detectEncodingFromByteOrderMarks, int bufferSize, bool leaveOpen)
        {
            if (file == null) throw new ArgumentNullException(nameof(file));
            if (assembly == null) throw new ArgumentNullException(nameof(assembly));

            return new StreamReader(
                Open(file, assembly), encoding, detectEncodingFromByteOrderMarks, bufferSize, leaveOpen);
        }

        /// <summary>
        /// Старается прочитать все байты из файла, внедренного в сборку с помощью ресурса.
        /// </summary>
        /// <param name="file">Путь до файла внутри директории определения в ресурс</param>
        /// <param name="assembly">Сборка, в которой был внедрен файл</param>
        /// <returns>Байты из файла</returns>
        /// <exception cref="ArgumentNullException">Аргумент не указан</exception>
        public static byte[] ReadAllBytes(string file, Assembly assembly)
        {
            if (file == null) throw new ArgumentNullException(nameof(file));
            if (assembly == null) throw new ArgumentNullException(nameof(assembly));

            using (var stream = Open(file, assembly))
            {
                // The buffer is sized from the stream length, so the resource stream must support
                // Length.
                var buff = new byte[stream.Length];
                // A single Read call is used and its return count is ignored, so the buffer is
                // only as full as that one call filled it.
                stream.Read(buff, 0, buff.Length);
                return buff;
            }
        }

        /// <summary>
        /// Старается прочитать все байты из файла, внедренного в сборку с помощью ресурса, асинхронно.
        /// </summary>
        /// <param name="file">Путь до файла внутри директории определения в ресурс</param>
        /// <param name="assembly">Сборка, в которой был внедрен файл</param>
        /// <returns>Байты из файла</returns>
        /// <exception cref="ArgumentNullException">Аргумент не указан</exception>
        public static async Task<byte[]> ReadAllBytesAsync(string file, Assembly assembly)
        {
            if (file == null) throw new ArgumentNullException(nameof(file));
            if (assembly == null) throw new ArgumentNullException(nameof(assembly));

            using (var stream = Open(file, assembly))
            {
                var buff = new byte[stream.Length];
                // Same single read as the synchronous version; the byte count returned is ignored.
                await stream.ReadAsync(buff, 0, buff.Length);
                return buff;
            }
        }

        /// <summary>
        /// Загружает в память весь файл, внедренный в сборку с помощью ресурса, и читает из него строку.
        /// </summary>
        /// <param name="file">Путь до файла внутри директории определения в ресурс</param>
        /// <param name="assembly">Сборка, в которой был внедрен файл</param>
        /// <returns>Строка из файла</returns>
        /// <exception cref="ArgumentNullException">Аргумент не указан</exception>
        public static string ReadAllText(string file, Assembly assembly)
        {
            if (file == null) throw new ArgumentNullException(nameof(file));
            if (assembly == null) throw new ArgumentNullException(nameof(assembly));

            // StreamReader without an explicit encoding reads as UTF-8 and detects a byte order
            // mark, so the JSON files are expected in UTF-8 or a BOM-marked encoding.
            using (var stream = Open(file, assembly))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        /// <summary>
        /// Загружает в память весь файл, внедренный в сборку с помощью ресурса, и читает из него строку, асинхронно.
        /// </summary>
        /// <param name="file">Путь до файла внутри директории определения в ресурс</param>
        /// <param name="assembly">Сборка, в которой был внедрен файл</param>
        /// <returns>Строка из файла</returns>
        /// <exception cref="ArgumentNullException">Аргумент не указан</exception>
        public static async Task<string> ReadAllTextAsync(string file, Assembly assembly)
        {
            if (file == null) throw new ArgumentNullException(nameof(file));
            if (assembly == null) throw new ArgumentNullException(nameof(assembly));

            // The read is awaited, so the using blocks dispose the reader and stream only after
            // the read has finished.
            using (var stream = Open(file, assembly))
            using (var reader = new StreamReader(stream))
                return await reader.ReadToEndAsync();
        }

        /// <summary>
        /// Загружает в память весь файл, внедренный в сборку с помощью ресурса, и читает из него строки.
        /// </summary>
        /// <param name="file">Путь до файла внутри директории определения в ресурс</param>
        /// <param name="assembly">Сборка, в которой был внедрен файл</param>
        /// <returns>Массив строк из файла</returns>
        /// <exception cref="ArgumentNullException">Аргумент не указан</exception>
        public static IReadOnlyList<string> ReadAllLines(string file, Assembly assembly)
        {
            if (file == null) throw new ArgumentNullException(nameof(file));
            if (assembly == null) throw new ArgumentNullException(nameof(assembly));

            using (var stream = Open(file, assembly))
            using (var reader = new StreamReader(stream))
            {
                var lines = new List<string>();
                // Peek returns -1 at the end of the stream, so an empty resource gives an empty
                // list and a trailing newline does not add an empty last line.
                while (reader.Peek() >= 0)
                    lines.Add(reader.ReadLine());
                return lines;
            }
        }

        /// <summary>
        /// Загружает в память весь файл, внедренный в сборку с помощью ресурса, и читает из него строки, асинхронно.
        /// </summary>
        /// <param name="file">Путь до файла внутри директории определения в ресурс</param>
        /// <param name="assembly">Сборка, в которой был внедрен файл</param>
        /// <returns>Массив строк из файла</returns>
        /// <exception cref="ArgumentNullException">Аргумент не указан</exception>
        public static async Task<IReadOnlyList<string>> ReadAllLinesAsync(string file, Assembly assembly)
        {
            if (file == null) throw new ArgumentNullException(nameof(file));
            if (assembly == null) throw new ArgumentNullException(nameof(assembly));

            using (var stream = Open(file, assembly))
            using (var reader = new StreamReader(stream))
            {
                var lines = new List<string>();
                while (reader.Peek() >= 0)
                    lines.Add(await reader.ReadLineAsync());
                return lines;
            }
        }

        /// <summary>
        /// Получает информацию о файле, внедренном в сборку с помощью ресурса.
        /// </summary>
        /// <param name="file">Путь до файла внутри директории определения в ресурс</param>
        /// <param name="assembly">Сборка, в которой был внедрен файл</param>
        /// <returns>Информация о внедренном ресурсе, <see cref="ManifestResourceInfo"/></returns>
        /// <exception cref="ArgumentNullException">Аргумент не указан</exception>
        public static ManifestResourceInfo GetResourceInfo(string file, Assembly assembly)
        {
            if (file == null) throw new ArgumentNullException(nameof(file));
            if (assembly == null) throw new ArgumentNullException(nameof(assembly));

            var embeddedPath = GetEmbeddedPath(file, assembly);
            return assembly.GetManifestResourceInfo(embeddedPath);
        }

        /// <summary>
        /// Проверяет существования файла, внедренного в сборку с помощью ресурса.
        /// </summary>
        /// <param name="file">Путь до файла внутри директории определения в ресурс</param>
        /// <param name="assembly">Сборка, в которой был внедрен файл</param>
        /// <returns>Существует ли файл</returns>
        /// <exception cref="ArgumentNullException">Аргумент не указан</exception>
        public static bool Exist(string file, Assembly assembly)
        {
            if (file == null) throw new ArgumentNullException(nameof(file));
            if (assembly == null) throw new ArgumentNullException(nameof(assembly));

            var embeddedPath = GetEmbeddedPath(file, assembly);
            // Resource names are compared case-sensitively with ordinal equality by Contains, so
            // the file name must match the embedded name exactly.
            return assembly.GetManifestResourceNames().Contains(embeddedPath);
        }

        private static string GetEmbeddedPath(string file, Assembly assembly)
        {
            if (file == null) throw new ArgumentNullException(nameof(file));
            if (assembly == null) throw new ArgumentNullException(nameof(assembly));

            // Path separators in file are not converted; a nested file must already be passed with
            // dots, for example "Sub.File.json".
            return string.Join(".", assembly.GetName().Name, EmbeddedFilesDirectory, file);
        }
    }
}
