/*
 * Serves HTTP endpoints over the tender plan repository: listing plans, looking up and filtering
 * positions, and composing Закупка objects from a position or a special position. Each public
 * action opens a transaction on the single unit of work created in the constructor and reads
 * through TenderPlan20RepositoryWrapper, while IЗакупкаRepository supplies existing links between
 * notices and positions. The compose actions first find the highest purchase number already used
 * for the ИКЗ, pick a СпособЗакупки by fixed criteria, then pass everything to ЗакупкаИзПпгCreator
 * with a DateTimeNowSource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Server.Controllers.Wrappers;
using Costs.Domain.ПГ20;
using Costs.Domain.Закупки;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain.ИКЗInfo;
using Costs.Domain.Interfaces;
using ППГFilter = Costs.Domain.Interfaces.ППГFilter; using ППГ20Dto = Costs.Domain.Interfaces.ППГ20Dto; using ОЗПГ20Dto = Costs.Domain.Interfaces.ОЗПГ20Dto;
using Costs.Tools.Core.СозданиеЗакупокИзППГ;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using System.Web.Http;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/TenderPlan20DTO")]
    public class TenderPlan20DTOController : UowControllerBase
    {
        /// <summary>
        /// Wraps the injected repository together with a TenderPlan20Validator built over the same
        /// repository; all plan reads in this controller go through it.
        /// </summary>
        private readonly TenderPlan20RepositoryWrapper tenderPlanService;
        private readonly IСпособЗакупкиService способЗакупкиService;
        private readonly IЗакупкаRepository _закупкаRepository;

        public TenderPlan20DTOController(ITenderPlan20Repository repository, IЗакупкаRepository закупкаRepository,
            IUnitOfWorkFactory uowFactory, IСпособЗакупкиService способЗакупкиService) : base(uowFactory)
        {
            this.способЗакупкиService = способЗакупкиService;
            _закупкаRepository = закупкаRepository;
            tenderPlanService = new TenderPlan20RepositoryWrapper(repository, new TenderPlan20Validator(repository));
            // One unit of work per controller instance is shared by every action and by the helper
            // methods; each action scopes its work with uow.BeginTransaction().
            uow = uowFactory.Create();
        }

        [HttpGet]
        [Route("all")]
        public IList<TenderPlanDTO> GetAll()
        {
            using (uow.BeginTransaction())
            {
                // ToList runs inside the using block, so every plan is read and projected to a
                // TenderPlanDTO before the transaction scope is disposed.
                return tenderPlanService.GetAll(uow).Select(x => new TenderPlanDTO(x)).ToList();
            }
        }

        [HttpGet]
        [Route("GetPpgByReestrNumber")]
        public ПозицияПланаГрафикаЗакупок GetPpgByReestrNumber(string ppgReestrNumber)
        {
            using (uow.BeginTransaction())
            {
                // The wrapper's result is returned as is, without mapping to a DTO.
                return tenderPlanService.GetПпгПоРеестровомуНомеру(uow, ppgReestrNumber);
            }
        }

        [HttpPost]
        [Route("FindPositions")]
        public IList<ППГ20Dto> FindПозиции(ППГFilter filter)
        {
            using (uow.BeginTransaction())
            {
                // Each element is a pair: Item1 is the plan, which supplies Заказчик and Год, and
                // Item2 is the position itself.
                var позиции = tenderPlanService.FindПозиции(uow, filter);

                // A null СозданоИзвещение skips this filter. True keeps only positions whose
                // РеестровыйНомер appears in a ФЗ_44 notice link, and false keeps only those that
                // do not. For example, with links for A and B, positions A, B and C filter to A
                // and B on true, and to C on false.
                if (filter.СозданоИзвещение.HasValue)
                {
                    // The registry numbers from the links go into a set, so each membership test
                    // in the filter below is a lookup rather than a scan of the link list.
                    ISet<string> уникальныеНомераППГ = _закупкаRepository.GetСвязиИзвещенияИПозицияПГ(uow, new ЗакупкаGetAllFilter { Закон = Закон.ФЗ_44 })
                        .Select(x => x.РеестровыйНомерПозицииПланГрафика)
                        .ToSet();

                    позиции = позиции.Where(x => filter.СозданоИзвещение.Value
                        ? уникальныеНомераППГ.Contains(x.Item2
                            .РеестровыйНомер)
                        : !уникальныеНомераППГ.Contains(x.Item2.РеестровыйНомер)).ToList();
                }

                // The plan's Заказчик and Год are copied into each DTO alongside the position.
                return позиции.Select(x => new ППГ20Dto(x.Item2, x.Item1.Заказчик, x.Item1.Год)).ToList();
            }
        }

        [HttpPost]
        [Route("FindSpecialPositions")]
        public IList<ОЗПГ20Dto> FindОсобыеПозиции(ППГFilter filter)
        {
            using (uow.BeginTransaction())
            {
                // This uses the same projection as FindПозиции, applied to special positions, and
                // applies no notice filter.
                return tenderPlanService.FindОсобыеПозиции(uow, filter).Select(x => new ОЗПГ20Dto(x.Item2, x.Item1.Заказчик, x.Item1.Год)).ToList();
            }
        }

        [HttpGet]
        [Route("ComposeNotification")]
        public Закупка ComposeNotification(int idppg)
        {
            using (uow.BeginTransaction())
            {
                var tuple = tenderPlanService.GetПпг(uow, idppg);
                // An unknown idppg yields a null response rather than an error.
                if (tuple == null)
                {
                    return null;
                }
                var pg = tuple.Item1;
                var ppg = tuple.Item2;

                // The new notice gets the number one above the highest already used for this ИКЗ.
                // If the matching links carry 1 and 3, it gets 4; with no links it gets 1.
                int номерВРамкахППГ = НайтиМаксимальныйНомерЗакупкиВРамкахПпг(ppg.Икз);

                // The first СпособЗакупки with these fixed flags is chosen: ФЗ_44, Аукцион, no
                // subtype or case, ВЭлектроннойФорме set, not ПоСтатье111, and Перманентный. If
                // none matches, null is passed on to the creator.
                var способЗакупки = способЗакупкиService.GetAll()
                    .FirstOrDefault(x => x.Закон == Закон.ФЗ_44 && x.ТипРазмещения == ТипРазмещения.Аукцион &&
                                         x.ПодтипРазмещения == ПодтипРазмещения.НеУказан &&
                                         x.СлучайРазмещения == СлучайРазмещения.НеУказан && x.ВЭлектроннойФорме &&
                                         !x.ПоСтатье111 && x.Перманентный);

                // The plan's Заказчик, Год and РеестровыйНомер and the current time source are
                // passed to the creator along with the position.
                var закупка = ЗакупкаИзПпгCreator.СоздатьИзвещение(ppg, pg.Заказчик, pg.Год, new DateTimeNowSource(),
                    pg.РеестровыйНомер, номерВРамкахППГ + 1, способЗакупки);

                return закупка;
            }
        }

        /// <summary>
        /// Scans all ФЗ_44 notice-to-position links and keeps those whose ИКЗ matches ikz under
        /// ИКЗППГ20.РавныБезНомераВРамкахППГ. It then returns the largest НомерЗакупкиВРамкахППГ,
        /// counting a missing number as 0. Reached through its route, it opens no transaction
        /// itself; the compose actions call it inside theirs.
        /// </summary>
        [HttpGet]
        [Route("MaxPpgPurchaseNumber")]
        public int НайтиМаксимальныйНомерЗакупкиВРамкахПпг(string ikz)
        {
            var уже_созданные = _закупкаRepository
                .GetСвязиИзвещенияИПозицияПГ(uow, new ЗакупкаGetAllFilter { Закон = Закон.ФЗ_44 })
                .Where(x => ИКЗППГ20.РавныБезНомераВРамкахППГ(x.ИКЗПозицииПланаЗакупок, ikz)).ToList();

            // With no matching links the result is 0, since Max over an empty sequence of int
            // would throw.
            if (!уже_созданные.Any())
            {
                return 0;
            }

            return уже_созданные.Max(x => x.НомерЗакупкиВРамкахППГ.GetValueOrDefault());
        }

        [HttpGet]
        [Route("ComposeContract")]
        public Закупка ComposeContract(int idppg)
        {
            using (uow.BeginTransaction())
            {
                var tuple = tenderPlanService.GetПпг(uow, idppg);
                if (tuple == null)
                {
                    return null;
                }
                var pg = tuple.Item1;
                var ppg = tuple.Item2;

                int номерВРамкахППГ = НайтиМаксимальныйНомерЗакупкиВРамкахПпг(ppg.Икз);
                // The number rule is the same as in ComposeNotification, but the method must be
                // ЕдинственныйПоставщик with ВЭлектроннойФорме false.
                var способЗакупки = способЗакупкиService.GetAll()
                    .FirstOrDefault(x => x.Закон == Закон.ФЗ_44 && x.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик &&
                                         x.ПодтипРазмещения == ПодтипРазмещения.НеУказан &&
                                         x.СлучайРазмещения == СлучайРазмещения.НеУказан && x.ВЭлектроннойФорме == false &&
                                         !x.ПоСтатье111 && x.Перманентный);

                // Unlike the notice path, no year is passed to СоздатьКонтракт.
                var закупка = ЗакупкаИзПпгCreator.СоздатьКонтракт(ppg, pg.Заказчик,
                    new DateTimeNowSource(), pg.РеестровыйНомер, номерВРамкахППГ + 1, способЗакупки);

                return закупка;
            }
        }

        [HttpGet]
        [Route("ComposeZakupkaBySpecial")]
        public Закупка ComposeZakupkaBySpecial(int idozpg, bool izv)
        {
            using (uow.BeginTransaction())
            {
                var tuple = tenderPlanService.GetОзпг(uow, idozpg);
                // Only a missing special position (Item2) produces a null response.
                if (tuple.Item2 == null)
                {
                    return null;
                }
                var pg = tuple.Item1;
                var ozpg = tuple.Item2;

                // For special positions the maximum comes from GetЗакупкаMaxNumberForИкз on the
                // position's own ИКЗ. It is passed to the creator as is, without the +1 that the
                // position paths add.
                int номерВРамкахОзпг = НайтиМаксимальныйНомерЗакупкиВРамкахОзпг(ozpg);
                СпособЗакупки способЗакупки = null;
                // The special position's Тип selects the method. ПоСтатье111 maps to
                // ЕдинственныйПоставщик with case ИзЧ9Ст83_4_11_21, and
                // ЕдинственныйПоставщикЧ12Ст93 to whatever IsЕПЗакупкаТоваровПоЧ12Ст93 accepts.
                // Any other type maps to ЕдинственныйПоставщик with no case, and every branch also
                // requires Перманентный.
                if (ozpg.Тип == ТипОсобойЗакупки.ПоСтатье111)
                {
                    способЗакупки = способЗакупкиService.GetAll().FirstOrDefault(x => x.Закон == Закон.ФЗ_44 &&
                                                                              x.ТипРазмещения ==
                                                                              ТипРазмещения.ЕдинственныйПоставщик &&
                                                                              x.ПодтипРазмещения ==
                                                                              ПодтипРазмещения.НеУказан &&
                                                                              x.СлучайРазмещения ==
                                                                              СлучайРазмещения.ИзЧ9Ст83_4_11_21 &&
                                                                              x.ВЭлектроннойФорме == false &&
                                                                              !x.ПоСтатье111 && x.Перманентный);
                }
                else if (ozpg.Тип == ТипОсобойЗакупки.ЕдинственныйПоставщикЧ12Ст93)
                {
                    способЗакупки = способЗакупкиService.GetAll().FirstOrDefault(x => x.IsЕПЗакупкаТоваровПоЧ12Ст93() &&
                                                                             x.Перманентный);
                }
                else
                {
                    способЗакупки = способЗакупкиService.GetAll().FirstOrDefault(x =>
                        x.Закон == Закон.ФЗ_44 && x.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик &&
                        x.ПодтипРазмещения == ПодтипРазмещения.НеУказан && x.СлучайРазмещения == СлучайРазмещения.НеУказан &&
                        !x.ВЭлектроннойФорме && !x.ПоСтатье111 && x.Перманентный);
                }

                // izv is forwarded unchanged to the creator along with the plan's Заказчик, Год
                // and РеестровыйНомер.
                var закупка = ЗакупкаИзПпгCreator.СоздатьЗакупкуПоОзпг(ozpg, izv, pg.Заказчик, pg.Год,
                    new DateTimeNowSource(), pg.РеестровыйНомер, номерВРамкахОзпг, способЗакупки);

                return закупка;
            }
        }

        private int НайтиМаксимальныйНомерЗакупкиВРамкахОзпг(ОсобаяЗакупкаПланаГрафикаЗакупок озпг)
        {
            // A null maximum, meaning no purchases for this ИКЗ, becomes 0.
            return _закупкаRepository.GetЗакупкаMaxNumberForИкз(uow, озпг.Икз).GetValueOrDefault(0);
        }
    }
}
