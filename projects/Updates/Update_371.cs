/*
 * Backfills the Size column of attachment rows whose stored size is 0, first in prikreplenniyfayl
 * and then in prikreplenniydokumentobispolnenii, and finally sets dbversion to 371, all in one
 * transaction. For each table the rows are read into ПрикрепленныйФайл objects. FillSizes then
 * looks up a file named by each row's Hash in a fixed folder under the common application data
 * folder. The measured lengths are written back with one update per row. The nested FileStorage
 * builds that path and only reads file metadata; nothing on disk is changed.
 */
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using Mirivex.Clr;
using System.IO;
using System;

namespace Updates
{
    public class Update_371 : Mirivex.NHibernate.IUpdateItem
    {
        public int Version => 371;

        public ILog Logger { get; set; }
        public void Update(ISessionFactory factory)
        {
            using (var session = factory.OpenSession())
            using (var transaction = session.BeginTransaction())
            {
                var files = GetПрикрепленныеФайлыЗакупки(session);
                FillSizes(files);
                UpdateПрикрепленныеФайлыЗакупки(session, files);
                
                files = GetПрикрепленныеФайлыИсполнения(session);
                FillSizes(files);
                UpdateПрикрепленныеФайлыИсполнения(session, files);
                
                Update_DBVersion(session);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Holds one row's Id and Hash as read, plus the Size that FillSizes fills in before the
        /// update.
        /// </summary>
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
		    /// Returns null rather than throwing when no file exists for the hash, leaving the
		    /// fallback to the caller.
		    /// </summary>
		    public static long? GetFileLengthByHash(string hash)
		    {
		        var fi = new FileInfo(GetFileName(hash));
		        return fi.Exists ? (long?) fi.Length : null;
		    }
		
		    /// <summary>
		    /// The hash is used directly as the file name, with no extension or subfolder.
		    /// </summary>
		    private static string GetFileName(string hash)
		    {
			    return Path.Combine(FilesPath, hash);
		    }
		
		    public static string FilesPath
		    {
			    // Combines the common application data folder with CompanyName,
			    // ЭкономЭкспертДоговорыName and FilesDirName, and is recomputed on every access.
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
            // A missing file gives Size 0, so the row is written back unchanged and still matches
            // size=0 on any later run of the same select.
            foreach (var file in files) 
                file.Size = FileStorage.GetFileLengthByHash(file.Hash) ?? 0;
        }

        private IList<ПрикрепленныйФайл> GetПрикрепленныеФайлыЗакупки(ISession session) => GetПрикрепленныеФайлы(session, "prikreplenniyfayl");

        private void UpdateПрикрепленныеФайлыЗакупки(ISession session, IList<ПрикрепленныйФайл> files) => UpdateПрикрепленныеФайлы(session, files, "prikreplenniyfayl");

        private IList<ПрикрепленныйФайл> GetПрикрепленныеФайлыИсполнения(ISession session) => GetПрикрепленныеФайлы(session, "prikreplenniydokumentobispolnenii");

        private void UpdateПрикрепленныеФайлыИсполнения(ISession session, IList<ПрикрепленныйФайл> files) => UpdateПрикрепленныеФайлы(session, files, "prikreplenniydokumentobispolnenii");

        private IList<ПрикрепленныйФайл> GetПрикрепленныеФайлы(ISession session, string tableName)
        {
            // The table name is spliced into the SQL text; the wrappers above pass only the two
            // literal table names.
            return CreateQuery(session, " SELECT Id, Hash FROM " + tableName + " where size=0")
                .List<object[]>()
                .Select(row => new ПрикрепленныйФайл { Id = Convert.ToInt32(row[0]), Hash = Convert.ToString(row[1]), })
                .ToList();
        }

        private void UpdateПрикрепленныеФайлы(ISession session, IList<ПрикрепленныйФайл> позиции, string tableName)
        {
            // The query is built once and reused; size and id are set again before each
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
            // There is no where clause, so every dbversion row receives 371.
            var query = CreateQuery(session, "update dbversion set version = :version;");
            query.SetParameter("version", Version);
            query.ExecuteUpdate();
        }

        private static ISQLQuery CreateQuery(ISession session, string sql) => (ISQLQuery)session.CreateSQLQuery(sql).SetTimeout(600);
    }
}
