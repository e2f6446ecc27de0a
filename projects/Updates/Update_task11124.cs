/*
 * Moves the request and response texts of each uploadtask row into files named by their MD5 hash,
 * records each file's hash and size on the row, and sets dbversion to 377, all in one transaction.
 * GetUploadTasks reads rows lazily, one at a time in id order. While enumerating them, DoUpdate
 * has FileStorage write the files and then updates the row, so reads and updates interleave on the
 * same session. FileStorage creates its target folder under the common application data folder
 * when it is constructed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using NHibernate;

namespace Updates
{
    public class Update_task11124 : Mirivex.NHibernate.IUpdateItem
    {
        /// <summary>
        /// The version written to dbversion is 377 regardless of the class name.
        /// </summary>
        public int Version => 377;

        public Mirivex.Clr.ILog Logger { get; set; }
        public void Update(ISessionFactory factory)
        {
            using (var session = factory.OpenSession())
            using (var transaction = session.BeginTransaction())
            {
                var tasks = GetUploadTasks(session);
                DoUpdate(session, tasks);
                Update_DBVersion(session);
                transaction.Commit();
            }
        }

        private IEnumerable<UploadTaskDto> GetUploadTasks(ISession session)
        {
            // Keyset paging: each call fetches the single row with the next higher id, so only one
            // row's texts are held at a time.
            var query = CreateQuery(session, " SELECT id, requestDocument, responseContent FROM uploadtask WHERE id > :prev ORDER BY id asc LIMIT 1");
            // Starting at -1 means a row with id 0 is still returned.
            var prev = -1;
            while (true)
            {
                query.SetParameter("prev", prev);
                // When no row is left, the sequence ends.
                if (!(query.UniqueResult() is object[] row))
                    yield break;
                var result = new UploadTaskDto
                {
                    Id = Convert.ToInt32(row[0]),
                    Request = Convert.ToString(row[1]),
                    Response = Convert.ToString(row[2]),
                };
                yield return result;
                // prev advances only when the caller asks for the next item, which is after this
                // one has been processed and updated.
                prev = result.Id;
            }
        }

        private void DoUpdate(ISession session, IEnumerable<UploadTaskDto> tasks)
        {
            var storage = new FileStorage();
            var query = CreateQuery(session,
                @" update uploadTask set " +
                @"  request_Hash = :request_Hash " +
                @"  , request_Size = :request_Size " +
                @"  , response_Hash = :response_Hash " +
                @"  , response_Size = :response_Size" +
                @" where id = :id;");
            foreach (var task in tasks)
            {
                // Always fills RequestFileInfo, and fills ResponseFileInfo only for a non-empty
                // response.
                storage.Post(task);
                query
                    .SetParameter("id", task.Id)
                    .SetParameter("request_Hash", task.RequestFileInfo.Hash)
                    .SetParameter("request_Size", task.RequestFileInfo.Size);
                // Both response parameters are set on every pass, so values from an earlier task
                // never carry over on the reused query.
                if (task.ResponseFileInfo != null)
                    query
                        .SetParameter("response_Hash", task.ResponseFileInfo.Hash)
                        .SetParameter("response_Size", task.ResponseFileInfo.Size);
                else
                    query
                        .SetParameter("response_Hash", null, NHibernateUtil.String)
                        .SetParameter("response_Size", null, NHibernateUtil.Int64);
                query.ExecuteUpdate();
            }

        }

        private void Update_DBVersion(ISession session)
        {
            var query = CreateQuery(session, "update dbversion set version = :version;");
            query.SetParameter("version", Version);
            query.ExecuteUpdate();
        }

        private static ISQLQuery CreateQuery(ISession session, string sql) => (ISQLQuery)session.CreateSQLQuery(sql).SetTimeout(600);

        class UploadTaskDto
        {
            public int Id;
            public string Request;
            public string Response;
            public AttachedFileInfo RequestFileInfo;
            public AttachedFileInfo ResponseFileInfo;
        }

        class AttachedFileInfo
        {
            public string Hash;
            public long Size;
        }

        class FileStorage
        {
            private const string FilesDirName = "files";
            private const string CompanyName = "Компания";
            private const string ЭкономЭкспертДоговорыName = "Эконом Эксперт. Договоры";

            private readonly Encoding encoding = Encoding.UTF8;

            /// <summary>
            /// Creates the files folder up front so Post can write without checking.
            /// </summary>
            public FileStorage()
            {
                if (!Directory.Exists(FilesPath))
                    Directory.CreateDirectory(FilesPath);
            }

            public void Post(UploadTaskDto task)
            {
                task.RequestFileInfo = Post(task.Request);
                // An empty response gets no file and leaves ResponseFileInfo null; an empty
                // request still gets a zero-length file.
                if (!string.IsNullOrEmpty(task.Response))
                    task.ResponseFileInfo = Post(task.Response);
            }

            private AttachedFileInfo Post(string document)
            {
                var bytes = encoding.GetBytes(document);
                var hash = CryptoHelpers.CalculateMD5HashString(bytes);
                var fileName = GetFileName(hash);
                // Identical texts share a hash and therefore one file, which is overwritten with
                // the same bytes.
                File.WriteAllBytes(fileName, bytes);
                var fi = new FileInfo(fileName);
                // Size is the UTF-8 byte count, not the character count; for example, "abc" gives
                // 3.
                var size = fi.Length;
                return new AttachedFileInfo {Hash = hash, Size = size};
            }

            private static string ProgramData => Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            private static string ЭкономЭкспертДоговорыProgramData => Path.Combine(ProgramData, CompanyName, ЭкономЭкспертДоговорыName);
            private static string FilesPath => Path.Combine(ЭкономЭкспертДоговорыProgramData, FilesDirName);
            private static string GetFileName(string hash) => Path.Combine(FilesPath, hash);
        }

        static class CryptoHelpers
        {
            public static string CalculateMD5HashString(byte[] data)
            {
                var bytes = MD5.Create().ComputeHash(data);
                // Each of the 16 digest bytes becomes two uppercase hex digits, giving a
                // 32-character file name.
                return bytes.Aggregate(new StringBuilder(bytes.Length * 2), (sb, b) => sb.Append(b.ToString("X2"))).ToString();
            }
        }
    }
}
