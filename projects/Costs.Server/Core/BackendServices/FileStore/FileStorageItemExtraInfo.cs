/*
 * Holds the extra metadata of a stored file: its hash, the date it was unlinked (kept as a
 * yyyy-MM-dd string) and the links, each a file name plus a kind, that point to it. The date is
 * written and read in that exact format. IsEqual compares two records by hash, by unlink date and
 * by their links regardless of order.
 */
using System;
using System.Globalization;
using System.Linq;

namespace Costs.Server.Core.BackendServices.FileStore
{
    public class FileStorageItemExtraInfo
    {
        public string unlinkedAt { get; set; }
        public LinkInfo[] links { get; set; }
        public string hash { get; set; }

        public DateTime? GetUnlinkedDate()
        {
            if (unlinkedAt == null)
            {
                return null;
            }

            // Null comes back both when no date is stored and when the string does not match
            // yyyy-MM-dd exactly, so a malformed value reads the same as no date.
            if (!DateTime.TryParseExact(
                unlinkedAt,
                "yyyy-MM-dd",
                CultureInfo.InvariantCulture,
                DateTimeStyles.None,
                out var date))
            {
                return null;
            }

            return date;
        }

        public bool IsEqual(FileStorageItemExtraInfo file)
        {
            if (hash != file.hash)
            {
                return false;
            }

            // This is a nullable comparison: two missing dates count as equal, but a missing date
            // and a real one do not.
            if (GetUnlinkedDate() != file.GetUnlinkedDate())
            {
                return false;
            }

            // A record whose links array is null never equals anything, not even another record
            // whose links are also null.
            if (links == null || file.links == null)
            {
                return false;
            }

            // Both arrays are sorted by kind, then by file name, so the same links listed in a
            // different order still match. For example, [(B, Oplata), (A, Postavka)] and [(A,
            // Postavka), (B, Oplata)] both sort to Postavka A, then Oplata B.
            var links1 = links
                .OrderBy(x => x.kind)
                .ThenBy(x => x.fileName)
                .ToArray();

            var links2 = file.links
                .OrderBy(x => x.kind)
                .ThenBy(x => x.fileName)
                .ToArray();

            if (links1.Length != links2.Length)
            {
                return false;
            }

            for (int i = 0; i < links1.Length; i++)
            {
                if (links1[i].fileName != links2[i].fileName || links1[i].kind != links2[i].kind)
                {
                    return false;
                }
            }

            return true;
        }

        public void SetUnlinkedDate(DateTime date)
        {
            // Only the date part is stored, so the time of day is lost and GetUnlinkedDate later
            // returns midnight of that day.
            unlinkedAt = date.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Values start at 1, so the default value 0 is not a named kind.
        /// </summary>
        public enum LinkKind
        {
            UploadTaskRequest = 1,
            UploadTaskResponse,
            Postavka,
            Oplata,
            Neustoika,
            Rastorzenie,
            Zakupka,
            PrekraschenieObyazatelstv,
        }

        public class LinkInfo
        {
            public string fileName { get; set; }
            public LinkKind kind { get; set; }
        }
    }
}
