/*
 * Carries user-entered execution data from a previously stored contract into a freshly imported
 * version of the same contract. Payment and delivery documents in the new contract are matched
 * against the old ones by date and number, and the old notes, details and file copies are written
 * onto the matches. Penalty files are copied onto matching new penalties. If several new
 * executions carry a termination, they are folded into one of them. A final pass removes duplicate
 * attachments that these copies may have created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты {
    public static class PurchaseDataPreserver {
        /// <summary>
        /// Mutates only preserveTo and the objects it reaches; preserveFrom is read as the source.
        /// The steps run in a fixed order: documents, penalties, terminations, then de-duplication.
        /// De-duplication has to come last so that it also sees the files copied by the earlier
        /// steps.
        /// </summary>
        public static void PreserveИсполнения(Контракт preserveTo, Контракт preserveFrom) {
            // Either contract may be absent, for example when there is no stored version yet; then
            // there is nothing to carry over.
            if (preserveTo == null || preserveFrom == null) {
                return;
            }

            var информацияОбИсполнении = preserveFrom.ИнформацияОбИсполнении;
            // The old documents are flattened across all executions and materialized, so a new
            // document can match an old one from any execution, not only its own counterpart.
            var documentsDetailsОбОплате = информацияОбИсполнении.SelectMany(исполнение => исполнение.ДокументыОбОплате).ToList();
            var documentsDetailsОПоставке = информацияОбИсполнении.SelectMany(исполнение => исполнение.ДокументыОПоставке).ToList();

            // Each new payment document looks for its match in the flat list of old ones; new
            // documents without a match are left untouched.
            foreach(var documentDetailОбОплате in Maybe.WithEnumerable(preserveTo.ИнформацияОбИсполнении).SelectMany(исполнение => исполнение.ДокументыОбОплате)) {
                PreserveДокументОбОплате(documentDetailОбОплате, documentsDetailsОбОплате);
            }
            foreach(var documentДетальОПоставке in Maybe.WithEnumerable(preserveTo.ИнформацияОбИсполнении).SelectMany(исполнение => исполнение.ДокументыОПоставке)) {
                PreserveДокументОПоставке(documentДетальОПоставке, documentsDetailsОПоставке);
            }
            //Неустойки
            var unusedНеустойкиToReturn = Maybe.WithEnumerable(preserveTo.ИнформацияОбИсполнении).SelectMany(исполнение => исполнение.Неустойки).ToList();

            // Every old penalty is paired with a new one, and its files are appended to that new
            // penalty. Old penalties are skipped only when the contract has no new penalties at
            // all.
            foreach(var неустойка in информацияОбИсполнении.SelectMany(исполнение => исполнение.Неустойки).ToList()) {
                var correspondingNew = FindНеустойка(unusedНеустойкиToReturn, неустойка);
                if(correspondingNew == null) {
                    continue;
                }
                PreserveНеустойка(неустойка, correspondingNew);
            }
            //Расторжение
            var исполненияСРасторжениями = preserveTo.ИнформацияОбИсполнении.Where(x => x.Расторжение != null).ToList();
            // Merging only matters when two or more executions hold a termination; with one or
            // none there is nothing to fold.
            if(исполненияСРасторжениями.Count >= 2) {
                PreserveРасторжение(исполненияСРасторжениями);
            }

            // Runs over the new contract's executions, after all copies above have been added.
            DeleteDuplicatedFiles(preserveTo.ИнформацияОбИсполнении);
        }

        private static void DeleteDuplicatedFiles(ICollection<ИнформацияОбИсполнении> информацияОбИсполнении) {
            foreach(var ии in информацияОбИсполнении) {
                DeleteDuplicatedFiles(ии);
            }
        }
        /// <summary>
        /// A termination may be absent, so its files are checked for null first; penalties and
        /// documents are walked directly.
        /// </summary>
        private static void DeleteDuplicatedFiles(ИнформацияОбИсполнении ии) {
            if(ии.Расторжение?.Файлы != null) {
                DeleteDuplicatedFilesInФайлы(ии.Расторжение.Файлы);
            }
            foreach(var ия in ии.Неустойки) {
                DeleteDuplicatedFilesInФайлы(ия.Файлы);
            }
            foreach(var до in ии.ДокументыОбОплате) {
                DeleteDuplicatedFilesInФайлы(до.Файлы);
            }
            foreach(var дп in ии.ДокументыОПоставке) {
                DeleteDuplicatedFilesInФайлы(дп.Файлы);
            }
        }

        private static void DeleteDuplicatedFilesInФайлы(ICollection<ПрикрепленныйФайлВОплате> файлы) {
            // Two files count as duplicates when description, file name, file size and hash are
            // all equal. Distinct keeps the first occurrence of each group in its original order.
            // The collection is cleared and refilled in place rather than replaced, so the owning
            // object keeps the same collection instance.
            var comparer = new MirivexLambdaEqualityComparer<ПрикрепленныйФайлВОплате>(x => x.Size.GetHashCode(), (x, y) => x.Description == y.Description && x.FileInfo.Name == y.FileInfo.Name && x.FileInfo.Size == y.FileInfo.Size && x.FileInfo.Hash == y.FileInfo.Hash);
            var распарсенныеФайлы = файлы.Distinct(comparer).ToList();
            файлы.Clear();
            распарсенныеФайлы.ForEach(x => файлы.Add(x));
        }

        private static void DeleteDuplicatedFilesInФайлы(ICollection<ПрикрепленныйФайлВПоставке> файлы) {
            // Delivery attachments also compare the attached-document type, so the same file
            // attached under two different types is kept twice.
            var comparer = new MirivexLambdaEqualityComparer<ПрикрепленныйФайлВПоставке>(x => x.Size.GetHashCode(), (x, y) => x.Description == y.Description && x.FileInfo.Name == y.FileInfo.Name && x.FileInfo.Size == y.FileInfo.Size && x.FileInfo.Hash == y.FileInfo.Hash && x.ТипПрикрепленногоДокументаОбИсполнении == y.ТипПрикрепленногоДокументаОбИсполнении);
            var распарсенныеФайлы = файлы.Distinct(comparer).ToList();
            файлы.Clear();
            распарсенныеФайлы.ForEach(x => файлы.Add(x));
        }

        private static void DeleteDuplicatedFilesInФайлы(ICollection<ПрикрепленныйФайлВРасторжении> файлы) {
            var comparer = new MirivexLambdaEqualityComparer<ПрикрепленныйФайлВРасторжении>(x => x.Size.GetHashCode(), (x, y) => x.Description == y.Description && x.FileInfo.Name == y.FileInfo.Name && x.FileInfo.Size == y.FileInfo.Size && x.FileInfo.Hash == y.FileInfo.Hash);
            var распарсенныеФайлы = файлы.Distinct(comparer).ToList();
            файлы.Clear();
            распарсенныеФайлы.ForEach(x => файлы.Add(x));
        }

        private static void DeleteDuplicatedFilesInФайлы(ICollection<ПрикрепленныйФайлВНеустойке> файлы) {
            var comparer = new MirivexLambdaEqualityComparer<ПрикрепленныйФайлВНеустойке>(x => x.Size.GetHashCode(), (x, y) => x.Description == y.Description && x.FileInfo.Name == y.FileInfo.Name && x.FileInfo.Size == y.FileInfo.Size && x.FileInfo.Hash == y.FileInfo.Hash);
            var распарсенныеФайлы = файлы.Distinct(comparer).ToList();
            файлы.Clear();
            распарсенныеФайлы.ForEach(x => файлы.Add(x));
        }

        private static void PreserveРасторжение(List<ИнформацияОбИсполнении> исполненияСРасторжениями) {
            // The termination kept is on the execution with the latest publication date. Example:
            // dates 1 March, 5 March and none, so the 5 March execution is kept and the other two
            // are merged into it.
            var неделимоеИсполнениеPreserved = исполненияСРасторжениями.Where(x => x.ДатаПубликацииСведений != null).OrderByDescending(x => x.ДатаПубликацииСведений).FirstOrDefault();
            if(неделимоеИсполнениеPreserved == null) {
                // Reached only when no execution has a publication date. The highest edition
                // number wins, and a missing number counts as 0. First cannot fail here, because
                // at least two executions exist and all of them are undated.
                неделимоеИсполнениеPreserved = исполненияСРасторжениями.Where(x => x.ДатаПубликацииСведений == null).OrderByDescending(x => x.НомерРедакции.GetValueOrDefault()).First();
            }
            var preserved = неделимоеИсполнениеPreserved;
            // Every execution except the kept one is merged into it and loses its termination.
            var purged = исполненияСРасторжениями.Except(new List<ИнформацияОбИсполнении> { preserved });
            foreach(var отбрасываемоеИсполнение in purged) {
                PreserveРасторжение(preserved, отбрасываемоеИсполнение);
            }
        }

        private static void PreserveРасторжение(ИнформацияОбИсполнении исполнениеPreservedРасторжения, ИнформацияОбИсполнении исполнениеPurgedРасторжения) {
            var расторжениеPreserved = исполнениеPreservedРасторжения.Расторжение;
            var расторжениePurged = исполнениеPurgedРасторжения.Расторжение;
            // A differing decision date from the discarded termination overwrites the kept one,
            // but only if it is set, so a null never erases a known date. When several executions
            // are merged, the last one processed wins.
            if(расторжениеPreserved.ДатаРешения != расторжениePurged.ДатаРешения) {
                if(расторжениePurged.ДатаРешения != null) {
                    расторжениеPreserved.ДатаРешения = расторжениePurged.ДатаРешения;
                }
            }
            if(расторжениеPreserved.ПричинаРасторженияКонтрактаДопТекст != расторжениePurged.ПричинаРасторженияКонтрактаДопТекст) {
                // The additional reason text follows the same rule: only non-empty text replaces
                // the kept value.
                if(!string.IsNullOrEmpty(расторжениePurged.ПричинаРасторженияКонтрактаДопТекст)) {
                    расторжениеPreserved.ПричинаРасторженияКонтрактаДопТекст = расторжениePurged.ПричинаРасторженияКонтрактаДопТекст;
                }
            }
            if(расторжениePurged.Файлы.Any()) {
                // Copies are added rather than the original file objects, so the attachments are
                // not shared between two terminations.
                foreach(var файлУстойки in расторжениePurged.Файлы.Select(x => x.CreateCopy())) {
                    расторжениеPreserved.Файлы.Add(файлУстойки);
                }
            }
            // Clearing the termination leaves exactly one execution with a termination on the
            // contract.
            исполнениеPurgedРасторжения.Расторжение = null;
        }

        private static void PreserveНеустойка(Неустойка неустойкаOld, Неустойка correspondingNewНеустойка) {
            // Only the files are carried over; all other penalty fields keep the newly imported
            // values.
            correspondingNewНеустойка.AddFiles(неустойкаOld.Файлы.Select(x => x.CreateCopy()));
        }

        private static HashSet<string> filterIgnoreList = new HashSet<string> { "б/н", "б\\н", 
                                                                                "заключение", "б", "заключение о приемке", "-", "без номера",
                                                                                "акт приемки оказанных услуг № б/н",
                                                                                "акт приемки оказанных услуг № б\\н",
                                                                                "акт оказанных услуг № б/н",
                                                                                "акт оказанных услуг № б\\н",
                                                                                "акт сдачи-приемки оказанных услуг № б/н",
                                                                                "акт сдачи-приемки оказанных услуг № б\\н",
                                                                                "акт сдачи-приемки № б/н",
                                                                                "акт сдачи-приемки № б\\н",
                                                                                "акт приемки № б/н",
                                                                                "акт приемки № б\\н", "счет-фактура", "бн",
                                                                                "б/н, акт сдачи-приемки товара",
                                                                                "б\\н, акт сдачи-приемки товара",
                                                                                "б/н, акт сдачи-приемки работ",
                                                                                "б\\н, акт сдачи-приемки работ",
                                                                                "б/н, акт сдачи-приемки услуг",
                                                                                "б\\н, акт сдачи-приемки услуг",
                                                                                "б/н, акт оказанных услуг",
                                                                                "б\\н, акт оказанных услуг",
                                                                                "акт сдачи-приемки товара, б/н",
                                                                                "акт сдачи-приемки товара, б\\н",
                                                                                "б/н, акт приема-передачи оказанных услуг",
                                                                                "б\\н, акт приема-передачи оказанных услуг",
                                                                                "б/н, акт сдачи-приемки выполненных работ",
                                                                                "б\\н, акт сдачи-приемки выполненных работ"};
        /// <summary>
        /// Returns null only when there are no new penalties.
        /// </summary>
        private static Неустойка FindНеустойка(List<Неустойка> неустойкиNew, Неустойка неустойкаOld) {
            if(неустойкиNew == null || !неустойкиNew.Any()) {
                return null;
            }
            //постфактум находим аналоги
            var result = неустойкиNew.FirstOrDefault(x => x.Начисление?.ДокументОНеустойке?.DocumentName == неустойкаOld.Начисление?.ДокументОНеустойке?.DocumentName
                                                                && x.Начисление?.PenaltyReasonCode == неустойкаOld.Начисление?.PenaltyReasonCode);
            if(result != null) {
                return result;
            }
            // With no match, the first new penalty receives the old files. This means several
            // unmatched old penalties can all land on the same new one.
            return неустойкиNew.First();
        }

        /// <summary>
        /// Public batch form of the single delivery-document merge; every target in the first list
        /// is matched against the second.
        /// </summary>
        public static void PreserveДокументыОПоставке(List<ДокументОПоставке> mergeInДокументыОПоставке, List<ДокументОПоставке> документыОПоставке) {
            foreach(var mergeInДокументОПоставке in mergeInДокументыОПоставке) {
                PreserveДокументОПоставке(mergeInДокументОПоставке, документыОПоставке);
            }
        }

        public static void PreserveДокументОбОплате(ДокументОбОплате mergeInДокументОбОплате, List<ДокументОбОплате> документыОбОплате) {
            // A match needs the same date and non-blank numbers on both sides, and the old number
            // must contain the new one as a substring. Example: new "15" matches old "Акт 15", but
            // also "115". The first such old document wins.
            var коррПринимающее = документыОбОплате.FirstOrDefault(x => x.Дата == mergeInДокументОбОплате.Дата && !string.IsNullOrWhiteSpace(x.НомерДокумента) && !string.IsNullOrWhiteSpace(mergeInДокументОбОплате.НомерДокумента) && x.НомерДокумента.Contains(mergeInДокументОбОплате.НомерДокумента));
            if(коррПринимающее == null) {
                return;
            }
            // Note and improper-execution information are copied even when the old values are
            // null.
            mergeInДокументОбОплате.Примечание = коррПринимающее.Примечание;
            mergeInДокументОбОплате.ИнформацияОНенадлежащемИсполнении = коррПринимающее.ИнформацияОНенадлежащемИсполнении;
            // Details are replaced, not merged: the new document ends with exactly the old
            // document's detail items, and the same detail objects are now reachable from both
            // documents.
            mergeInДокументОбОплате.Детали.Clear();
            foreach(var оплатаДетализация in коррПринимающее.Детали) {
                mergeInДокументОбОплате.Детали.Add(оплатаДетализация);
            }
            // File copies replace the document's files through SetFiles.
            mergeInДокументОбОплате.SetFiles(коррПринимающее.Файлы.Select(x => x.CreateCopy()));
        }

        public static void PreserveДокументОПоставке(ДокументОПоставке mergeInДокументОПоставке, List<ДокументОПоставке> документыОПоставке) {
            // Unlike payments, the old number only has to be non-empty. A new document with an
            // empty number matches any old one with the same date and type, while a non-empty new
            // number must be contained in the old one. The type codes are compared with static
            // Equals, so two null codes also match.
            var коррПринимающее = документыОПоставке.FirstOrDefault(x => x.Дата == mergeInДокументОПоставке.Дата && !string.IsNullOrEmpty(x.НомерДокумента) && 
            (string.IsNullOrEmpty(mergeInДокументОПоставке.НомерДокумента) || x.НомерДокумента.Contains(mergeInДокументОПоставке.НомерДокумента)) && Equals(x.КодТипаДокумента, mergeInДокументОПоставке.КодТипаДокумента));
            if(коррПринимающее == null) {
                return;
            }
            // Only the note and the files are carried over; the other delivery fields keep the
            // imported values.
            mergeInДокументОПоставке.Примечание = коррПринимающее.Примечание;
            mergeInДокументОПоставке.SetFiles(коррПринимающее.Файлы.Select(x => x.CreateCopy()));
        }
    }
}
