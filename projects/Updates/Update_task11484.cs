/*
 * Backfills Size for attachment rows stored with size 0, first in
 * prikreplenniydokumentplanagrafika and then in prikreplenniydokumentplanazakupok, and finally
 * sets dbversion to 383, all in one transaction. For each table the rows are loaded into
 * ПрикрепленныйФайл objects. FillSizes reads the length of the file named by each Hash in a fixed
 * folder under the common application data folder. The lengths are written back one row at a time.
 * FileStorage only reads file metadata and never writes to disk.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using Mirivex.Clr;
using System.IO;
using System;

namespace Updates
{
    public class Update_task11484 : Mirivex.NHibernate.IUpdateItem
    {
        /// <summary>
        /// The version is 383 regardless of the class name; Update_DBVersion writes this value.
        /// </summary>
        public int Version => 383;

        public ILog Logger { get; set; }
        public void Update(ISessionFactory factory)
        {
            using (var session = factory.OpenSession())
            using (var transaction = session.BeginTransaction())
            {
                var files = GetПрикрепленныеФайлыПГ(session);
                FillSizes(files);
                UpdateПрикрепленныеФайлыПГ(session, files);
                
                // The same variable is reused for the second table, since the first list is no
                // longer needed once its updates have run.
                files = GetПрикрепленныеФайлыПЗ(session);
                FillSizes(files);
                UpdateПрикрепленныеФайлыПЗ(session, files);
                
                Update_DBVersion(session);
                transaction.Commit();
            }
        }

        private class ПрикрепленныйФайл
        {
            public int Id { get; set; }
            public string Hash { get; set; }
            public long Size { get; set; }
        }

        private static class FileStorage
        {
            public const string FilesDirName = "files";
            public const string CompanyName = "Компания";
            public const string ЭкономЭкспертДоговорыName = "Эконом Эксперт. Договоры";
		
		    /// <summary>
		    /// Returns null when no file exists for the hash instead of throwing.
		    /// </summary>
		    public static long? GetFileLengthByHash(string hash)
		    {
		        var fi = new FileInfo(GetFileName(hash));
		        return fi.Exists ? (long?) fi.Length : null;
		    }
		
		    /// <summary>
		    /// The hash is used as the bare file name inside FilesPath.
		    /// </summary>
		    private static string GetFileName(string hash)
		    {
			    return Path.Combine(FilesPath, hash);
		    }
		
		    /// <summary>
		    /// Combines the common application data folder with CompanyName,
		    /// ЭкономЭкспертДоговорыName and FilesDirName, and is recomputed on each access.
		    /// </summary>
		    public static string FilesPath
		    {
			    get { return Path.Combine(ЭкономЭкспертДоговорыProgramData, FilesDirName); }
		    }
		
		    public static string ЭкономЭкспертДоговорыProgramData
		    {
			    get { return Path.Combine(ProgramData, CompanyName, ЭкономЭкспертДоговорыName); }
		    }
		
		    public static string ProgramData
		    {
			    get { return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData); }
		    }
        }

        private void FillSizes(IList<ПрикрепленныйФайл> files)
        {
            // A missing file falls back to 0, so that row stays at size 0 and is picked up again
            // by any later run of the same select.
            foreach (var file in files) 
                file.Size = FileStorage.GetFileLengthByHash(file.Hash) ?? 0;
        }

        private IList<ПрикрепленныйФайл> GetПрикрепленныеФайлыПГ(ISession session) => GetПрикрепленныеФайлы(session, "prikreplenniydokumentplanagrafika");

        private void UpdateПрикрепленныеФайлыПГ(ISession session, IList<ПрикрепленныйФайл> files) => UpdateПрикрепленныеФайлы(session, files, "prikreplenniydokumentplanagrafika");

        private IList<ПрикрепленныйФайл> GetПрикрепленныеФайлыПЗ(ISession session) => GetПрикрепленныеФайлы(session, "prikreplenniydokumentplanazakupok");

        private void UpdateПрикрепленныеФайлыПЗ(ISession session, IList<ПрикрепленныйФайл> files) => UpdateПрикрепленныеФайлы(session, files, "prikreplenniydokumentplanazakupok");

        private IList<ПрикрепленныйФайл> GetПрикрепленныеФайлы(ISession session, string tableName)
        {
            // Only rows whose size is still 0 are selected; the table name is spliced into the SQL
            // from the two literals passed above.
            return CreateQuery(session, " SELECT Id, Hash FROM " + tableName + " where size=0")
                .List<object[]>()
                .Select(row => new ПрикрепленныйФайл { Id = Convert.ToInt32(row[0]), Hash = Convert.ToString(row[1]), })
                .ToList();
        }

        private void UpdateПрикрепленныеФайлы(ISession session, IList<ПрикрепленныйФайл> позиции, string tableName)
        {
            // The query is built once and reused; size and id are set again before every
            // ExecuteUpdate.
            var query = CreateQuery(session, "update " + tableName + " set Size = :size  where id = :id");
            foreach (var позицияDto in позиции)
            {
                query.SetParameter("size", позицияDto.Size);
                query.SetParameter("id", позицияDto.Id);
                query.ExecuteUpdate();
            }
        }

        private void Update_DBVersion(ISession session)
        {
            // There is no where clause, so every dbversion row receives 383.
            var query = CreateQuery(session, "update dbversion set version = :version;");
            query.SetParameter("version", Version);
            query.ExecuteUpdate();
        }

        /// <summary>
        /// Each statement gets a 600-second timeout.
        /// </summary>
        private static ISQLQuery CreateQuery(ISession session, string sql) => (ISQLQuery)session.CreateSQLQuery(sql).SetTimeout(600);
    }
}
