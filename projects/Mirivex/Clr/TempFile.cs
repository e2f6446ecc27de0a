using System;
using System.IO;

namespace Mirivex.Clr
{
    /// <summary>
    /// Временный файл: создаётся пустым в каталоге временных файлов, удаляется при Dispose.
    /// Приводится к строке - полному пути к файлу.
    /// </summary>
    public sealed class TempFile : IDisposable
    {
        public TempFile()
        {
            FilePath = Path.GetTempFileName();
        }

        public string FilePath { get; }

        public static implicit operator string(TempFile tempFile) => tempFile?.FilePath;

        public override string ToString() => FilePath;

        public void Dispose()
        {
            try
            {
                if (File.Exists(FilePath))
                    File.Delete(FilePath);
            }
            catch (IOException)
            {
                // файл ещё занят другим процессом - останется во временном каталоге
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
