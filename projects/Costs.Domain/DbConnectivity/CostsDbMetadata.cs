/*
 * Holds a fixed list of the application's database table names and exposes it read-only. Each name
 * keeps the letter case it is written with, and the list mixes PascalCase and all-lowercase
 * entries. An ordinal comparison with names reported by the server therefore matches only when the
 * case agrees.
 */
using System.Collections.Generic;
using System.Linq;

namespace Costs.DbConnectivity
{
	public static class CostsDbMetadata
	{
		/// <summary>
		/// ToArray copies the backing array on each read. A caller that casts the result back to
		/// string[] and edits it cannot change the shared list, at the cost of one allocation per
		/// access.
		/// </summary>
		public static IEnumerable<string> AllTableNames
		{
			get
			{
				return tables.ToArray();
			}
		}

		/// <summary>
		/// Entries are returned in the order written, with the last three following the
		/// alphabetical run. The list includes dbversion, which DBRepository queries for the schema
		/// version. Nothing here checks the entries for duplicates.
		/// </summary>
		static string[] tables =
		{
			"AmountsReducedByPenalty",
			"AmountsReducedByTax",
			"ByudgetZakazchika",
			"cached_notification",
			"dbversion",
			"DokumentObOplate",
			"DokumentOPostavke",
			"DopSoglashenie",
			"EtapIspolneniya",
			"EtapIspolneniyaVKontrakte",
			"GodAktivnostiZakupki",
			"HarakteristikaSpecifikaciiZakupki",
			"InformaciyaObIntegraciiSOOS",
			"InformaciyaObIspolnenii",
			"InformaciyaObIspolneniiEis",
			"IstochnikFinansirovaniya",
			"KategoriyaRashodov",
			"KBK",
			"KeyValue",
			"Kontrakt",
			"KontraktCache",
			"KriteriyNestoimostnoy",
			"KriteriyStoimostnoy",
			"LekarstvenniyPreparat4Kontrakt",
			"LekarstvenniyPreparat4Zakupka",
			"LekarstvenniyPreparat4ZakupkaDopVariant",
			"LimitRashodov",
			"NachislenieNeustoyki",
			"NestoimostnoyPokazatelDetail",
			"Neustoyka",
			"NpaPoState14DlyaIzvescheniya",
			"ObjemPostavlennogoTovara",
			"ObjemZakupokNaGod",
			"okpd2ppg20",
			"OplataNeustoykiNachislenie",
			"OplataNeustoykiVozvrat",
			"OplataPostavki",
			"OrganizatorTorgov",
			"osobayazakupkaplanagrafikazakupok",
			"OtchetSMP",
			"OtvetstvennoeLico",
			"Pereplata",
			"plangrafikzakupok",
			"PlanirovanieZakupki",
			"PlanirovanieZakupkiCache",
			"PlanOplatiKontraktaNew",
			"PlanOplatiOsobojPPG",
			"PlanOplatiPG",
			"PlanOplatiPZ223",
			"PlanOplatiZakupki",
			"planzakupok223",
			"PlanZakupokEISData",
			"Podrazdelenie",
			"PokazatelNestoimost",
			"PokazatelRashodov",
			"PolzovatelskoeUvedomlenie",
			"Postavschik",
			"PostavschikVKontrakte",
			"poziciyaplanagrafikazakupok",
			"poziciyaplanazakupok223",
			"PrikreplenniyFayl",
			"PrikreplenniyFaylVNeustoyke",
			"PrikreplenniyFaylVOplate",
			"PrikreplenniyFaylVPostavke",
			"PrikreplenniyFaylVRastorgenii",
			"ProvedenieZakupki",
			"RaschetNmck",
			"RaschetNMCKdto",
			"RaschetNmckMedIzdelia",
			"RaschetNMCKPvh",
			"Rastorgenie",
			"SecurityUser",
			"SpecifikaciyaKontrakta",
			"specifikaciyapoziciiplanazakupok223",
			"SpecifikaciyaZakupki",
			"SpisanieNeustoyki",
			"SposobZakupki",
			"Statya",
			"StranaProizvoditelyaTovara",
			"StrokaRaschetaNmck",
			"StrokaRaschetaNmckMedIzdelia",
			"StrokaRaschetaNmckPvh",
			"UniversalniePlategnieRekvizitiVKontrakte",
			"UploadTask",
			"VozvratIzlishneUplachennoyNeustoyki",
			"VozvratPereplati",
			"WorkingPlace",
			"Zakazchik",
			"Zakazchik_SecurityUser",
			"Zakupka",
			"Zayavka",
			"ZnachenieKachestvennoyHarakteristikiZakupki",
			"ZnachenieKolichestvennoyHarakteristikiZakupki",
			"PlategnieRekvizitiZakazchika",
			"MestoPostavkiIKodKladr",
			"GruppaVzaimozamenyaemosti"
		};
	}
}
