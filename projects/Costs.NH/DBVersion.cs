/*
 * Reads the single schema version number from the dbversion table and compares it with the version
 * the code expects. GetVersion opens its own short session, and IsDBVersionCorrect builds on it.
 * IsDBVersionCorrect returns false with a logged Russian message in three cases: no readable
 * version, an older database or a newer database. On a match it returns true with a null message.
 */
using System;
using NHibernate.Linq;
using Mirivex.Clr;

namespace Costs.NH
{
    public static class DBVersion
    {
        /// <summary> Получить версию базы данных</summary>
        public static int? GetVersion(NHibernate.ISessionFactory sessionFactory)
        {
            if (sessionFactory == null)
                throw new ArgumentNullException(nameof(sessionFactory));

            // Any failure is caught and turned into null, so callers cannot tell an unreachable
            // server from a missing table or row. This includes a cast failure when the column
            // value is not a boxed int.
            try
            {
                using (var session = sessionFactory.OpenSession())
                {
                    // UniqueResult gives null when the table is empty, and the nullable cast
                    // passes that through. It throws when more than one row comes back, which the
                    // catch also turns into null.
                    var version = (int?) session.CreateSQLQuery("select Version from dbversion").UniqueResult();
                    return version;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary> Проверка соответствия версии модели данных в базе и кода,
        /// при несоответствии возвращается false и сообщение об ошибке</summary>
        public static bool IsDBVersionCorrect(out string errorMessage, int expectedDBVersion,
            NHibernate.ISessionFactory sessionFactory, ILog logger, out int foundVersion)
        {
            if (sessionFactory == null)
                throw new ArgumentNullException(nameof(sessionFactory));

            int? dbVersion = GetVersion(sessionFactory);
            if (dbVersion == null)
            {
                errorMessage = "Не обнаружена запись версии базы данных";
                logger.Error(errorMessage);
                // Both out parameters must be set on every return path, so a missing version
                // reports 0.
                foundVersion = 0;
                return false;
            }

            foundVersion = dbVersion.Value;

            // Example: expected 5 and found 3 takes this branch. Found 7 takes the next one, whose
            // message also tells the user to update or reinstall the program.
            if (dbVersion < expectedDBVersion)
            {
                errorMessage = $" - Версия базы данных '{dbVersion}', а ожидаемая версия '{expectedDBVersion}'";
                logger.Error(errorMessage);
                return false;
            }
            if (dbVersion > expectedDBVersion)
            {
                errorMessage = $" - Версия базы данных '{dbVersion}', а ожидаемая версия '{expectedDBVersion}'.\n\nПопробуйте обновить или переустановить программу на этом компьютере";
                logger.Error(errorMessage);
                return false;
            }

            errorMessage = null;
            return true;
        }
    }
}
