/*
 * Imports reference data that arrives with procurement documents (trade organizers, КБК codes,
 * funding sources, suppliers, responsible persons, budget articles and procurement methods) inside
 * a unit of work supplied by the caller. Each Update method builds an equality comparer for its
 * entity type. It passes that comparer, the matching repository and the incoming batch to a
 * BatchEntityImporter's SaveNewEntities call. For funding sources and responsible persons, a
 * non-empty result from that call triggers the caller's security check for updating that type.
 * FlushAndClear is a separate extension that flushes an NHibernate unit of work and empties its
 * session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.Infrastructure.Repositories;
using Costs.Infrastructure.Tools;
using Costs.Server.Repositories;
using Costs.Server.Security;
using NHibernate;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.NHibernate;

namespace Costs.Server.Controllers.Adapters
{
    public class EntityImporterFacade : IEntityImporterFacade
    {
        private readonly IRepository<ОрганизаторТоргов> организаторТорговRepository;
        private readonly IRepository<ИсточникФинансирования> источникФинансированияRepository;
        private readonly IRepository<Статья> статьяRepository;
        private readonly IКБКRepository кбкRepository;
        private readonly IRepository<Поставщик> поставщикRepository;
        private readonly IRepository<ОтветственноеЛицо> ответственноеЛицоRepository;
        private readonly IСпособЗакупкиRepository способЗакупкиRepository;

        public EntityImporterFacade(IRepository<ОрганизаторТоргов> организаторТорговRepository,
            IRepository<ИсточникФинансирования> источникФинансированияRepository,
            IRepository<Статья> статьяRepository,
            IКБКRepository кбкRepository,
            IRepository<Поставщик> поставщикRepository,
            IRepository<ПлатежныеРеквизиты> реквизитыRepository,
            IRepository<ОтветственноеЛицо> ответственноеЛицоRepository,
            IСпособЗакупкиRepository способЗакупкиRepository)
        {
            this.организаторТорговRepository = организаторТорговRepository;
            this.источникФинансированияRepository = источникФинансированияRepository;
            this.статьяRepository = статьяRepository;
            this.кбкRepository = кбкRepository;
            this.поставщикRepository = поставщикRepository;
            this.ответственноеЛицоRepository = ответственноеЛицоRepository;
            this.способЗакупкиRepository = способЗакупкиRepository;
        }

        public void UpdateОрганизаторыТоргов(IUnitOfWork uow, IEnumerable<ОрганизаторТоргов> организаторы)
        {
            // Organizers are matched by РеестровыйНомерВСПЗ using ordinal, case-sensitive
            // comparison. A null number hashes to 0, and two organizers with null numbers compare
            // equal, so this comparer treats all of them as the same entity.
            var organizatorComparer = new MirivexLambdaEqualityComparer<ОрганизаторТоргов>(
                x => x.РеестровыйНомерВСПЗ?.GetHashCode() ?? 0,
                (x, y) => string.Equals(x.РеестровыйНомерВСПЗ, y.РеестровыйНомерВСПЗ));

            var importer =
                new BatchEntityImporter<ОрганизаторТоргов>(организаторТорговRepository, organizatorComparer);

            importer.SaveNewEntities(организаторы, uow);
        }

        public void UpdateКБК(IUnitOfWork uow, IEnumerable<КБК> кбкList)
        {
            var equalityComparer = new MirivexLambdaEqualityComparer<КБК>(КБКEquals);
            var importer = new BatchEntityImporter<КБК>(кбкRepository, equalityComparer);
            importer.SaveNewEntities(кбкList, uow);
        }

        /// <summary>
        /// Two КБК match when their Код values are equal under current-culture ignore-case rules
        /// and their ТипКБК is the same. For example, codes "ab1" and "AB1" of one type match, but
        /// the same code with two different types does not.
        /// </summary>
        private bool КБКEquals(КБК left, КБК right) => 
            string.Equals(left.Код, right.Код, StringComparison.CurrentCultureIgnoreCase) && left.ТипКБК == right.ТипКБК;

        public void UpdateИсточникиФинансирования(IUnitOfWork uow, IEnumerable<ИсточникФинансирования> источникиФинансирования, ICostsSecurityManager costsSecurityManager, Costs.Domain.Security.ISecurityUser user)
        {
            // Funding sources match by Наименование after trimming, case-insensitively under
            // invariant culture, so " Budget " and "budget" are equal. Наименование must be
            // non-null on both sides because Trim is called on it directly.
            IEqualityComparer<ИсточникФинансирования> источникФинансированияComparer = new MirivexLambdaEqualityComparer<ИсточникФинансирования>((x, y) => string.Equals(x.Наименование.Trim(), y.Наименование.Trim(), StringComparison.InvariantCultureIgnoreCase));
            var importer = new BatchEntityImporter<ИсточникФинансирования>(источникФинансированияRepository, источникФинансированияComparer);

            // The update permission is checked only when SaveNewEntities returns a non-empty
            // collection. The check runs after the save, within the same unit of work.
            if (importer.SaveNewEntities(источникиФинансирования, uow).Count > 0){
                costsSecurityManager.CheckUpdate<ИсточникФинансирования>(user);
            }
        }
        public void UpdateПоставщики(IUnitOfWork uow, IEnumerable<Поставщик> поставщики, ICostsSecurityManager costsSecurityManager, Costs.Domain.Security.ISecurityUser user, IEqualityComparer<Поставщик> поставщикComparer)
        {
            var importer = new BatchEntityImporter<Поставщик>(поставщикRepository, поставщикComparer);
            var поставщикиList = поставщики.ToList();
            importer.SaveNewEntities(поставщикиList, uow);
        }
        /// <summary>
        /// Two nulls are equal and a single null is not. Otherwise Наименование must match after
        /// trimming, case-insensitively under invariant culture, and ИНН and КПП must each match
        /// after trimming with exact ==. Example: names " Abc" and "abc" with equal ИНН but КПП "1"
        /// and "2" are different suppliers.
        /// </summary>
        public static bool DefaultПоставщикComparerFunc(Поставщик left, Поставщик right)
        {
            if (left == null && right == null)
                return true;
            if (left == null || right == null)
                return false;
            // определим равество все ключевых свойств
            if (string.Equals(left.Наименование.With(x => x.Trim()), right.Наименование.With(x => x.Trim()),
                    StringComparison.InvariantCultureIgnoreCase))
            {
                if (left.ИНН.With(x => x.Trim()) == right.ИНН.With(x => x.Trim()))
                {
                    return left.КПП.With(x => x.Trim()) == right.КПП.With(x => x.Trim());
                }
            }
            return false;
        }

        /// <summary>
        /// Static and settable, so assigning it changes the default for every user of this class in
        /// the process.
        /// </summary>
        public static IEqualityComparer<Поставщик> DefaultПоставщикComparer { get; set; } = new MirivexLambdaEqualityComparer<Поставщик>(DefaultПоставщикComparerFunc);

        public void UpdateОтветственныеЛица(IUnitOfWork uow, IEnumerable<ОтветственноеЛицо> лица, ICostsSecurityManager costsSecurityManager, Costs.Domain.Security.ISecurityUser user)
        {
            var equalityComparer = new MirivexLambdaEqualityComparer<ОтветственноеЛицо>(ОтветственноеЛицоEquals);
            var importer = new BatchEntityImporter<ОтветственноеЛицо>(ответственноеЛицоRepository, equalityComparer);

            if (importer.SaveNewEntities(лица, uow).Count > 0)
            {
                costsSecurityManager.CheckUpdate<ОтветственноеЛицо>(user);
            }
        }
        /// <summary>
        /// Two null persons are equal and a null never equals a non-null. Otherwise surname, first
        /// name and patronymic must all match with ordinal ignore-case comparison, and a null field
        /// equals only another null field.
        /// </summary>
        public bool ОтветственноеЛицоEquals(ОтветственноеЛицо left, ОтветственноеЛицо right)
        {
            if (left == null || right == null)
                return (left == null) && (right == null);

            return string.Equals(left.Фамилия, right.Фамилия, StringComparison.OrdinalIgnoreCase) && 
                string.Equals(left.Имя, right.Имя, StringComparison.OrdinalIgnoreCase) && 
                string.Equals(left.Отчество, right.Отчество, StringComparison.OrdinalIgnoreCase);
        }

        public void UpdateСтатьи(IUnitOfWork uow, IEnumerable<Статья> статьи)
        {
            var позицииStatyaComparer = new СтатьяComparer();
            // Each article is expanded to itself plus every ancestor via ГлавнаяСтатья, then
            // ordered by depth so roots come first. Example: C under B under A yields C, B, A;
            // their levels 3, 2 and 1 give the order A, B, C. An ancestor shared by several
            // articles appears once per descendant in this sequence.
            var иерархия = статьи.SelectMany(EnumerateСтатьяИВсеГлавныеСтатьи).OrderBy(z => z, позицииStatyaComparer);

            var importer = new BatchEntityImporter<Статья>(статьяRepository, new MirivexLambdaEqualityComparer<Статья>(СтатьиEquals));
            importer.SaveNewEntities(иерархия, uow);
        }

        /// <summary>
        /// Lazily walks up the ГлавнаяСтатья chain, starting with the article itself. The chain
        /// must end in null, or the enumeration never stops.
        /// </summary>
        private IEnumerable<Статья> EnumerateСтатьяИВсеГлавныеСтатьи(Статья статья)
        {
            while (статья != null)
            {
                yield return статья;
                статья = статья.ГлавнаяСтатья;
            }
        }

        private bool СтатьиEquals(Статья left, Статья right) => left.With(x => x.Код) == right.With(x => x.Код);

        private sealed class СтатьяComparer : IComparer<Статья>
        {
            /// <summary>
            /// Depth counts the article itself, so a root has level 1 and a null article has level
            /// 0.
            /// </summary>
            private static int GetLevel(Статья статья)
            {
                var level = 0;
                while (статья != null)
                {
                    статья = статья.ГлавнаяСтатья;
                    level++;
                }
                return level;
            }

            /// <summary>
            /// Articles at the same depth compare equal, and because OrderBy is stable it keeps
            /// their enumeration order.
            /// </summary>
            public int Compare(Статья x, Статья y) => GetLevel(x).CompareTo(GetLevel(y));
        }

        public void UpdateСпособыЗакупки(IUnitOfWork uow, IEnumerable<СпособЗакупки> способыЗакупки)
        {
            // Procurement methods match only on exact == equality of Наименование, with no
            // trimming or case folding.
            var способЗакупкиComparer = new MirivexLambdaEqualityComparer<СпособЗакупки>((s1, s2) => s1.Наименование == s2.Наименование);
            var importer = new BatchEntityImporter<СпособЗакупки>(способЗакупкиRepository, способЗакупкиComparer);
            importer.SaveNewEntities(способыЗакупки, uow);
        }
    }

    public static class UoWNHClearExtension
    {
        /// <summary>
        /// Flush runs before Session.Clear because clearing an NHibernate session discards pending
        /// changes that were not flushed. Any IUnitOfWork that is not an NHUnitOfWork is left
        /// untouched.
        /// </summary>
        public static void FlushAndClear(this IUnitOfWork uow)
        {
            var needFlush = uow as NHUnitOfWork;
            if (needFlush != null)
            {
                needFlush.Flush();
                needFlush.Session.Clear();
            }
        }
    }
    
}
