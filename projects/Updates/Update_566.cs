/*
 * Moves attached files of every execution-info package from the old
 * prikreplenniydokumentobispolnenii table into separate tables for payment, delivery and
 * termination documents. The work runs in one transaction together with the dbversion bump to 566.
 * Updater first empties the three target tables, then copies each old file to the document
 * matching its type, then deletes the old table's rows. If a file has no matching document, it
 * goes to the package's delivery, else its payment, else its termination; if none exists, a new
 * empty delivery is created to hold it.
 */
using Dapper;
using Mirivex.NHibernate;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Updates
{
    internal class Update_ФайлыВИсполнении : IUpdateItem
    {
        public int Version => 566;

        public Mirivex.Clr.ILog Logger { get; set; }

        /// <summary>
        /// The file migration and the version bump share one transaction and are committed
        /// together. If anything throws, the transaction is disposed without Commit.
        /// </summary>
        public void Update(NHibernate.ISessionFactory factory)
        {
            using (var session = factory.OpenSession())
            {
                var con = session.Connection;
                using (var tx = con.BeginTransaction())
                {
                    var c = new Updater(con, Logger, tx);
                    c.Update();
                    Update_DBVersion(con, tx);
                    tx.Commit();
                }
            }
        }

        /// <summary>
        /// There is no where clause, so every row of dbversion gets the new version.
        /// </summary>
        private void Update_DBVersion(IDbConnection con, IDbTransaction tx)
        {
            con.Execute("update dbversion set version = @version", new { version = Version }, tx);
        }

        /// <summary>
        /// Holds the connection and transaction for one run. Every query passes _tx so it executes
        /// inside the caller's open transaction.
        /// </summary>
        private class Updater
        {
            private IDbConnection con;
            private string cd;
            private readonly Mirivex.Clr.ILog log;
            private readonly IDbTransaction _tx;
            private CommandDefinition findОплата;

            public Updater(IDbConnection con, Mirivex.Clr.ILog log, IDbTransaction tx)
            {
                this.con = con;
                this.log = log;
                this._tx = tx;
            }

            /// <summary>
            /// Order matters. Clearing the targets first means rows copied earlier are not
            /// duplicated on a rerun, and the old rows are deleted only after all copying is done.
            /// </summary>
            public void Update()
            {
                CleanTheHouse();
                MoveFiles();
                DumpTrash();
            }

            /// <summary>
            /// For each package, looks up its lowest-id payment and delivery documents and its
            /// termination once, then routes each of its old files by type.
            /// </summary>
            private void MoveFiles()
            {
                var list = con.Query<ИнформацияОбИсполнении>(@"select id,RastorgenieId from informaciyaobispolnenii", null, _tx);
                foreach (var ии in list)
                {
                    var оплата = FindОплата(ии.Id);
                    var поставка = FindПоставка(ии.Id);
                    var расторжение = FindРасторжение(ии.RastorgenieId);
                    // Collects files that could not be placed by type, for the fallback below.
                    var noDoc = new List<OldFile>();
                    foreach (var old in QueryOldFiles(ии.Id))
                    {
                        // Type -1 goes to termination, 0 to payment, and 1 to 3 to delivery. Any
                        // other stored value takes the default branch. Each continue skips to the
                        // next old file.
                        switch (old.TipPrikreplennogoDokumentaObIspolnenii)
                        {
                            case OldDocTyp.Расторжение:
                                if (расторжение == null)
                                {
                                    log.Error("Файл {0} с типом для расторжения, но расторжение не найдено", old.Name);
                                    noDoc.Add(old);
                                    continue;
                                }

                                InsertФайлВРасторжение(old, расторжение.Id);
                                continue;

                            case OldDocTyp.Подтверждение:
                                if (оплата == null)
                                {
                                    log.Error("Файл {0} с типом для оплаты, но документ об оплате не найден", old.Name);
                                    noDoc.Add(old);
                                    continue;
                                }

                                InsertФайлВОплату(old, оплата.Id);
                                continue;

                            case OldDocTyp.Приемка:
                            case OldDocTyp.Происхождение:
                            case OldDocTyp.РезультатЭкпертизы:

                                if (поставка == null)
                                {
                                    log.Error("Файл {0} с типом для поставки, но документ о поставке не найден", old.Name);
                                    noDoc.Add(old);
                                    continue;
                                }

                                InsertФайлВПоставку(old, поставка.Id);
                                continue;
                            default:

                                log.Error("Файл {0} с неизвестным типом", old.Name);
                                noDoc.Add(old);
                                continue;
                        }
                    }

                    // Fallback order is delivery, then payment, then termination. For example, a
                    // package with only a payment document and a file of type Приемка puts that
                    // file into the payment.
                    if (noDoc.Any())
                    {
                        log.Error("В пакете информации об исполнении {0} не для всех прикрепленных файлов найден соответствующий документ", ии.Id);

                        if (поставка != null)
                        {
                            foreach (var of in noDoc)
                            {
                                InsertФайлВПоставку(of, поставка.Id);
                            }

                            // The continue here moves on to the next package, skipping the
                            // empty-delivery creation.
                            continue;
                        }
                        else if(оплата != null)
                        {
                            foreach (var of in noDoc)
                            {
                                InsertФайлВОплату(of, оплата.Id);
                            }

                            continue;
                        }
                        else if (расторжение != null)
                        {
                            foreach (var of in noDoc)
                            {
                                InsertФайлВРасторжение(of, расторжение.Id);
                            }

                            continue;
                        }

                        // Only reached when the package has none of the three documents. The new
                        // delivery starts at Version 1 and is stamped with the local server time.
                        var newDoc = new ПустаяПоставка()
                        {
                            Data = DateTime.Now,
                            InformaciyaObIspolneniiId = ии.Id,
                            Version = 1
                        };

                        // The generated key is stored back so the files below point at the new
                        // row.
                        newDoc.Id = InsertПустаяПоставка(newDoc);
                        log.Info("Создана пустая поставка id={0}", newDoc.Id);

                        foreach (var of in noDoc)
                        {
                            log.Info("В пустую подставку {0} добавлен файл '{1}'", newDoc.Id, of.Name);
                            InsertФайлВПоставку(of, newDoc.Id);
                        }
                    }
                }
            }


            /// <summary>
            /// Returns the lowest-id payment document of the package, or null when it has none. A
            /// package with several payments gets all its files on the first one.
            /// </summary>
            private Оплата FindОплата(int informaciyaObIspolneniiId)
            {
                var sql = @"select id from dokumentoboplate 
where InformaciyaObIspolneniiId= @iiid
order by id
limit 1";

                return con.Query<Оплата>(sql, new { iiid = informaciyaObIspolneniiId }, _tx).FirstOrDefault();
            }

            /// <summary>
            /// Same as FindОплата, but for delivery documents.
            /// </summary>
            private Поставка FindПоставка(int informaciyaObIspolneniiId)
            {
                var sql = @"select id from dokumentopostavke 
where InformaciyaObIspolneniiId= @iiid
order by id
limit 1";

                return con.Query<Поставка>(sql, new { iiid = informaciyaObIspolneniiId }, _tx).FirstOrDefault();
            }

            private Расторжение FindРасторжение(int rastorgenieId)
            {
                // An id of 0 is treated as no termination and returns null without querying.
                if (rastorgenieId == 0) return null;

                var sql = @"select id from rastorgenie 
where id = @rid";

                return con.Query<Расторжение>(sql, new { rid = rastorgenieId }, _tx).FirstOrDefault();
            }

            /// <summary>
            /// Of the three target tables, only the delivery table stores the document type, so the
            /// original type survives only here.
            /// </summary>
            private void InsertФайлВПоставку(OldFile of, int поставкаId)
            {
                var newFile = new FileInПоставка()
                {
                    Description = of.Description,
                    DokumentOPostavkeId = поставкаId,
                    Hash = of.Hash,
                    Name = of.Name,
                    Size = of.Size,
                    TipPrikreplennogoDokumentaObIspolnenii = of.TipPrikreplennogoDokumentaObIspolnenii
                };

                con.Execute(
                    @"insert into prikreplenniyfaylvpostavke(Description,TipPrikreplennogoDokumentaObIspolnenii,
Name,Hash,Size,DokumentOPostavkeId)
values (@Description,@TipPrikreplennogoDokumentaObIspolnenii,
@Name,@Hash,@Size,@DokumentOPostavkeId)", newFile, _tx);
            }

            /// <summary>
            /// The payment table has no type column, so a file routed here by fallback loses its
            /// original type.
            /// </summary>
            private void InsertФайлВОплату(OldFile of, int оплатаId)
            {
                var newFile = new FileInОплата()
                {
                    Description = of.Description,
                    DokumentObOplateId = оплатаId,
                    Hash = of.Hash,
                    Name = of.Name,
                    Size = of.Size
                };

                con.Execute(
                    @"insert into prikreplenniyfaylvoplate(Description, Name,Hash,Size,DokumentObOplateId)
values (@Description, @Name,@Hash,@Size,@DokumentObOplateId)", newFile, _tx);
            }

            private void InsertФайлВРасторжение(OldFile of, int rastorgenieId)
            {
                var newFile = new FileInРасторжение()
                {
                    Description = of.Description,
                    RastorgenieId = rastorgenieId,
                    Hash = of.Hash,
                    Name = of.Name,
                    Size = of.Size
                };

                con.Execute(
                    @"insert into prikreplenniyfaylvrastorgenii(Description, Name,Hash,Size,RastorgenieId)
values (@Description, @Name, @Hash, @Size, @RastorgenieId)", newFile, _tx);
            }

            /// <summary>
            /// Inserts the row and reads its auto-increment key in the same command. LAST_INSERT_ID
            /// is per connection, so it returns this insert's id.
            /// </summary>
            private int InsertПустаяПоставка(ПустаяПоставка пустаяПоставка)
            {
                var sql = @"insert into dokumentopostavke(Version, Data, InformaciyaObIspolneniiId)
                    values (@Version, @Data, @InformaciyaObIspolneniiId);
                    select LAST_INSERT_ID()";

                var id = con.QuerySingle<int>(sql, пустаяПоставка, _tx);
                return id;
            }

            /// <summary>
            /// Loads all old attached files of one package into memory before they are routed.
            /// </summary>
            private List<OldFile> QueryOldFiles(int ииId)
            {
                var sql = @"select Id,Description, TipPrikreplennogoDokumentaObIspolnenii, Name, Hash, InformaciyaObIspolneniiId, Size
                            from prikreplenniydokumentobispolnenii
                            where InformaciyaObIspolneniiId = @iiid
                        ";
                var list = con.Query<OldFile>(sql, new { iiid = ииId }, _tx).ToList();

                return list;
            }

            /// <summary>
            /// Deletes every row of the three target tables, including rows unrelated to the old
            /// table.
            /// </summary>
            private void CleanTheHouse()
            {
                con.Execute("delete from prikreplenniyfaylvoplate", null, _tx);
                con.Execute("delete from prikreplenniyfaylvpostavke", null, _tx);
                con.Execute("delete from prikreplenniyfaylvrastorgenii", null, _tx);
            }

            /// <summary>
            /// Runs last, after all old files have been copied, and removes every row of the old
            /// table.
            /// </summary>
            private void DumpTrash()
            {
                con.Execute("delete from prikreplenniydokumentobispolnenii", null, _tx);
            }
        }

        /// <summary>
        /// Columns shared by the three target file tables. Id is not part of any insert, so the
        /// database assigns it.
        /// </summary>
        public class NewFile
        {
            public int Id { get; set; }
            public string Description { get; set; }
            public string Name { get; set; }
            public string Hash { get; set; }
            public long Size { get; set; }
        }

        public class FileInОплата : NewFile
        {
            public int DokumentObOplateId { get; set; }
        }

        /// <summary>
        /// The only target type that carries the old document type along.
        /// </summary>
        public class FileInПоставка : NewFile
        {
            public int DokumentOPostavkeId { get; set; }
            public OldDocTyp TipPrikreplennogoDokumentaObIspolnenii { get; set; }
        }

        public class FileInРасторжение : NewFile
        {
            public int RastorgenieId { get; set; }
        }

        /// <summary>
        /// Dapper maps RastorgenieId into a non-nullable int, and FindРасторжение treats 0 as "no
        /// termination".
        /// </summary>
        public class ИнформацияОбИсполнении
        {
            public int Id { get; set; }
            public int RastorgenieId { get; set; }
        }

        public class Оплата
        {
            public int Id { get; set; }
        }

        public class Поставка
        {
            public int Id { get; set; }
        }

        /// <summary>
        /// Parameter object for InsertПустаяПоставка. Id is filled from the returned key
        /// afterwards.
        /// </summary>
        public class ПустаяПоставка
        {
            public int Id { get; set; }
            public int Version { get; set; }
            public DateTime Data { get; set; }
            public int InformaciyaObIspolneniiId { get; set; }
        }

        public class Расторжение
        {
            public int Id { get; set; }
        }

        /// <summary>
        /// One row of the old attachment table. The integer type column is mapped onto OldDocTyp.
        /// </summary>
        public class OldFile
        {
            public int Id { get; set; }
            public int InformaciyaObIspolneniiId { get; set; }
            public string Description { get; set; }
            public OldDocTyp TipPrikreplennogoDokumentaObIspolnenii { get; set; }
            public string Name { get; set; }
            public string Hash { get; set; }
            /// <summary>
            /// Размер файла в байтах.
            /// </summary>
            public long Size { get; set; }
        }

        /// <summary>
        /// Values equal the integers stored in the old type column. -1 is termination, 0 is
        /// payment, and 1 to 3 are delivery types, matching the switch in MoveFiles.
        /// </summary>
        public enum OldDocTyp
        {
            Расторжение = -1,//Расторжение контракта
            Подтверждение = 0,//Подтверждение оплаты
            Приемка = 1,//Акт приемки
            Происхождение = 2,//Документ о происхождении
            РезультатЭкпертизы = 3,//Результат экспертизы
        }
    }
}
