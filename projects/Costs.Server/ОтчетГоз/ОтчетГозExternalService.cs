/*
 * Builds a text report for one purchase by calling one of two stored procedures through an
 * NHibernate session and joining the returned rows into lines. CreateReport chooses the procedure
 * by report kind and runs both the query and the formatting on thread-pool tasks. It returns
 * either the text or an error message; exceptions are logged and do not propagate.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces;
using NHibernate;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.NHibernate;

namespace Costs.Server.ОтчетГоз
{
    public class ОтчетГозExternalService
    {
        private readonly ILog logger;
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;

        public ОтчетГозExternalService(ILog logger, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.logger = logger;
            this._unitOfWorkFactory = unitOfWorkFactory;
        }

        public async Task<ОтчетГозResult> CreateReport(long idЗакупки, ВидОтчетаГоз видОтчета)
        {
            var content = string.Empty;
            try
            {
                var rowset = await Task.Run(async() =>
                {
                    // The unit of work is cast to NHUnitOfWork to reach its Session, and it is
                    // disposed only after List() has loaded the rows, so the rowset stays usable
                    // afterwards.
                    using (var uow = _unitOfWorkFactory.Create() as NHUnitOfWork)
                    {
                        var session = uow.Session;
                        // Any report kind other than Исполнение uses the contract procedure.
                        return видОтчета == ВидОтчетаГоз.Исполнение
                            ? CreateИсполнениеQuery(idЗакупки, session).List()
                            : CreateКонтрактQuery(idЗакупки, session).List();
                    }
                });

                content = await Task.Run(() => PrintResult(rowset));

                return new ОтчетГозResult { Text = content };
            }
            catch (Exception ex)
            {
                logger.Error("{0}", ex);
                return new ОтчетГозResult
                           {
                               ErrorMessage = $@"{ex.InnerException?.Message}{"\r\n"}{ex.Message}{"\r\n"}{DateTime.Now:O}"
                           };
            }
        }


        static ISQLQuery CreateКонтрактQuery(long zid, ISession ses)
        {
            // The purchase id is bound as positional parameter 0, not written into the SQL text.
            var q = ses.CreateSQLQuery("call  `contract_data_import`( ? )");
            q.SetParameter(0, zid);
            return q;
        }

        static ISQLQuery CreateИсполнениеQuery(long zid, ISession ses)
        {
            var q = ses.CreateSQLQuery("call  `contract_execution_data_import`( ? )");
            q.SetParameter(0, zid);
            return q;
        }

        /// <summary>
        /// Each row becomes one line: byte arrays are decoded as UTF-8 and strings are used as is.
        /// A null row, or a value of any other type (for which the as-cast gives null), produces an
        /// empty line.
        /// </summary>
        private static string PrintResult(System.Collections.IList rowset)
        {
            var sb = new StringBuilder();
            for (var i = 0; i < rowset.Count; i++)
            {
                var item = rowset[i];
                if (item == null)
                {
                    sb.AppendLine();
                    continue;
                }

                var str = (item is byte[] strBytes ? Encoding.UTF8.GetString(strBytes) : item as string) ?? string.Empty;
                sb.AppendLine(str);
            }

            return sb.ToString();
        }
    }
}
