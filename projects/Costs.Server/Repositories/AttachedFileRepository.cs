/*
 * Gathers the hashes of stored files that database records still reference, and looks up the hash
 * for a single record. GetUsedFileHashes opens one unit of work and runs one query per owner kind:
 * upload tasks, then six attachment entity types. It tags each hash with a link kind and, for
 * attachments, a file name, then merges entries that share a hash so each hash is listed once with
 * all its links. FindHash opens its own unit of work and switches on the owner type to a
 * per-entity query for one record's hash. Both methods reach the NHibernate session by casting the
 * unit of work to NHUnitOfWork.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Server.Core.BackendServices.FileStore;
using NHibernate.Linq;
using Mirivex.Domain;
using Mirivex.NHibernate;

namespace Costs.Server.Repositories {
	internal class AttachedFileRepository : IAttachedFileRepository {
		/// <summary>
		/// The repository keeps no session of its own; each public method creates a unit of work
		/// from this factory and disposes it before returning.
		/// </summary>
		private readonly IUnitOfWorkFactory _unitOfWorkFactory;

    public AttachedFileRepository(IUnitOfWorkFactory unitOfWorkFactory) {
      _unitOfWorkFactory = unitOfWorkFactory;
    }


    /// <summary>
    /// Builds a flat list of per-record entries inside the unit of work, then groups it by hash
    /// after the unit of work is disposed. The grouping only touches data already in memory.
    /// </summary>
    public ICollection<FileStorageItemExtraInfo> GetUsedFileHashes()
    {
      var result = new List<FileStorageItemExtraInfo>();

      using(IUnitOfWork unitOfWork = _unitOfWorkFactory.Create())
      {
        // The session is valid only inside this using block. Every helper ends in ToList, and
        // AddRange enumerates at once, so no deferred query runs after disposal.
        var session = (unitOfWork as NHUnitOfWork).Session;

        result.AddRange(
          GetUploadTaskFileHashes(session)
            .Select(hash => {
                    var info = new FileStorageItemExtraInfo();
                    info.hash = hash.Hash;
                    info.links =
                      new[]
                      {
                        new FileStorageItemExtraInfo.LinkInfo()
                        {
                          // Upload-task links carry no file name. The kind comes only from whether
                          // the hash was a request or a response document.
                          kind =
                            hash.Kind == AttachedFileRepository.UploadTaskAttachedFileHash.FileKind.Request
                              ? FileStorageItemExtraInfo.LinkKind.UploadTaskRequest
                              : FileStorageItemExtraInfo.LinkKind.UploadTaskResponse
                        }
                      };

                    return info;
                  }));

        // Each attachment entry gets exactly one link holding the record's file name and a kind
        // naming the owning entity. The five blocks below follow the same shape and differ only in
        // query and kind.
        result.AddRange(GetПоставкаFileHashes(session)
          .Select(hash => {
                    var info = new FileStorageItemExtraInfo();
                    info.hash = hash.Hash;
                    info.links =
                                 new[]
                                 {
                                   new FileStorageItemExtraInfo.LinkInfo()
                                   {fileName = hash.Name, kind = FileStorageItemExtraInfo.LinkKind.Postavka}
                                 };

                    return info;
                  }));
        result.AddRange(GetОплатаFileHashes(session)
          .Select(hash => {
                    var info = new FileStorageItemExtraInfo();
                    info.hash = hash.Hash;
                    info.links =
                                 new[]
                                 {
                                   new FileStorageItemExtraInfo.LinkInfo()
                                   {fileName = hash.Name, kind = FileStorageItemExtraInfo.LinkKind.Oplata}
                                 };

                    return info;
                  }));
        result.AddRange(GetНеустойкаFileHashes(session)
          .Select(hash => {
                    var info = new FileStorageItemExtraInfo();
                    info.hash = hash.Hash;
                    info.links =
                                 new[]
                                 {
                                   new FileStorageItemExtraInfo.LinkInfo()
                                   {fileName = hash.Name, kind = FileStorageItemExtraInfo.LinkKind.Neustoika}
                                 };

                    return info;
                  }));
        result.AddRange(GetРасторжениеFileHashes(session)
          .Select(hash => {
                    var info = new FileStorageItemExtraInfo();
                    info.hash = hash.Hash;
                    info.links =
                                 new[]
                                 {
                                   new FileStorageItemExtraInfo.LinkInfo()
                                   {fileName = hash.Name, kind = FileStorageItemExtraInfo.LinkKind.Rastorzenie}
                                 };

                    return info;
                  }));
        result.AddRange(GetПрекращениеОбязательствFileHashes(session)
          .Select(hash => {
                    var info = new FileStorageItemExtraInfo();
                    info.hash = hash.Hash;
                    info.links =
                                 new[]
                                 {
                                   new FileStorageItemExtraInfo.LinkInfo()
                                   {fileName = hash.Name, kind = FileStorageItemExtraInfo.LinkKind.PrekraschenieObyazatelstv}
                                 };

                    return info;
                  }));
        result.AddRange(GetЗакупкаFileHashes(session)
          .Select(hash => {
                    var info = new FileStorageItemExtraInfo();
                    info.hash = hash.Hash;
                    info.links =
                                 new[]
                                 {
                                   new FileStorageItemExtraInfo.LinkInfo()
                                   {fileName = hash.Name, kind = FileStorageItemExtraInfo.LinkKind.Zakupka}
                                 };

                    return info;
                  }));
      }

      // Suppose the same hash is found once in a Поставка attachment and once in an Оплата
      // attachment. That gives two list entries and one group, which becomes a single entry with
      // two links. Enumerable.GroupBy also groups null keys, so attachment rows with a null hash
      // collapse into one entry.
      return result
        .GroupBy(x => x.hash)
        .Select(g => {
                  // A hash seen once keeps its original entry object rather than a rebuilt copy.
                  if(g.Count() == 1) return g.First();

                  var info = new FileStorageItemExtraInfo();
                  info.hash = g.Key;
                  info.links = g.SelectMany(x => x.links).ToArray();

                  return info;
                })
        .ToArray();
    }

    /// <summary>
    /// Returns the hash of the record with id fileid in the table chosen by ownerType. It returns
    /// null when no such row exists, and also for AttachedFileToРасторжениеДС and None. It throws
    /// NotImplementedException for the two agreement owner types and for any value not listed.
    /// </summary>
    public string FindHash(
      FileOwnerType ownerType,
      int fileid)
    {
      using(IUnitOfWork unitOfWork = _unitOfWorkFactory.Create())
      {
        var session = (unitOfWork as NHUnitOfWork).Session;

        switch(ownerType)
        {
        case FileOwnerType.AttachedFileToСоглашения:
        case FileOwnerType.AttachedFileToДополнительноеСоглашение:
          throw new NotImplementedException();
        case FileOwnerType.Поставка:
          return GetПоставкаFileHash(fileid, session);
        case FileOwnerType.Оплата:
          return GetОплатаFileHash(fileid, session);
        case FileOwnerType.Неустойка:
          return GetНеустойкаFileHash(fileid, session);
        case FileOwnerType.Расторжение:
          return GetРасторжениеFileHash(fileid, session);
        case FileOwnerType.ПрекращениеОбязательств:
          return GetПрекращениеОбязательствFileHash(fileid, session);
        case FileOwnerType.AttachedFileToРасторжениеДС:
          return null;
        case FileOwnerType.Закупка:
          return GetЗакупкаFileHash(fileid, session);
        case FileOwnerType.None:
          return null;
        default:
          throw new NotImplementedException();
        }
      }
    }

	  /// <summary>
	  /// NHibernate LINQ turns the filter and projection into the query, so only the hash is read.
	  /// FirstOrDefault yields null when no row matches.
	  /// </summary>
	  private string GetЗакупкаFileHash(int fileid, NHibernate.ISession session) {
	    return session.Query<ПрикрепленныйФайлВЗакупке>().Where(x => x.Id == fileid).Select(x => x.FileInfo.Hash)
                .FirstOrDefault();
    }
	  /// <summary>
	  /// ToList loads full entities first, so the projection runs in memory. The cast to
	  /// ПрикрепленныйФайлBase exposes FileInfo.Hash and Name. A result is produced for every row,
	  /// with no filtering of empty hashes.
	  /// </summary>
	  private IEnumerable<NamedFileHash> GetЗакупкаFileHashes(NHibernate.ISession session) {
	    return session.Query<ПрикрепленныйФайлВЗакупке>().ToList().Select(x => new NamedFileHash{Hash = ((ПрикрепленныйФайлBase)x).FileInfo.Hash, Name = ((ПрикрепленныйФайлBase)x).Name}).ToList();
    }
    private string GetРасторжениеFileHash(int fileid, NHibernate.ISession session) {
	    return session.Query<Domain.Контракты.ПрикрепленныйФайлВРасторжении>().Where(x => x.Id == fileid).Select(x => x.FileInfo.Hash)
                .FirstOrDefault();
    }
    private string GetПрекращениеОбязательствFileHash(int fileid, NHibernate.ISession session) {
	    return session.Query<Domain.Контракты.ПрикрепленныйФайлВПрекращенииОбязательств>().Where(x => x.Id == fileid).Select(x => x.FileInfo.Hash)
                .FirstOrDefault();
    }
    private IEnumerable<NamedFileHash> GetРасторжениеFileHashes(NHibernate.ISession session) {
	    return session.Query<Domain.Контракты.ПрикрепленныйФайлВРасторжении>().ToList().Select(x => new NamedFileHash{Hash =((ПрикрепленныйФайлBase)x).FileInfo.Hash, Name = ((ПрикрепленныйФайлBase)x).Name}).ToList();
    }
    private IEnumerable<NamedFileHash> GetПрекращениеОбязательствFileHashes(NHibernate.ISession session) {
	    return session.Query<Domain.Контракты.ПрикрепленныйФайлВПрекращенииОбязательств>().ToList().Select(x => new NamedFileHash{Hash = ((ПрикрепленныйФайлBase)x).FileInfo.Hash, Name = ((ПрикрепленныйФайлBase)x).Name}).ToList();
    }
    private string GetНеустойкаFileHash(int fileid, NHibernate.ISession session) {
	    return session.Query<Domain.Контракты.ПрикрепленныйФайлВНеустойке>().Where(x => x.Id == fileid).Select(x => x.FileInfo.Hash)
                .FirstOrDefault();
    }
    private IEnumerable<NamedFileHash> GetНеустойкаFileHashes(NHibernate.ISession session) {
	    return session.Query<Domain.Контракты.ПрикрепленныйФайлВНеустойке>().ToList().Select(x => new NamedFileHash{Hash = ((ПрикрепленныйФайлBase)x).FileInfo.Hash, Name = ((ПрикрепленныйФайлBase)x).Name}).ToList();
    }
    private string GetОплатаFileHash(int fileid, NHibernate.ISession session) {
	    return session.Query<Domain.Контракты.ПрикрепленныйФайлВОплате>().Where(x => x.Id == fileid).Select(x => x.FileInfo.Hash)
                .FirstOrDefault();
    }
    private IEnumerable<NamedFileHash> GetОплатаFileHashes(NHibernate.ISession session) {
	    return session.Query<Domain.Контракты.ПрикрепленныйФайлВОплате>().ToList().Select(x => new NamedFileHash{Hash = ((ПрикрепленныйФайлBase)x).FileInfo.Hash, Name = ((ПрикрепленныйФайлBase)x).Name}).ToList();
    }

    /// <summary>
    /// Pairs a file hash with the name recorded for it. It is used only between the per-entity
    /// queries and GetUsedFileHashes.
    /// </summary>
    private struct NamedFileHash {
      public string Hash;
      public string Name;
    }
    private string GetПоставкаFileHash(int fileid, NHibernate.ISession session) {
	    return session.Query<Domain.Контракты.ПрикрепленныйФайлВПоставке>().Where(x => x.Id == fileid).Select(x => x.FileInfo.Hash)
                .FirstOrDefault();
    }
    /// <summary>
    /// Unlike the other attachment queries, this one takes the name from FileInfo.Name rather than
    /// the attachment's own Name.
    /// </summary>
    private IEnumerable<NamedFileHash> GetПоставкаFileHashes(NHibernate.ISession session) {
	    return session.Query<Domain.Контракты.ПрикрепленныйФайлВПоставке>().ToList().Select(x => new NamedFileHash{Hash = ((ПрикрепленныйФайлBase)x).FileInfo.Hash, Name = ((ПрикрепленныйФайлBase)x).FileInfo.Name}).ToList();
    }

    /// <summary>
    /// One query reads both the request and response document hashes of every upload task. All
    /// request entries come first, then all response entries. Null or empty hashes are dropped, so
    /// a task with a request hash but no response hash yields one Request entry.
    /// </summary>
    private IEnumerable<UploadTaskAttachedFileHash> GetUploadTaskFileHashes(NHibernate.ISession session)
    {
      var taskHashes = session.Query<Costs.Domain.ИнтеграцияООС.UploadTask>()
        .Select(x => new {req = x.RequestDocumentInfo.Hash, resp = x.ResponseContentInfo.Hash})
        .ToList();

      return taskHashes
        .Select(x => new UploadTaskAttachedFileHash(){Hash = x.req, Kind = UploadTaskAttachedFileHash.FileKind.Request})
        .Concat(taskHashes
        .Select(x => new UploadTaskAttachedFileHash(){Hash = x.resp, Kind = UploadTaskAttachedFileHash.FileKind.Response}))
        .Where(x => !string.IsNullOrEmpty(x.Hash))
        .ToList();
    }

    /// <summary>
    /// Holds one upload-task hash and records which of the task's two documents it came from.
    /// </summary>
    private struct UploadTaskAttachedFileHash {
      public string Hash;
      public FileKind Kind;
      public enum FileKind {
        Request = 1,
        Response = 2
      }
    }
	}
}
