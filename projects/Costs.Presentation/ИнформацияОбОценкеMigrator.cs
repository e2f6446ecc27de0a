/*
 * Copies loyalty-survey values from the shared key-value storage into the personal one. Run first
 * checks whether the shared storage holds the last refusal date, the last rating date or the
 * refusal count, and stops if none is present. Otherwise it copies each of those three and the
 * first-run date separately, and only when that key's own value is present. The first-run date
 * alone never triggers a copy. Nothing here removes the values from the shared storage.
 */
using System;
using Costs.KeyValueLib;

namespace Costs.Presentation
{
    /// <summary>
    /// Переносит информацию об оценке лояльности из общего хранилища в персональное.
    /// </summary>
    public class ИнформацияОбОценкеMigrator
    {
        private readonly IKeyValueStorage personalStorage;
        private readonly IKeyValueStorage storage;
        /// <summary>
        /// Key names come from the static fields of НастройкиОценкиЛояльности, so values written
        /// here are read back there under the same keys.
        /// </summary>
        private readonly string датаПервогоЗапускаTagName = НастройкиОценкиЛояльности.ДатаПервогоЗапускаTagName;
        private readonly string датаПоследнегоОтказаTagName = НастройкиОценкиЛояльности.ДатаПоследнегоОтказаTagName;
        private readonly string датаПоследнейОценкиTagName = НастройкиОценкиЛояльности.ДатаПоследнейОценкиTagName;
        private readonly string отказовОтЗаполненияTagName = НастройкиОценкиЛояльности.ОтказовОтЗаполненияTagName;

        /// <summary>
        /// Создает экземпляр класса <see cref="ИнформацияОбОценкеMigrator"/>
        /// </summary>
        /// <param name="storage">Общее хранилище</param>
        /// <param name="personalStorage">Персональное хранилище</param>
        public ИнформацияОбОценкеMigrator(IKeyValueStorage storage, IKeyValueStorage personalStorage)
        {
            this.personalStorage = personalStorage;
            this.storage = storage;
        }

        /// <summary>
        /// Выполняет перенос, если информация об оценке есть в общем хранилище.
        /// </summary>
        public void Run()
        {
            // The first-run date is not part of this check, so a shared storage holding only that
            // date leaves personal storage untouched.
            if (!ИнформацияОбОценкеСодержитсяВБД)
                return;
            SetИнформацияОбОценке();
        }

        private void SetИнформацияОбОценке()
        {
            MigrateDateValue(датаПервогоЗапускаTagName);
            MigrateDateValue(датаПоследнегоОтказаTagName);
            MigrateDateValue(датаПоследнейОценкиTagName);
            MigrateIntValue(отказовОтЗаполненияTagName);
        }

        private void MigrateDateValue(string tagName)
        {
            // Each key is checked on its own so that a missing value is not written to personal
            // storage as the fallback DateTime.MinValue or 0.
            if (ПолеСодержитсяВБазе(tagName))
                personalStorage.SaveDateValue(tagName, storage.LoadDateValue(tagName, DateTime.MinValue).Value);
        }

        private void MigrateIntValue(string tagName)
        {
            if (ПолеСодержитсяВБазе(tagName))
                personalStorage.SaveIntValue(tagName, storage.LoadIntValue(tagName, 0));
        }

        private bool ИнформацияОбОценкеСодержитсяВБД
        {
            get
            {
                return ПолеСодержитсяВБазе(датаПоследнегоОтказаTagName)
                       || ПолеСодержитсяВБазе(датаПоследнейОценкиTagName)
                       || ПолеСодержитсяВБазе(отказовОтЗаполненияTagName);
            }
        }

        /// <summary>
        /// A key counts as present when its raw stored string is neither null nor empty.
        /// </summary>
        private bool ПолеСодержитсяВБазе(string name)
        {
            return !string.IsNullOrEmpty(storage.LoadValue(name));
        }
    }
}
