/*
 * Exposes the first root-level .sql entry of a zip backup as a forward-only stream for reading.
 * The constructor opens the archive and then the entry, and every Read is passed straight to the
 * entry stream. Length, Position, Seek, SetLength and Write throw NotSupportedException.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Costs.BackupManager.Core
{
    /// <summary>
    /// Поток только для чтения: дамп SQL, упакованный в архив .eebackup (zip с файлом .sql и его .sql.info).
    /// Закрывает архив вместе с собой.
    /// </summary>
    public class EebackupSqlStream : Stream
    {
        /// <summary>
        /// Kept open for the life of this stream, because entryStream reads its data from this
        /// archive.
        /// </summary>
        private readonly ZipArchive archive;
        private readonly Stream entryStream;

        public EebackupSqlStream(string backupFilePath)
        {
            archive = ZipFile.OpenRead(backupFilePath);
            // If no dump is found or the entry fails to open, the catch below disposes the archive
            // and rethrows, so a failed constructor leaves no file open.
            try
            {
                // The dump sits at the archive root; its info file ends with ".sql.info", not ".sql".
                var entry = archive.Entries.FirstOrDefault(x =>
                    string.IsNullOrEmpty(Path.GetDirectoryName(x.FullName)) &&
                    x.FullName.EndsWith(".sql", StringComparison.OrdinalIgnoreCase));
                // This is null when no root entry ends in .sql, for example an archive that holds
                // only "x.sql.info".
                if (entry == null)
                {
                    throw new InvalidDataException("В резервной копии нет файла .sql: " + backupFilePath);
                }
                entryStream = entry.Open();
            }
            catch
            {
                archive.Dispose();
                throw;
            }
        }

        public override bool CanRead => true;
        public override bool CanSeek => false;
        public override bool CanWrite => false;
        public override long Length => throw new NotSupportedException();

        public override long Position
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return entryStream.Read(buffer, offset, count);
        }

        /// <summary>
        /// There is nothing to flush, because the stream cannot be written.
        /// </summary>
        public override void Flush()
        {
        }

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();
        public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The entry is closed before the archive it reads from.
                entryStream?.Dispose();
                archive.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
