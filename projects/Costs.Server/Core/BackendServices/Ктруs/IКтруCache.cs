using Costs.ClientApi.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using System.Collections.Generic;

namespace Costs.Server.Core.BackendServices.Ктруs
{
    /// <summary>
    /// Cache for KTRU lookups; the bool in each returned tuple tells a cached result apart from a
    /// miss.
    /// </summary>
    public interface IКтруCache
    {
        // полное совпадение кода КТРУ
        (КТРУ, bool) FindFull(string код);
        /// <summary>
        /// Store the result under the same code used for the lookup so later FindFull calls hit.
        /// </summary>
        void CacheFull(КТРУ ktru, string код);

        // полное совпадение подстроки кода КТРУ
        (КТРУ, bool) FindWoChars(string код);
        /// <summary>
        /// Lookup for codes given without trailing characters, kept apart from full-code lookups.
        /// </summary>
        void CacheWoChars(КТРУ ktru, string код);

        // для КТРУ
        OkpdKtruRelation FindOkpd2ByKtru(string ktru);
        /// <summary>
        /// Fills the KTRU to OKPD2 map in bulk from a list of relations.
        /// </summary>
        void CacheOkpd2ByKtru(IList<OkpdKtruRelation> rels);

        // для ребенка в виртуальном дереве дополнительных характеристик
        IList<string> FindChildren(string код);
        void CacheChildren(string код, IList<string> children);

        /// <summary>
        /// Returns the KTRU list cached for one OKPD2 code.
        /// </summary>
        IList<КТРУ> FindFullByOkpd2(string окпд);
        void CacheFullByOkpd2(string окпд, IList<КТРУ> ktrus);

        (string, bool) FindNkmiCodeByKtru(string ktruCode);
        void CacheNkmiCodeByKtru(string ktruCode, string nkmi);

        /// <summary>
        /// Все КТРУ, для которых есть хотя бы одно КТРУ вид с НКМИ, у которого заполнен код OKPD2.<p/>
        /// Предназначен для использования в коде, решающем бизнес-задачу: для выбора подходящих КТРУ по введенному коду.
        /// </summary>
        /// <returns>Все КТРУ метаданные вида окпд1:ктру1:код_окпд2, в котором есть хотя бы одно КТРУ вида с НКМИ</returns>
        IList<string> FindOkpdsLinkedWithKtruCodes();
        /// <summary>
        /// Stores the full list that FindOkpdsLinkedWithKtruCodes returns.
        /// </summary>
        void CacheOkpdsLinkedWithKtruCodes(IList<string> okpds);

        /// <summary>
        /// Records that a code was looked up and not found, so the lookup need not repeat.
        /// </summary>
        void CacheAbsence(string код);
    }
}
