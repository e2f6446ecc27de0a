-- Initial schema of the costs database, produced from the NHibernate mappings (Costs.NH) with
-- NHibernate's schema export (MySQL dialect of Mirivex.NHibernate), at the database version the
-- server checks (779). The DB updater's createdb writes it with the database name in place of
-- the placeholder; updatedb then runs the update steps above that version (none yet).

CREATE DATABASE IF NOT EXISTS `$DBNAMEPLACEHOLDER$` DEFAULT CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;

USE `$DBNAMEPLACEHOLDER$`;

create table UploadTask (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       UserId VARCHAR(255),
       RequestDocumentId VARCHAR(255) not null,
       RequestDocumentName VARCHAR(255) not null,
       request_Name VARCHAR(255),
       request_Hash VARCHAR(255) not null,
       request_Size BIGINT not null,
       TypeUploadObj INTEGER not null,
       EntityId INTEGER,
       zakon INTEGER not null,
       customer INTEGER not null,
       SendingStatus INTEGER not null,
       LastError INTEGER default 0  not null,
       CancelledByUser TINYINT(1) default False  not null,
       SendingException VARCHAR(255),
       Created DATETIME not null,
       Modified DATETIME not null,
       UploadResult INTEGER not null,
       RefId VARCHAR(255),
       LoadId VARCHAR(255),
       CorrectedId INTEGER,
       CorrectionKind TINYINT UNSIGNED,
       response_Name VARCHAR(255),
       response_Hash VARCHAR(255),
       response_Size BIGINT,
       ZakupkaId INTEGER,
       primary key (Id)
    );

create table dbversion (
        Version INTEGER,
       primary key (Version)
    );

create table EtapIspolneniya (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       SID BIGINT,
       ExternalSid VARCHAR(40),
       StartDate DATETIME,
       StartDateOffsetType INTEGER,
       StartDateOffset INTEGER,
       EndDate DATETIME,
       EndDateOffsetType INTEGER,
       EndDateOffset INTEGER,
       IsFromConclusionDate TINYINT(1) not null,
       isNotEarlierConclusionDate TINYINT(1) not null,
       KodPostupleniya INTEGER,
       PlanirovanieZakupkiId INTEGER,
       primary key (Id)
    );

create table KeyValue (
        `Key` VARCHAR(255) not null,
       `Value` text,
       primary key (`Key`)
    );

create table SecurityUser (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Sid VARCHAR(255) not null,
       Login VARCHAR(255) not null,
       PasswordHash VARCHAR(255) not null,
       IsAdministrator TINYINT(1) not null,
       IsDrugieSpravochnikiEditor TINYINT(1) not null,
       IsZakupkaEditor TINYINT(1) not null,
       IsLimitiEditor TINYINT(1) not null,
       IsPlanGrafikEditor TINYINT(1) not null,
       primary key (Id)
    );

create table Zakazchik_SecurityUser (
        SecurityUserId INTEGER not null,
       ZakazchikId INTEGER not null
    );

create table WorkingPlace (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       WorkingPlaceGUID BINARY(16) not null,
       LastConnectionDateTime DATETIME not null,
       primary key (Id)
    );

create table ByudgetZakazchika (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Kod VARCHAR(255) not null,
       Nazvanie VARCHAR(255) not null,
       ZakazchikId INTEGER,
       primary key (Id)
    );

create table VozvratIzlishneUplachennoyNeustoyki (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Amount DECIMAL(19,5) not null,
       DocumentDate DATETIME not null,
       DocumentName VARCHAR(255) not null,
       DocumentNum VARCHAR(255) not null,
       primary key (Id)
    );

create table VozvratPereplati (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Data DATETIME not null,
       Summa DECIMAL(19,5) not null,
       InformaciyaObIspolneniiId INTEGER,
       primary key (Id)
    );

create table GodAktivnostiZakupki (
        Id BIGINT NOT NULL AUTO_INCREMENT,
       ActivityYear SMALLINT not null,
       ZakupkaId INTEGER,
       primary key (Id)
    );

create table GruppaVzaimozamenyaemosti (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       GroupName VARCHAR(255),
       GroupCode VARCHAR(255),
       MeasurementsUnit VARCHAR(255),
       EdinicaIzmereniyaDozirovkiKodOKEI VARCHAR(255),
       primary key (Id)
    );

create table NestoimostnoyPokazatelDetail (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       SId BIGINT,
       ZnachimostPokazatelya DECIMAL(5, 2) not null,
       NaimenovaniePokazatelya text character set 'utf8mb4',
       OpitUchastnika TINYINT UNSIGNED,
       OcenkaNalichiya TINYINT UNSIGNED,
       PoryadokOcenki TINYINT UNSIGNED default 9  not null,
       PredelnoeMaksimalnoeZnachenieKriteriya DECIMAL(20, 4),
       PredelnoeMinimalnoeZnachenieKriteriya DECIMAL(20, 4),
       PokazatelNestoimostId INTEGER,
       primary key (Id)
    );

create table DokumentObOplate (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       InformaciyaObIspolneniiId INTEGER,
       PoryadkoviyNomerVPozicii BIGINT,
       Data DATETIME not null,
       NazvanieDokumenta VARCHAR(255),
       NomerDokumenta VARCHAR(255),
       Primechanie VARCHAR(255),
       FakticheskiOplacheno DECIMAL(19,5) not null,
       ZagrugenIzPostavki TINYINT(1) default 0  not null,
       ObjemPostavlennogoTovara VARCHAR(255),
       DataPublikacii DATETIME,
       ZnachenieNDS DECIMAL(19,5),
       SposobRaschetaNDS INTEGER not null,
       InformaciyaONenadlegaschemIspolnenii VARCHAR(255),
       OplataAvansa TINYINT(1) not null,
       primary key (Id)
    );

create table OplataPostavki (
        DokumentObOplateId INTEGER not null,
       DokumentOPostavkeId INTEGER not null
    );

create table DokumentOPostavke (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Data DATETIME not null,
       NomerDokumenta VARCHAR(255),
       InformaciyaONenadlegaschemIspolnenii VARCHAR(255),
       ObjemPostavlennogoTovara VARCHAR(255),
       Primechanie VARCHAR(255),
       DataPublikacii DATETIME,
       DataPodpisaniya DATETIME,
       SID BIGINT,
       supplierAccountSid BIGINT,
       ExternalSid VARCHAR(40),
       KodTipaDokumenta VARCHAR(2),
       InformaciyaObIspolneniiId INTEGER,
       primary key (Id)
    );

create table DopSoglashenie (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       DataZaklyucheniya DATETIME not null,
       Nomer VARCHAR(255),
       Opisanie VARCHAR(255),
       Summa DECIMAL(19,5) not null,
       PrichinaIzmeneniyaKontrakta INTEGER,
       KontraktId INTEGER,
       primary key (Id)
    );

create table Zakazchik (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Naimenovanie VARCHAR(255) not null unique,
       OrgPravovayaFormaKod VARCHAR(255),
       Rukovoditel VARCHAR(255),
       Adres VARCHAR(255),
       INN VARCHAR(255),
       KPP VARCHAR(255),
       IKO VARCHAR(255),
       IKU VARCHAR(255),
       OGRN VARCHAR(255),
       OKTMO VARCHAR(255),
       OKTMOPPO VARCHAR(11),
       OKATO VARCHAR(255),
       ReestroviyNomerVSPZ VARCHAR(255),
       PublichnoPravovoeObrazovanie VARCHAR(255),
       OKPO VARCHAR(255),
       OKFS VARCHAR(255),
       ChasovayaZonaMsk INTEGER,
       organizationType VARCHAR(255),
       Imya VARCHAR(255),
       Familiya VARCHAR(255),
       Otchestvo VARCHAR(255),
       Telefon VARCHAR(255),
       ElektronnayaPochta VARCHAR(255),
       Faks VARCHAR(255),
       Dopolnitelno VARCHAR(255),
       uo_Rol INTEGER default 4  not null,
       uo_ZakazchikId INTEGER,
       SpecializedOrg INTEGER,
       UchitivatOgranichenieNaZakupkiMalogoObjema TINYINT(1),
       EstScheta80i90 TINYINT(1) default False  not null,
       DataPostanovkiNaUchet DATETIME,
       SubordinationType INTEGER,
       primary key (Id)
    );

create table Zakupka (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       ZakazchikId INTEGER not null,
       ZakupkaOtmenena TINYINT(1) not null,
       SposobZakupkiId INTEGER,
       OtvetstvennoeLicoId INTEGER,
       CacheAlgorithmVersion INTEGER,
       Cache_StranaProizvoditelya LONGTEXT,
       IstochnikDannih INTEGER default 0  not null,
       Cache_PlanOplatiZakupkiJson LONGTEXT,
       Cache_PlanOplatiKontraktaJson LONGTEXT,
       Cache_OplatiPoDateOplatiJson LONGTEXT,
       Cache_PereplatiPoDateJson LONGTEXT,
       Cache_VozvratiPoDateJson LONGTEXT,
       Cache_Antidemping TINYINT(1),
       Cache_SpecifikaciiCsv LONGTEXT,
       Cache_VidiRashodovCsv LONGTEXT,
       Cache_IstochnikiFinansirovaniyaCsv LONGTEXT,
       Cache_KategoriyaRashodovCsv LONGTEXT,
       Cache_KbkCsv LONGTEXT,
       Cache_PodrazdeleniyaCsv LONGTEXT,
       Cache_StatyaCsv LONGTEXT,
       Cache_DataPublikaciiGod INTEGER,
       Cache_IspolnenieZaversheno TINYINT(1),
       Cache_PryamoyDogovorIliMaliyObjemPo223FZ TINYINT(1),
       Cache_MestaPostavkiCsv LONGTEXT,
       Cache_MestaPostavkiGarCsv LONGTEXT,
       Cache_KodiKladrCsv LONGTEXT,
       PlanirovanieZakupkiId INTEGER,
       ProvedenieZakupkiId INTEGER,
       KontraktId INTEGER,
       InformaciyaObIntegraciiSOOSId INTEGER,
       OsnovanieZaklyucheniyaKontraktaEP INTEGER,
       MnogolotovayaZakupka TINYINT(1) default 0  not null,
       NomerLota INTEGER,
       NomerTipovogoKontrakta VARCHAR(255),
       EntityCreationUtc DATETIME,
       EntityModificationUtc DATETIME,
       ModificationSource TINYINT UNSIGNED default 0  not null,
       ZaprosCenId INTEGER,
       primary key (Id)
    );

create table InformaciyaObIspolneniiEis (
        InformaciyaObIspolneniiId INTEGER not null,
       LoadId BIGINT not null,
       ZakupkaId INTEGER not null,
       primary key (InformaciyaObIspolneniiId)
    );

create table ZaprosCen (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       DataSozdaniya DATETIME,
       RegistryNum VARCHAR(19),
       NaimenovanieObjektaZakupki TEXT,
       RequestStartDate DATETIME,
       RequestEndDate DATETIME,
       PurchaseStartDate DATETIME,
       PurchaseEndDate DATETIME,
       MestoPredostavleniyaCenovoyInformacii TEXT,
       MestoPredostavleniyaCenovoyInformaciiDopInfo TEXT,
       OtvetstvennoeLicoId INTEGER,
       OsnovnieUsloviyaIspolneniyaKontrakta TEXT,
       PoryadokOplati TEXT,
       RazmerObespecheniyaIspolneniyaKontrakta TEXT,
       TrebovaniyaKGarantiynomuSrokuTRU TEXT,
       TrebovaniyaKPoryadkuPostavkiTRU TEXT,
       TrebovaniyaKUsloviyamIspolneniyaKontraktaDopInfo TEXT,
       svedeniya_OpisanieObjektaZakupki TEXT,
       svedeniya_SvedeniyaOpredelyayuschieIdentichnostIliOdnorodnostTRU TEXT,
       primary key (Id)
    );

create table Zayavka (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Status INTEGER not null,
       Primechanie VARCHAR(255),
       ProishogdenieTovarovUslug INTEGER,
       StoimostTovarovTS INTEGER,
       Summa DECIMAL(19,5),
       PostavschikId INTEGER,
       Kolichestvo INTEGER,
       OrganizaciyaInvalidov TINYINT(1),
       StranaPostavschika INTEGER,
       UchregdenieUIS TINYINT(1),
       ProvedenieZakupkiId INTEGER,
       primary key (Id)
    );

create table ZnachenieKachestvennoyHarakteristikiZakupki (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       QualityDescription VARCHAR(255),
       `HarakteristikaSpecifikaciiZakupkiId` INTEGER,
       primary key (Id)
    );

create table ZnachenieKolichestvennoyHarakteristikiZakupki (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       okeiKodOKEI VARCHAR(255),
       okeiNaimenovanie VARCHAR(255),
       ConcreteValue DECIMAL(29, 11),
       rangeMin DECIMAL(29, 11),
       rangeMax DECIMAL(29, 11),
       rangeMinLimit INTEGER,
       rangeMaxLimit INTEGER,
       `HarakteristikaSpecifikaciiZakupkiId` INTEGER,
       primary key (Id)
    );

create table InformaciyaObIntegraciiSOOS (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       ImportInfoJson LONGTEXT,
       TipPlanaGrafika INTEGER default 0  not null,
       ReestroviyNomer VARCHAR(255),
       NomerPoziciiVPlanGrafike VARCHAR(255),
       NomerZakupkiVRamkahPPG INTEGER,
       OtpravlyatVneshniyNomerPozicii TINYINT(1) not null,
       PriostanovitZagruzku TINYINT(1) not null,
       ReestroviyNomerPlanaGrafikaYavniy VARCHAR(255),
       VremyaPopitkiOtpravkiVEis DATETIME,
       IKZ VARCHAR(255),
       NomerPlanaZakupok VARCHAR(255),
       NomerZakupkiVRamkahPPZ BIGINT,
       ImportSaveUtc DATETIME,
       primary key (Id)
    );

create table InformaciyaObIspolnenii (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       KontraktId INTEGER,
       ExternalId VARCHAR(40),
       SID BIGINT,
       EtapSID BIGINT,
       Etap DATETIME,
       EtapStart DATETIME,
       DataPublikaciiSvedeniy DATETIME,
       DataSozdaniyaSvedeniy DATETIME,
       ReestroviyNomerSvedeniy VARCHAR(24),
       IspolnenieZaversheno TINYINT(1) not null,
       NomerOboronnogoKontrakta VARCHAR(255),
       ZagrugenoIzLichnogoKabineta TINYINT(1) not null,
       NomerIspolneniyaVRamkahEtapa INTEGER,
       VremyaPostanovkiVOcheredUtc DATETIME,
       NomerRedakcii INTEGER,
       EisXmlId BIGINT,
       RastorgenieId INTEGER,
       PrekraschenieObyazatelstvId INTEGER,
       SpisanieNeustoykiId INTEGER,
       primary key (Id)
    );

create table ObjemPostavlennogoTovara (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       RefDrugTradeNameExternalCode VARCHAR(50),
       TextDrugTradeName TEXT,
       TextDrugCertNum VARCHAR(50),
       GuidSpecifikacii VARCHAR(255),
       SIDSpecifikacii44 BIGINT,
       ExternalSIDSpecifikacii44 VARCHAR(255),
       ContractPositionEisGuid VARCHAR(40),
       ContractPositionEisOrdinalNumber INTEGER,
       ObjemPostavki DECIMAL(29, 11),
       EisSummaryDrugQ DECIMAL(29, 11),
       ObjemPostavkiTekstom VARCHAR(255),
       PostavlenoNaSummu DECIMAL(19,5),
       ObjektZakupkiPoDokumentu VARCHAR(255),
       drug_SrokGodnosti DATETIME,
       drug_Seriya VARCHAR(255),
       drug_PredelnayaOtpusknayaCena DECIMAL(19,5),
       drug_FakticheskayaOtpusknayaCena DECIMAL(19,5),
       drug_SummarnayaOptovayaNadbavkaVRublyah DECIMAL(19,5),
       drug_SummarnayaOptovayaNadbavkaVProcentah DECIMAL(19,5),
       drug_KolichestvoVUpakovke DECIMAL(19,5),
       drug_KolichestvoVUpakovkah TINYINT(1),
       stranaproishozdeniya_Kod VARCHAR(255),
       stranaproishozdeniya_Naimenovanie VARCHAR(255),
       ZnachenieNDS DECIMAL(19,5),
       SposobRaschetaNDS INTEGER not null,
       DokumentOPostavkeId INTEGER,
       primary key (Id)
    );

create table IstochnikFinansirovaniya (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Naimenovanie VARCHAR(255) not null unique,
       VidByudgeta INTEGER,
       primary key (Id)
    );

create table KategoriyaRashodov (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Naimenovanie VARCHAR(255) not null,
       KategoriyaRashodovId INTEGER,
       OKPD2 VARCHAR(255),
       primary key (Id),
      unique (Naimenovanie, KategoriyaRashodovId)
    );

create table KBK (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Kod VARCHAR(255) not null,
       TipKBK INTEGER not null,
       Nazvanie VARCHAR(255),
       primary key (Id)
    );

create table KontraktCache (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       StatusIspolneniya INTEGER,
       EkonomiyaPriRastorgenii DECIMAL(23, 2),
       PlanOplatiSumma DECIMAL(19,5),
       PlanOplatiSummaNacProekt DECIMAL(19,5),
       PlanOplatiCelevayaStatyaNacProektCsv TEXT,
       KonecPervogoEtapaIspolneniya DATETIME,
       SpecifikaciiSumma DECIMAL(23, 2),
       PostavlenoNaSummu DECIMAL(23, 2),
       PeriodIspolneniyaNachaloDeystviya DATETIME,
       PeriodIspolneniyaOkonchanieDeystviya DATETIME,
       DataRastorgeniya DATETIME,
       DataPolnoyOplati DATETIME,
       DataPosledneyPostavki DATETIME,
       DataPosledneyOplati DATETIME,
       DataPoslednegoDopSoglasheniya DATETIME,
       ZnachenieNDSVRublyah DECIMAL(23, 2),
       SummaPoItoguRastorgeniya DECIMAL(23, 2),
       OplachennayaSumma DECIMAL(23, 2),
       SummaVozvratov DECIMAL(23, 2),
       OkpdKtruCsv LONGTEXT,
       PrichinaRastorgeniyaKontraktaCode VARCHAR(4),
       PrichinaRastorgeniyaKontraktaDop TEXT,
       SummiNachislennoyNeustoykiPoGodamJson VARCHAR(200),
       PostavlenoNaSummuVvibrannomGoduJson VARCHAR(200),
       OplachennnayaNeustoykaPoDateJson VARCHAR(200),
       SpisannayaNeustoykaPoDateJson VARCHAR(200),
       EtapiKontrakta VARCHAR(255),
       SodergitMedIzdelie TINYINT(1),
       SodergitLP TINYINT(1),
       NomerLicevogoSchetaZakazchika VARCHAR(30),
       Postavschiki_TipPostavschika VARCHAR(100),
       Postavschiki_Rukovoditel VARCHAR(255),
       Postavschiki_Yur_adres VARCHAR(255),
       Postavschiki_Fakt_adres VARCHAR(255),
       Postavschiki_OrgPravovayaFormaKod VARCHAR(11),
       Postavschiki_Title VARCHAR(255),
       Postavschiki_KratkoeNaimenovanie VARCHAR(255),
       Postavschiki_KPP VARCHAR(31),
       Postavschiki_INN VARCHAR(31),
       Postavschiki_StatusnieSvoystva VARCHAR(99),
       Postavschiki_Email VARCHAR(255),
       Postavschiki_Telefon VARCHAR(255),
       primary key (Id)
    );

create table Kontrakt (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       TypKaznSopr INTEGER,
       BankSopr TINYINT(1) default 0  not null,
       NomerDogovora VARCHAR(255),
       IstochnikDannih INTEGER default 0  not null,
       VnutrenniyNomer VARCHAR(255),
       DataPublikacii DATETIME,
       DataZaklyucheniya DATETIME not null,
       Primechaniya VARCHAR(255),
       IKZDlyaPryamogoDogovora VARCHAR(255),
       NevozmognoOpredelitKolichestvo TINYINT(1) default 0  not null,
       YavnoUkazannayaNachalnayaSummaDogovora DECIMAL(19,5),
       ZakritNaSayteGosZakupok TINYINT(1) not null,
       SummiBudutUmensheniNaRazmerNalogov TINYINT(1) default 0  not null,
       UderganieNeustoek TINYINT(1) default 0  not null,
       OdnostoronniyOtkaz TINYINT(1) default 0  not null,
       ZakupkaMedizdeliy TINYINT(1) default 0  not null,
       BezBumagnogoDogovora TINYINT(1) not null,
       NazProject TINYINT(1) default 0  not null,
       ReestroviyNomer VARCHAR(255),
       OsnovanieZaklyucheniya VARCHAR(255),
       IzvestnaTolkoMaksimalnayaCenaKontrakta TINYINT(1),
       MaksimalnayaCenaKontrakta DECIMAL(19,5) not null,
       FormulaCeniKontrakta VARCHAR(255),
       TipCeni INTEGER,
       StatusPostavschika INTEGER,
       ProcentRabotPoSubpodryadu DECIMAL(19,5),
       RekvizitiOtcheta VARCHAR(255),
       `GUID` VARCHAR(255) not null,
       VidObespecheniyaKontrakta INTEGER,
       ReestroviyNomerBankovskoyGarantii VARCHAR(255),
       SummaObespecheniyaBankovskoyGarantii DECIMAL(19,5),
       SummaObespecheniyaKontrakta DECIMAL(19,5),
       RazmerAvansa DECIMAL(19,5),
       EdinicaIzmereniyaRazmeraAvansa INTEGER default 0  not null,
       PredmetKontrakta VARCHAR(255),
       NomerOboronnogoKontrakta VARCHAR(255),
       UchastnikiZakupkiVSootvetstviiSch16s4Dlya223FZ INTEGER,
       EstSubpodryadchikiSMSP223FZ TINYINT(1),
       SummaDogovorovSSubpodryadchikamiSMSP223FZ VARCHAR(200),
       KodByudgetnihSredstv VARCHAR(255),
       NaimenovanieByudgetnihSredstv VARCHAR(255),
       qualityGuaranteeInfoSrokS DATETIME,
       qualityGuaranteeInfoSrokDo DATETIME,
       qualityGuaranteeInfoSrokTekstom VARCHAR(255),
       qualityGuaranteeInfoTrebovaniyaKGarantiynomuObslugivaniyuTovara VARCHAR(255),
       qualityGuaranteeInfoTrebovaniyaKGarantiiProizvoditelyaTovara VARCHAR(255),
       qualityGuaranteeInfoTrebObespechenieIspolneniyaObyazatelstv TINYINT(1),
       qualityGuaranteeInfoVidObespecheniya INTEGER,
       qualityGuaranteeInfoReestroviyNomerBG VARCHAR(255),
       qualityGuaranteeInfoSummaObespecheniya DECIMAL(19,5),
       EisXmlId BIGINT,
       UrlEis223 VARCHAR(250),
       EisContractGuid VARCHAR(36),
       KontraktCacheId INTEGER,
       primary key (Id)
    );

create table cached_notification (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       key_date DATETIME not null,
       notification_type INTEGER not null,
       user__message VARCHAR(255),
       ZakupkaId INTEGER,
       related_entity__name VARCHAR(255),
       related_entity__class_name VARCHAR(255),
       related_entity__is_aggregate_root TINYINT(1) not null,
       etap_provedeniya__etap VARCHAR(255),
       etap_provedeniya__mesto VARCHAR(255),
       etap_provedeniya__info VARCHAR(255),
       srok_otchetnosti__message VARCHAR(255),
       srok_otchetnosti__tip_otcheta INTEGER,
       primary key (Id)
    );

create table LekarstvenniyPreparat4Zakupka (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       KodMNN VARCHAR(255),
       NaimenovanieMNN VARCHAR(255),
       VneshniyKodMNN VARCHAR(255),
       YavlyaetsyaGNVLP TINYINT(1) not null,
       YavlyaetsyaNarkoticheskim TINYINT(1) not null,
       VneshniyKodTN VARCHAR(255),
       KodTN VARCHAR(255),
       TorgovoeNaimenovanie VARCHAR(255),
       LekarstvennayaForma VARCHAR(255),
       okeiKodOKEI VARCHAR(255),
       okeiNaimenovanie VARCHAR(255),
       ZnachenieDozirovki DECIMAL(19,5) not null,
       NomerRegUdostovereniya VARCHAR(255),
       VladelecRegUdostovereniya VARCHAR(255),
       DataObnovleniyaRegUdostovereniya DATETIME,
       Proizvoditel VARCHAR(255),
       countryKod VARCHAR(255),
       countryNaimenovanie VARCHAR(255),
       NazvanieUpakovki VARCHAR(255),
       KolvoUpakovkiPervichnoe DECIMAL(19,5) not null,
       KolvoUpakovkiVtorichnoe INTEGER not null,
       PolnayaFormaDozirovki VARCHAR(255),
       KomplektnostUpakovki VARCHAR(255),
       PrichinaIzmeneniyaCode VARCHAR(255),
       Sid BIGINT,
       ExternalSid VARCHAR(255),
       SumaryPackagingQuantity DECIMAL(19,5),
       Kolichestvo DECIMAL(29, 11),
       KoefficientKratnosti DECIMAL(21, 5),
       primary key (Id)
    );

create table LekarstvenniyPreparat4ZakupkaDopVariant (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       KodMNN VARCHAR(255),
       NaimenovanieMNN VARCHAR(255),
       VneshniyKodMNN VARCHAR(255),
       YavlyaetsyaGNVLP TINYINT(1) not null,
       YavlyaetsyaNarkoticheskim TINYINT(1) not null,
       VneshniyKodTN VARCHAR(255),
       KodTN VARCHAR(255),
       TorgovoeNaimenovanie VARCHAR(255),
       LekarstvennayaForma VARCHAR(255),
       okeiKodOKEI VARCHAR(255),
       okeiNaimenovanie VARCHAR(255),
       ZnachenieDozirovki DECIMAL(19,5) not null,
       NomerRegUdostovereniya VARCHAR(255),
       VladelecRegUdostovereniya VARCHAR(255),
       DataObnovleniyaRegUdostovereniya DATETIME,
       Proizvoditel VARCHAR(255),
       countryKod VARCHAR(255),
       countryNaimenovanie VARCHAR(255),
       NazvanieUpakovki VARCHAR(255),
       KolvoUpakovkiPervichnoe DECIMAL(19,5) not null,
       KolvoUpakovkiVtorichnoe INTEGER not null,
       PolnayaFormaDozirovki VARCHAR(255),
       KomplektnostUpakovki VARCHAR(255),
       PrichinaIzmeneniyaCode VARCHAR(255),
       Sid BIGINT,
       ExternalSid VARCHAR(255),
       SumaryPackagingQuantity DECIMAL(19,5),
       Kolichestvo DECIMAL(29, 11),
       KoefficientKratnosti DECIMAL(21, 5),
       drug_LekarstvenniyPreparatContainer4IzveschenieId INTEGER,
       primary key (Id)
    );

create table LekarstvenniyPreparat4Kontrakt (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       DrugTradeNameSid BIGINT,
       KodMNN VARCHAR(255),
       NaimenovanieMNN VARCHAR(255),
       VneshniyKodMNN VARCHAR(255),
       YavlyaetsyaGNVLP TINYINT(1) not null,
       VneshniyKodTN VARCHAR(255),
       KodTN VARCHAR(255),
       TorgovoeNaimenovanie VARCHAR(255),
       LekarstvennayaForma VARCHAR(255),
       okeiKodOKEI VARCHAR(10),
       ZnachenieDozirovki DECIMAL(19,5) not null,
       NomerRegUdostovereniya VARCHAR(255),
       VladelecRegUdostovereniya VARCHAR(255),
       DataObnovleniyaRegUdostovereniya DATETIME,
       Proizvoditel VARCHAR(255),
       countryKod VARCHAR(255),
       countryNaimenovanie VARCHAR(255),
       NazvanieUpakovki VARCHAR(255),
       KolvoUpakovkiPervichnoe DECIMAL(19,5) not null,
       KolvoUpakovkiVtorichnoe INTEGER not null,
       SumaryPackagingQuantity DECIMAL(22, 11),
       PolnayaFormaDozirovki VARCHAR(255),
       KomplektnostUpakovki VARCHAR(255),
       PrichinaIzmeneniyaCode VARCHAR(255),
       SpecifikaciyaKontraktaId INTEGER,
       primary key (Id)
    );

create table LimitRashodov (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       God INTEGER not null,
       ZakazchikId INTEGER not null,
       PodrazdelenieId INTEGER,
       IstochnikFinansirovaniyaId INTEGER,
       KBKId INTEGER,
       StatyaId INTEGER,
       Month1 DECIMAL(19,5) not null,
       Month2 DECIMAL(19,5) not null,
       Month3 DECIMAL(19,5) not null,
       Month4 DECIMAL(19,5) not null,
       Month5 DECIMAL(19,5) not null,
       Month6 DECIMAL(19,5) not null,
       Month7 DECIMAL(19,5) not null,
       Month8 DECIMAL(19,5) not null,
       Month9 DECIMAL(19,5) not null,
       Month10 DECIMAL(19,5) not null,
       Month11 DECIMAL(19,5) not null,
       Month12 DECIMAL(19,5) not null,
       primary key (Id),
      unique (God, ZakazchikId, PodrazdelenieId, IstochnikFinansirovaniyaId, KBKId, StatyaId)
    );

create table MestoPostavkiIKodKladr (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       KodKladr VARCHAR(20),
       MestoPostavki VARCHAR(255),
       GALLAVOGuid VARCHAR(36),
       GALLAVOAddress TEXT,
       KodStraniNeRF VARCHAR(3),
       KontraktId INTEGER,
       PlanirovanieZakupkiId INTEGER,
       primary key (Id)
    );

create table NachislenieNeustoyki (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Amount DECIMAL(19,5) not null,
       StoronaKontrakta INTEGER not null,
       TipNeustoyki INTEGER not null,
       Naimenovanie VARCHAR(255),
       SutNarusheniya VARCHAR(255),
       Primechanie VARCHAR(255),
       PenaltyReasonCode INTEGER not null,
       DocumentDate DATETIME not null,
       DocumentName VARCHAR(255),
       DocumentNum VARCHAR(255),
       primary key (Id)
    );

create table KriteriyNestoimostnoy (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       KodKriteriya TINYINT UNSIGNED default 2  not null,
       ZnachimostKriteriyaVProcentah DECIMAL(5, 2),
       ZnachimostKriteriyaVProcentahDo25 DECIMAL(5, 2),
       ZnachimostKriteriyaVProcentahOt25 DECIMAL(5, 2),
       DopInfo text character set 'utf8mb4',
       PlanirovanieZakupkiId INTEGER,
       primary key (Id)
    );

create table Neustoyka (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       NachislenieNeustoykiId INTEGER,
       VozvratIzlishneUplachennoyNeustoykiId INTEGER,
       InformaciyaObIspolneniiId INTEGER,
       primary key (Id)
    );

create table RaschetNmck (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Nazvanie VARCHAR(255) not null,
       SposobRaschetaCeni INTEGER default 0 ,
       HarakteristikiObjektovZakupki VARCHAR(255),
       DataRascheta DATETIME,
       primary key (Id)
    );

create table StrokaRaschetaNmck (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       PoryadkoviyNomer INTEGER,
       NaimenovanieTRU VARCHAR(255),
       OKPD2 VARCHAR(255),
       KTRU VARCHAR(255),
       KlassifikatorKoda INTEGER default 0  not null,
       okeiKodOKEI VARCHAR(255),
       okeiNaimenovanie VARCHAR(255),
       Kolichestvo DECIMAL(19,5),
       ReestrovieCeniJson LONGTEXT not null,
       RaschetNmckId INTEGER,
       primary key (Id)
    );

create table RaschetNmckMedIzdelia (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Nazvanie VARCHAR(255) not null,
       SposobRaschetaCeni INTEGER default 0 ,
       HarakteristikiObjektovZakupki VARCHAR(255),
       DataRascheta DATETIME,
       primary key (Id)
    );

create table StrokaRaschetaNmckMedIzdelia (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       PoryadkoviyNomer INTEGER,
       NaimenovanieTRU VARCHAR(255),
       OKPD2 VARCHAR(255),
       KTRU VARCHAR(255),
       KlassifikatorKoda INTEGER default 0  not null,
       okeiKodOKEI VARCHAR(255),
       okeiNaimenovanie VARCHAR(255),
       Kolichestvo DECIMAL(19,5),
       Nds INTEGER not null,
       ReestrovieCeniJson LONGTEXT not null,
       RaschetNmckId INTEGER,
       primary key (Id)
    );

create table RaschetNMCKPvh (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Nazvanie VARCHAR(255) not null,
       DataRascheta DATETIME,
       primary key (Id)
    );

create table StrokaRaschetaNmckPvh (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       PoryadkoviyNomer INTEGER,
       Nazvanie VARCHAR(255),
       SrednevzveshennayaCena DECIMAL(19,5),
       KoefficientLokalizacii DECIMAL(19,5),
       KoefficientInflyacii DECIMAL(19,5),
       Kolichestvo DECIMAL(19,5),
       okeiKodOKEI VARCHAR(255),
       okeiNaimenovanie VARCHAR(255),
       medizdNaimenovanie VARCHAR(255),
       medizdGruppa VARCHAR(255),
       medizdKodVidaMedIzdeliya VARCHAR(255),
       medizdNaimenovanieVidaMedIzdeliya VARCHAR(255),
       medizdSrednevzveshennayaCena DECIMAL(19,5),
       medizdKoefficientLokalizacii DECIMAL(19,5),
       RaschetNMCKPvhId INTEGER,
       primary key (Id)
    );

create table NpaPoState14DlyaIzvescheniya (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       KodNPA VARCHAR(255) not null,
       Primechanie VARCHAR(255),
       DopuskayutsyaIsklyucheniya TINYINT(1) default False  not null,
       PrichinaDopuskaIsklyucheniy VARCHAR(255),
       PlanirovanieZakupkiId INTEGER,
       primary key (Id)
    );

create table ZaprosCen_ObjektZakupki (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Naimenovanie TEXT,
       Kolichestvo DECIMAL(29, 11),
       KlassifikatorKoda INTEGER not null,
       OKPD2_KTRU VARCHAR(255),
       `Order` INTEGER not null,
       okeiKodOKEI VARCHAR(255),
       okeiNaimenovanie VARCHAR(255),
       svedeniya_SvedeniyaObObjekteZakupkiId INTEGER,
       primary key (Id)
    );

create table ObjemZakupokNaGod (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       God INTEGER not null,
       Objem DECIMAL(19,5) not null,
       ZakazchikId INTEGER,
       primary key (Id)
    );

create table OplataDetalizaciya (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       KBK VARCHAR(20),
       Statya VARCHAR(3),
       Summa DECIMAL(12, 2) not null,
       IstochnikFinansirovaniyaId INTEGER,
       PodrazdelenieId INTEGER,
       DokumentObOplateId INTEGER,
       primary key (Id)
    );

create table OplataNeustoykiVozvrat (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Amount DECIMAL(19,5) not null,
       DocumentDate DATETIME,
       DocumentName VARCHAR(255),
       DocumentNum VARCHAR(255),
       VozvratIzlishneUplachennoyNeustoykiId INTEGER,
       primary key (Id)
    );

create table OplataNeustoykiNachislenie (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Amount DECIMAL(19,5) not null,
       DocumentDate DATETIME,
       DocumentName VARCHAR(255),
       DocumentNum VARCHAR(255),
       NeustoykaId INTEGER,
       primary key (Id)
    );

create table OrganizatorTorgov (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Naimenovanie VARCHAR(255),
       INN VARCHAR(255),
       KPP VARCHAR(255),
       ReestroviyNomerVSPZ VARCHAR(255),
       primary key (Id)
    );

create table OtvetstvennoeLico (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Familiya VARCHAR(255),
       Imya VARCHAR(255),
       Otchestvo VARCHAR(255),
       Dolgnost VARCHAR(255),
       Kommentariy VARCHAR(255),
       Telefon VARCHAR(255),
       Faks VARCHAR(255),
       ElektronnayaPochta VARCHAR(255),
       primary key (Id)
    );

create table OtchetSMP223 (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       God INTEGER not null,
       ZakazchikId INTEGER not null,
       FormDataManagerInternalStateJson LONGTEXT not null,
       primary key (Id)
    );

create table OtchetSMP (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       God INTEGER not null,
       ZakazchikId INTEGER not null,
       SummaOplat_2_3 DECIMAL(19,5),
       Sgoz DECIMAL(20, 2),
       SettingsJson TEXT,
       primary key (Id)
    );

create table PlanOplatiOsobojPPG (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       God INTEGER not null,
       ObschayaSumma DECIMAL(19,5) not null,
       KBKId INTEGER,
       StatyaId INTEGER,
       IstochnikFinansirovaniyaId INTEGER,
       PodrazdelenieId INTEGER,
       OsobayaZakupkaPlanaGrafikaZakupokId INTEGER,
       primary key (Id)
    );

create table PlanOplatiPG (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       God INTEGER not null,
       ObschayaSumma DECIMAL(19,5) not null,
       KBKId INTEGER,
       StatyaId INTEGER,
       IstochnikFinansirovaniyaId INTEGER,
       PodrazdelenieId INTEGER,
       PoziciyaPlanaGrafikaZakupokId INTEGER,
       primary key (Id)
    );

create table plangrafikzakupok (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       ExtId BIGINT,
       ReestroviyNomer VARCHAR(255),
       VersiyaEIS INTEGER not null,
       OtpravlyatVneshnieNomeraPoziciy TINYINT(1) default False  not null,
       God INTEGER not null,
       DataUtvergdeniyaBazovoyVersii DATETIME,
       DataUtvergdeniyaVersii DATETIME,
       ZakazchikId INTEGER not null,
       UtverdilId INTEGER,
       NormativnoPravovoyAkt INTEGER not null,
       TotalsCurrentYear DECIMAL(20, 2),
       primary key (Id)
    );

create table okpd2ppg20 (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Kod VARCHAR(255),
       Nazvanie VARCHAR(255),
       PoziciyaPlanaGrafikaZakupokId INTEGER,
       primary key (Id)
    );

create table osobayazakupkaplanagrafikazakupok (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Tip INTEGER not null,
       ReestroviyNomer VARCHAR(255),
       NaimenovanieObjektaZakupki VARCHAR(255),
       VneshniyNomer VARCHAR(255),
       Nomer INTEGER not null,
       GodRazmescheniyaIzvescheniya INTEGER not null,
       NomerZakupki VARCHAR(255),
       Ikz VARCHAR(255),
       Informaciya_ob_izmenenii_VersiyaPlanGrafika INTEGER,
       Informaciya_ob_izmenenii_KommentariyKIzmeneniyu VARCHAR(255),
       Informaciya_ob_izmenenii_PrichinaVneseniyaIzmeneniy INTEGER,
       Informaciya_ob_izmenenii_VklyuchitVIzmeneniya TINYINT(1),
       Informaciya_ob_izmenenii_TipIzmeneniya INTEGER,
       Informaciya_ob_izmenenii_DataIzmeneniyaPPG DATETIME,
       CentralizovannayaZakupka TINYINT(1) not null,
       UpolnomochennayaOrganizatsiyaTsentralizovannoiZakupkiId INTEGER,
       PlanGrafikZakupokId INTEGER,
       primary key (Id)
    );

create table poziciyaplanagrafikazakupok (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       ReestroviyNomer VARCHAR(255),
       VneshniyNomer VARCHAR(255),
       GodRazmescheniyaIzvescheniya INTEGER not null,
       NomerZakupki VARCHAR(255),
       Nomer INTEGER not null,
       Ikz VARCHAR(255),
       NaimenovanieObjektaZakupki VARCHAR(255),
       StroitelnieRaboti TINYINT(1),
       EnergoservisniyKontrakt TINYINT(1) default 0  not null,
       Informaciya_ob_izmenenii_VersiyaPlanGrafika INTEGER,
       Informaciya_ob_izmenenii_KommentariyKIzmeneniyu VARCHAR(255),
       Informaciya_ob_izmenenii_PrichinaVneseniyaIzmeneniy INTEGER,
       Informaciya_ob_izmenenii_VklyuchitVIzmeneniya TINYINT(1),
       Informaciya_ob_izmenenii_TipIzmeneniya INTEGER,
       Informaciya_ob_izmenenii_DataIzmeneniyaPPG DATETIME,
       CentralizovannayaZakupka TINYINT(1) not null,
       SovmestnieTorgi INTEGER not null,
       ObschestvennoeObsugdenieObyazatelno TINYINT(1),
       ObschestvennoeObsugdenieVEIS TINYINT(1),
       UpolnomochennayaOrganizatsiyaTsentralizovannoiZakupkiId INTEGER,
       OrganizatorTorgovId INTEGER,
       PlanGrafikZakupokId INTEGER,
       primary key (Id)
    );

create table Pereplata (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Data DATETIME not null,
       Summa DECIMAL(19,5) not null,
       InformaciyaObIspolneniiId INTEGER,
       primary key (Id)
    );

create table planzakupok223 (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       ReestroviyNomer VARCHAR(255),
       SsilkaId VARCHAR(255),
       PzId BIGINT,
       VersiyaEIS INTEGER not null,
       OtchetniyGod INTEGER not null,
       DataNachalaDeystviyaPlana DATETIME,
       DataOkonchaniyaDeystviyaPlana DATETIME,
       DataSozdaniya DATETIME,
       DataUtvergdeniyaVersii DATETIME,
       ZakazchikId INTEGER not null,
       NormativnoPravovoyAkt INTEGER not null,
       Status INTEGER not null,
       SovokupniyObjemZakupok DECIMAL(19,5),
       IsklyuchaemiyObjemZakupok DECIMAL(19,5),
       ObjemZakupokSMP DECIMAL(19,5),
       ObjemZakupokSMPProcent DECIMAL(19,5),
       SovokupniyObjemInnovacionnihZakupok DECIMAL(19,5),
       SovokupniyObjemInnovacionnihZakupokUvelichenie DECIMAL(19,5),
       SovokupniyObjemInnovacionnihZakupokProcent DECIMAL(19,5),
       SovokupniyObjemInnovacionnihZakupokSMP DECIMAL(19,5),
       SovokupniyObjemInnovacionnihZakupokSMPUvelichenie DECIMAL(19,5),
       SovokupniyObjemInnovacionnihZakupokSMPProcent DECIMAL(19,5),
       primary key (Id)
    );

create table PlanOplatiPZ223 (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       God INTEGER not null,
       Summa DECIMAL(19,5) not null,
       KBKId INTEGER,
       StatyaId INTEGER,
       PoziciyaPlanaZakupok223Id INTEGER,
       primary key (Id)
    );

create table poziciyaplanazakupok223 (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       PoryadkoviyNomer INTEGER not null,
       PredmetDogovora VARCHAR(255),
       NMCK DECIMAL(19,5),
       PeriodRazmescheniyaIzvescheniya DATETIME,
       SrokIspolneniyaDogovora DATETIME,
       SposobRazmescheniya VARCHAR(255),
       PrichinaIzmeneniya VARCHAR(255),
       StatusZakupki INTEGER not null,
       KodSposobaRazmescheniya BIGINT not null,
       ZakupkaVElektronnoyForme TINYINT(1) not null,
       DolgosrochnayaPoziciya TINYINT(1) not null,
       ZakupkaSMP TINYINT(1) not null,
       NeUchitivaetsya TINYINT(1) not null,
       MinimalnieTrebovaniya VARCHAR(255),
       PlanZakupok223Id INTEGER,
       primary key (Id)
    );

create table specifikaciyapoziciiplanazakupok223 (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       OKVED2 VARCHAR(255),
       OKPD2 VARCHAR(255),
       RegionPostavki VARCHAR(255),
       OKATO VARCHAR(255),
       Kolichestvo DECIMAL(25, 5),
       NevozmognoOpredelitKolichestvo TINYINT(1) not null,
       okeiKodOKEI VARCHAR(255),
       okeiNaimenovanie VARCHAR(255),
       DopInformaciya VARCHAR(255),
       TipObjektaZakupki INTEGER not null,
       PoziciyaPlanaZakupok223Id INTEGER,
       primary key (Id)
    );

create table PlanZakupokEISData (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Content LONGTEXT not null,
       Versiya INTEGER not null,
       God INTEGER not null,
       ReestroviyNomerZakazchika VARCHAR(255) not null,
       ReestroviyNomerPZ VARCHAR(255) not null unique,
       DataZagruzki DATETIME not null,
       primary key (Id)
    );

create table PlanirovanieZakupkiCache (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       PlanOplatiSumma DECIMAL(19,5),
       SpecifikaciiSumma DECIMAL(19,5),
       CalculatedNMCK DECIMAL(19,5),
       NpaPoState14Strokoy VARCHAR(255),
       Npa14ExceptionsAllowed TINYINT(1),
       OkpdKtruCsv LONGTEXT,
       CelevayaStatyaVIzveschenii VARCHAR(34),
       SummaIzvescheniyaPoCelevoyState DECIMAL(23, 2),
       ZakupkaNarkoticheskihLekPreparatov TINYINT(1) not null,
       primary key (Id)
    );

create table PlanirovanieZakupki (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       NewVozmognostOdnostoronnegoOtkaza TINYINT(1),
       DataPublikacii DATETIME,
       ZakupkaInnovacionnoyIVisokotehnologicheskoyProdukcii TINYINT(1) not null,
       RazmeschaetsyaVEdinoyInformacionnoySisteme TINYINT(1) not null,
       NomerZakupki VARCHAR(255),
       Nazvanie VARCHAR(255),
       SovmestnieTorgi INTEGER not null,
       OKVED TEXT,
       Primechanie VARCHAR(255),
       SrokIspolneniyaDogovora DATETIME,
       SrokiPostavki VARCHAR(255),
       SrokiPostavkiVDnyah INTEGER,
       ObschestvennoeObsugdenieObyazatelno TINYINT(1) not null,
       NomerByudgetnogoObyazatelstva VARCHAR(255),
       DataByudgetnogoObyazatelstva DATETIME,
       GosOboronZakaz TINYINT(1) not null,
       LpVrachebnayaKomissiya TINYINT(1) not null,
       DlyaNormalnogoGizneobespecheniya TINYINT(1) not null,
       NazProject TINYINT(1) default False  not null,
       VozmognostIzmenitKolichestvo TINYINT(1) not null,
       VozmognostOdnostoronnegoOtkaza TINYINT(1) not null,
       KodPostupleniyaDlyaGarantiiIspolneniya INTEGER,
       AbsolyutnieSrokiSDatiNachalaIspolneniyaKontrakta TINYINT(1) not null,
       OtnositelnieSrokiVDnyahSDatiZaklyucheniya TINYINT(1) not null,
       DataNachalaIspolneniyaKontrakta DATETIME,
       SrokIspolneniyaKontraktaIzEtapaIspolneniya DATETIME,
       DneySDatiZaklyucheniyaKontrakta INTEGER,
       TipDneySDatiZaklyucheniyaKontrakta INTEGER,
       DneySDatiNachalaIspolneniyaKontrakta INTEGER,
       TipDneySDatiNachalaIspolneniyaKontrakta INTEGER,
       NeRaneeDatiZaklyucheniyaKontrakta TINYINT(1) not null,
       AbsolyutnieSrokiSDatiZaklyucheniyaKontrakta TINYINT(1) not null,
       NeVklyuchenieVPlanZakupki TINYINT(1) default 0  not null,
       OtsutstvieVReestreNedobrosovestnih TINYINT(1) default 0  not null,
       PrivlekayuschimSMP TINYINT(1) default 0  not null,
       TolkoSmpISsp TINYINT(1) default 0  not null,
       PrioritetTovaramRossiyskogoProishogdeniya TINYINT(1),
       PrioritetOrganizaciyamInvalidov TINYINT(1),
       PrioritetOrganizaciyamInvalidovPercent INTEGER,
       PreferenciyaSMPiSONO TINYINT(1),
       PreferenciyaSMPiSONOPercent INTEGER,
       PrioritetUchregdeniyamUgolovnoySistemi TINYINT(1),
       PrioritetUchregdeniyamUgolovnoySistemiPercent INTEGER,
       PrioritetPrivlekayuschimSMP TINYINT(1),
       PrioritetPrivlekayuschimSMPPercent DECIMAL(6, 3),
       PrioritetPrivlekayuschimSMPComment TEXT,
       PreferenciiTRUizTS TINYINT(1),
       PreferenciiTRUizTSPercent INTEGER,
       EdinieTrebovaniyaKUchastnikam TINYINT(1),
       EdinieTrebovaniyaComment TEXT,
       TrebovanieONalichieFinResursov TINYINT(1),
       TrebovanieONalichieFinResursovComment TEXT,
       TrebovanieONalichiiOborudovaniya TINYINT(1),
       TrebovanieONalichiiOborudovaniyaComment TEXT,
       TrebovanieONalichiiOpita TINYINT(1),
       TrebovanieONalichiiOpitaComment TEXT,
       TrebovanieONalichiiSpecialistov TINYINT(1),
       TrebovanieONalichiiSpecialistovComment TEXT,
       TrebovanieOVipolneniiStroitelnihRabot TINYINT(1) not null,
       TrebovanieOVipolneniiStroitelnihRabotComment TEXT,
       TrebovanieObOtsutstviiVReestreNedobrosovestnih TINYINT(1),
       TrebovanieObOtsutstviiVReestreNedobrosovestnihComment TEXT,
       InieDopTrebovaniya TINYINT(1),
       InieDopTrebovaniyaComment TEXT,
       Chast2St31 TINYINT(1),
       Chast2St31Comment TEXT,
       Punkt1Pr1PPRF99 TINYINT(1),
       Punkt11Pr1PPRF99 TINYINT(1),
       Punkt12Pr1PPRF99 TINYINT(1),
       Punkt13Pr1PPRF99 TINYINT(1),
       Punkt2Pr1PPRF99 TINYINT(1),
       Punkt21Pr1PPRF99 TINYINT(1),
       Punkt22Pr1PPRF99 TINYINT(1),
       Punkt23Pr1PPRF99 TINYINT(1),
       Punkt24Pr1PPRF99 TINYINT(1) not null,
       Punkt25Pr1PPRF99 TINYINT(1) not null,
       Punkt26Pr1PPRF99 TINYINT(1) not null,
       Punkt27Pr1PPRF99 TINYINT(1) not null,
       Punkt3Pr1PPRF99 TINYINT(1),
       Punkt4Pr1PPRF99 TINYINT(1),
       Punkt5Pr1PPRF99 TINYINT(1),
       Punkt6Pr1PPRF99 TINYINT(1),
       Punkt61Pr1PPRF99 TINYINT(1),
       Punkt7Pr1PPRF99 TINYINT(1),
       Punkt8Pr1PPRF99 TINYINT(1),
       Punkt9Pr1PPRF99 TINYINT(1),
       Punkt1Pr2PPRF99 TINYINT(1),
       Punkt2Pr2PPRF99 TINYINT(1),
       Punkt3Pr2PPRF99 TINYINT(1),
       Punkt4Pr2PPRF99 TINYINT(1),
       Punkt5Pr2PPRF99 TINYINT(1),
       Punkt6Pr2PPRF99 TINYINT(1),
       Punkt7Pr2PPRF99 TINYINT(1),
       Punkt8Pr2PPRF99 TINYINT(1),
       PP2571Poziciya1 TINYINT(1),
       PP2571Poziciya2 TINYINT(1),
       PP2571Poziciya3 TINYINT(1),
       PP2571Poziciya4 TINYINT(1),
       PP2571Poziciya5 TINYINT(1),
       PP2571Poziciya6 TINYINT(1),
       PP2571Poziciya7 TINYINT(1),
       PP2571Poziciya8 TINYINT(1),
       PP2571Poziciya9 TINYINT(1),
       PP2571Poziciya10 TINYINT(1),
       PP2571Poziciya11 TINYINT(1),
       PP2571Poziciya12 TINYINT(1),
       PP2571Poziciya13 TINYINT(1),
       PP2571Poziciya14 TINYINT(1),
       PP2571Poziciya15 TINYINT(1),
       PP2571Poziciya16 TINYINT(1),
       PP2571Poziciya17 TINYINT(1),
       PP2571Poziciya18 TINYINT(1),
       PP2571Poziciya19 TINYINT(1),
       PP2571Poziciya20 TINYINT(1),
       PP2571Poziciya21 TINYINT(1),
       PP2571Poziciya22 TINYINT(1),
       PP2571Poziciya23 TINYINT(1),
       PP2571Poziciya24 TINYINT(1),
       PP2571Poziciya25 TINYINT(1),
       PP2571Poziciya26 TINYINT(1),
       PP2571Poziciya27 TINYINT(1),
       PP2571Poziciya28 TINYINT(1),
       PP2571Poziciya29 TINYINT(1),
       PP2571Poziciya30 TINYINT(1),
       PP2571Poziciya31 TINYINT(1),
       PP2571Poziciya32 TINYINT(1),
       PP2571Poziciya33 TINYINT(1),
       PP2571Poziciya34 TINYINT(1),
       PP2571Poziciya35 TINYINT(1),
       PP2571Poziciya36 TINYINT(1),
       PP2571Poziciya36_1 TINYINT(1),
       Punkt1Chast1Statya31Zakon44_TU1131 TINYINT(1),
       Punkt1Chast1Statya31Zakon44_TU1131Comment TEXT,
       Chast21Statya31Zakon44_ETP44312 TINYINT(1),
       Chast21Statya31Zakon44_ETP44312Comment TEXT,
       Chast21Statya31Zakon44_TKU2131 TINYINT(1),
       smp TINYINT(1) not null,
       SMPiSONOComment TEXT,
       ZapretNaInostrannieTovari TINYINT(1),
       ZapretNaInostrannieTovariComment TEXT,
       ZakupkaPoChasti3Stati30Zakona44 TINYINT(1) not null,
       ZakupkaPoChasti3Stati30Zakona44Comment TEXT,
       PreferenciiITrebovaniyaDopInfo VARCHAR(255),
       KodOKSONI VARCHAR(18),
       ObespechenieZayavok_PoryadokVneseniyaDeneg VARCHAR(255),
       ObespechenieZayavok_RazmerObespecheniya DECIMAL(19,5),
       ObespechenieZayavok_TipRazmerObespecheniya INTEGER,
       oz_inn VARCHAR(12),
       oz_kpp VARCHAR(9),
       oz_kbk VARCHAR(20),
       oz_kodPostupleniya INTEGER,
       oz_customerIsAdmin TINYINT(1),
       oz_pr_BIK VARCHAR(9),
       oz_pr_NomerLicevogoScheta VARCHAR(30),
       oz_pr_NomerRaschetnogoScheta VARCHAR(20),
       ObespechenieIspolneniyaKontrakta_PoryadokVneseniyaDeneg VARCHAR(255),
       ObespechenieIspolneniyaKontrakta_RazmerObespecheniya DECIMAL(19,5),
       ObespechenieIspolneniyaKontrakta_TipRazmerObespecheniya INTEGER,
       ok_pr_BIK VARCHAR(9),
       ok_pr_NomerLicevogoScheta VARCHAR(30),
       ok_pr_NomerRaschetnogoScheta VARCHAR(20),
       ObespechenieGarantii_PoryadokVneseniyaDeneg VARCHAR(255),
       ObespechenieGarantii_RazmerObespecheniya DECIMAL(19,5),
       ObespechenieGarantii_TipRazmerObespecheniya INTEGER,
       ogk_kodPostupleniya INTEGER,
       og_pr_BIK VARCHAR(9),
       og_pr_NomerLicevogoScheta VARCHAR(30),
       og_pr_NomerRaschetnogoScheta VARCHAR(20),
       ObespecheniePostavki_PoryadokVneseniyaDeneg VARCHAR(255),
       ObespecheniePostavki_RazmerObespecheniya DECIMAL(19,5),
       ObespecheniePostavki_TipRazmerObespecheniya INTEGER,
       op_pr_BIK VARCHAR(9),
       op_pr_NomerLicevogoScheta VARCHAR(30),
       op_pr_NomerRaschetnogoScheta VARCHAR(20),
       ObespechenieObsluzhivaniya_PoryadokVneseniyaDeneg VARCHAR(255),
       ObespechenieObsluzhivaniya_RazmerObespecheniya DECIMAL(19,5),
       ObespechenieObsluzhivaniya_TipRazmerObespecheniya INTEGER,
       oo_pr_BIK VARCHAR(9),
       oo_pr_NomerLicevogoScheta VARCHAR(30),
       oo_pr_NomerRaschetnogoScheta VARCHAR(20),
       gk_Obslugivanie text,
       gk_GarantiyaProizvoditelya text,
       gk_Usloviya text,
       bks_BankovskoeSoprovogdenie TINYINT(1),
       bks_KaznacheyskoeSoprovogdenie TINYINT(1),
       bks_TipKaznacheyskogoSoprovogdeniya INTEGER,
       RazmerAvansa DECIMAL(19,5),
       EdinicaIzmereniyaRazmeraAvansa INTEGER default 0  not null,
       NevozmognoOpredelitKolichestvo TINYINT(1) not null,
       OrientirovochnayaNMCK DECIMAL(19,5) not null,
       UkazatFormuluCeni TINYINT(1) not null,
       FormulaCeni VARCHAR(255),
       CenaKontraktaETPIzvescheniya DECIMAL(19,5),
       OpisanieTRU VARCHAR(255),
       InformaciyaOKontraktnoySlugbe text,
       ObosnovanieNachalnoyMakimalnoyCeni text,
       SposobiPredostavleniya text,
       DataIVremyaNachalaPredostavleniya DATETIME,
       DataIVremyaOkonchaniyaPredostavleniya DATETIME,
       MestoPredostavleniya text,
       PoryadokPredostavleniya text,
       PlataZaPredostavlenieKonkursnoyDokumentacii TINYINT(1),
       RazmerPlati DECIMAL(19, 2),
       PoryadokVneseniyaDenegnihSredstv text,
       kd_pr_BIK VARCHAR(9),
       kd_pr_NomerLicevogoScheta VARCHAR(30),
       kd_pr_NomerRaschetnogoScheta VARCHAR(20),
       DataVremyaLocalNachalaPodachiZayavok DATETIME,
       DataVremyaLocalOkonchaniyaPodachiZayavok DATETIME,
       MestoPodachiZayavok text,
       PoryadokPodachiZayavok text,
       InformaciyaOPodache text,
       InfOVozmognostiOdnostoronnegoOtkaza text,
       KonkursCh19St48 TINYINT(1),
       DopInfOZaklyucheniiKontrakta text,
       DataVskritiyaUtc DATETIME,
       MestoVskritiya text,
       InformaciyaOVskritii text,
       PredostavleniyaRazyasnenijUtcNachalo DATETIME,
       PredostavleniyaRazyasnenijUtcOkonchaniye DATETIME,
       TekstPredostavleniyaRazyasnenijDokumentacii varchar(2000),
       InformaciyaORassmotrenii text,
       DataRassmotreniyaUtc DATETIME,
       DataUtcPodachiOkonchatelnihPredlogeniy DATETIME,
       DataRassmotreniyaVtorihChasteyUtc DATETIME,
       MestoRassmotreniya text,
       OkonchatelniePredlogeniyaDataUtc DATETIME,
       OkonchatelniePredlogeniyaMesto text,
       OkonchatelniePredlogeniyaInformaciyaOVskritii text,
       SrokZaklyucheniyaKontrakta text,
       UsloviyaPriznaniyaPobeditelyaUklonivshemsya text,
       FormaKotirovochnihZayavok text,
       ProvedenieAukcionaDataPodachiPredlogeniyLocal DATETIME,
       ProvedenieAukcionaDataPodvedeniyaItogovLocal DATETIME,
       ProvedenieAukcionaMesto text,
       ProvedenieAukcionaInformaciyaOProvedenii text,
       PredkvalifikacionniyOtborDataUtc DATETIME,
       PredkvalifikacionniyOtborMesto text,
       ETP_Code VARCHAR(30),
       ETP_Name VARCHAR(255),
       ETP_Url text,
       Article15 INTEGER,
       EisXmlId BIGINT,
       PlanirovanieZakupkiCacheId INTEGER,
       OrganizatorTorgovId INTEGER,
       ZakupkaId INTEGER,
       PredusmotrenoOkazanieKonsultacionnihUslug TINYINT(1),
       UchastnikiZakupkiVSootvetstviiSch16s4Dlya223FZ INTEGER,
       primary key (Id)
    );

create table PlanOplatiZakupki (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       God INTEGER not null,
       OplataIzByudgetaNaGod INTEGER,
       EtapCode varchar(29) CHARACTER SET 'ascii'  NULL DEFAULT NULL,
       PodrazdelenieId INTEGER,
       KBKId INTEGER,
       StatyaId INTEGER,
       IstochnikFinansirovaniyaId INTEGER,
       Month1 DECIMAL(19,5) not null,
       Month2 DECIMAL(19,5) not null,
       Month3 DECIMAL(19,5) not null,
       Month4 DECIMAL(19,5) not null,
       Month5 DECIMAL(19,5) not null,
       Month6 DECIMAL(19,5) not null,
       Month7 DECIMAL(19,5) not null,
       Month8 DECIMAL(19,5) not null,
       Month9 DECIMAL(19,5) not null,
       Month10 DECIMAL(19,5) not null,
       Month11 DECIMAL(19,5) not null,
       Month12 DECIMAL(19,5) not null,
       PlanirovanieZakupkiId INTEGER,
       primary key (Id)
    );

create table PlanOplatiKontraktaNew (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       God INTEGER not null,
       Mesyac INTEGER,
       SummaVRublyah DECIMAL(19,5) not null,
       Primechanie VARCHAR(255),
       GodIzByudgeta INTEGER,
       SummaVRublyahNacProekt DECIMAL(19,5),
       KodPostupleniya INTEGER,
       Etap_StartDate DATETIME,
       Etap_EndDate DATETIME,
       ZnachenieNDS DECIMAL(9, 2),
       SposobRaschetaNDS INTEGER not null,
       KBKId INTEGER,
       StatyaId INTEGER,
       IstochnikFinansirovaniyaId INTEGER,
       PodrazdelenieId INTEGER,
       KontraktId INTEGER,
       primary key (Id)
    );

create table PlategnieRekvizitiZakazchika (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       TipLicevogoScheta INTEGER,
       BIK VARCHAR(9),
       NomerLicevogoScheta VARCHAR(30),
       NomerRaschetnogoScheta VARCHAR(20),
       KorrespondentskiySchet VARCHAR(20),
       NaimenovanieKontragenta VARCHAR(160),
       ZakazchikId INTEGER not null,
       primary key (Id)
    );

create table Podrazdelenie (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Nazvanie VARCHAR(255) not null unique,
       PodrazdelenieId INTEGER,
       primary key (Id)
    );

create table PokazatelRashodov (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       SId BIGINT,
       DopInfo text character set 'utf8mb4',
       ZnachimostPokazatelya DECIMAL(5, 2) not null,
       Naimenovanie text character set 'utf8mb4' not null,
       KriteriyStoimostnoyId INTEGER,
       primary key (Id)
    );

create table PokazatelNestoimost (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       SId BIGINT,
       ZnachimostPokazatelya DECIMAL(5, 2) not null,
       KvalifikaciyaUchastnikov TINYINT UNSIGNED,
       HarakteristikaObjektaZakupki TINYINT UNSIGNED,
       DopInfo text character set 'utf8mb4',
       KriteriyNestoimostnoyId INTEGER,
       primary key (Id)
    );

create table PolzovatelskoeUvedomlenie (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Data DATETIME not null,
       Tekst VARCHAR(255),
       ZakupkaId INTEGER,
       primary key (Id)
    );

create table Postavschik (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Naimenovanie TEXT not null,
       KratkoeNaimenovanie TEXT,
       contactName VARCHAR(255),
       contactLastName VARCHAR(255),
       contactMiddleName VARCHAR(255),
       contactEmail VARCHAR(255),
       contactPhone VARCHAR(255),
       contactAdditionalInfo VARCHAR(255),
       Rukovoditel VARCHAR(255),
       YuridicheskiyAdres VARCHAR(255),
       FakticheskiyAdres VARCHAR(255),
       PochtoviyIndeks VARCHAR(255),
       OGRN VARCHAR(15),
       INN VARCHAR(255),
       Strana INTEGER not null,
       RegionKodRegiona VARCHAR(255),
       RegionNazvanie VARCHAR(255),
       KodStrani VARCHAR(255),
       KodNalogoplatelschikaVStraneRegistracii VARCHAR(255),
       AdresVStraneRegistracii VARCHAR(255),
       EmailVStraneRegistracii VARCHAR(255),
       TelefonVStraneRegistracii VARCHAR(255),
       TipOrganizacii INTEGER not null,
       IP TINYINT(1) not null,
       SelfEmployed TINYINT(1) not null,
       UchregdenieUIS TINYINT(1) not null,
       OrganizaciyaInvalidov TINYINT(1) not null,
       SubjektMalogoPredprinimatelstva TINYINT(1) not null,
       SubjektSrednegoPredprinimatelstva TINYINT(1) not null,
       SONO TINYINT(1) not null,
       Mikropredpriyatie TINYINT(1),
       OrgPravovayaFormaKod VARCHAR(255),
       KPP VARCHAR(255),
       LargestTaxpayerKPP VARCHAR(9),
       DataPostanovkiNaUchet DATETIME,
       OKTMO VARCHAR(255),
       OKPO VARCHAR(255),
       OKFS VARCHAR(255),
       primary key (Id)
    );

create table PostavschikVKontrakte (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Naimenovanie TEXT not null,
       KratkoeNaimenovanie TEXT,
       contactName VARCHAR(255),
       contactLastName VARCHAR(255),
       contactMiddleName VARCHAR(255),
       contactEmail VARCHAR(255),
       contactPhone VARCHAR(255),
       contactAdditionalInfo VARCHAR(255),
       Rukovoditel VARCHAR(255),
       YuridicheskiyAdres VARCHAR(255),
       FakticheskiyAdres VARCHAR(255),
       PochtoviyIndeks VARCHAR(255),
       OGRN VARCHAR(15),
       INN VARCHAR(255),
       Strana INTEGER not null,
       RegionKodRegiona VARCHAR(255),
       RegionNazvanie VARCHAR(255),
       KodStrani VARCHAR(255),
       KodNalogoplatelschikaVStraneRegistracii VARCHAR(255),
       AdresVStraneRegistracii VARCHAR(255),
       EmailVStraneRegistracii VARCHAR(255),
       TelefonVStraneRegistracii VARCHAR(255),
       TipOrganizacii INTEGER not null,
       IP TINYINT(1) not null,
       SelfEmployed TINYINT(1) not null,
       UchregdenieUIS TINYINT(1) not null,
       OrganizaciyaInvalidov TINYINT(1) not null,
       SubjektMalogoPredprinimatelstva TINYINT(1) not null,
       SubjektSrednegoPredprinimatelstva TINYINT(1) not null,
       SONO TINYINT(1) not null,
       Mikropredpriyatie TINYINT(1),
       OrgPravovayaFormaKod VARCHAR(255),
       KPP VARCHAR(255),
       LargestTaxpayerKPP VARCHAR(9),
       DataPostanovkiNaUchet DATETIME,
       OKTMO VARCHAR(255),
       OKPO VARCHAR(255),
       OKFS VARCHAR(255),
       isSubdivision TINYINT(1) not null,
       KontraktId INTEGER,
       primary key (Id)
    );

create table PrekraschenieObyazatelstv (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       PrichinaPrekrascheniyaObyazatelstv INTEGER not null,
       DataPrekrascheniya DATETIME not null,
       Primechanie TEXT,
       primary key (Id)
    );

create table PrikreplenniyFayl (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Description VARCHAR(255),
       Name VARCHAR(255) not null,
       Hash VARCHAR(255) not null,
       Size BIGINT default 0  not null,
       Tip INTEGER not null,
       ZakupkaId INTEGER,
       primary key (Id)
    );

create table PrikreplenniyFaylVNeustoyke (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Description VARCHAR(255),
       Name VARCHAR(255) not null,
       Hash VARCHAR(255) not null,
       Size BIGINT default 0  not null,
       NeustoykaId INTEGER,
       primary key (Id)
    );

create table PrikreplenniyFaylVOplate (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Description VARCHAR(255),
       Name VARCHAR(255) not null,
       Hash VARCHAR(255) not null,
       Size BIGINT default 0  not null,
       DokumentObOplateId INTEGER,
       primary key (Id)
    );

create table PrikreplenniyFaylVPostavke (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Description VARCHAR(255),
       Name VARCHAR(255) not null,
       Hash VARCHAR(255) not null,
       Size BIGINT default 0  not null,
       TipPrikreplennogoDokumentaObIspolnenii INTEGER not null,
       DokumentOPostavkeId INTEGER,
       primary key (Id)
    );

create table PrikreplenniyFaylVPrekrascheniiObyazatelstv (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Description VARCHAR(255),
       Name VARCHAR(255) not null,
       Hash VARCHAR(255) not null,
       Size BIGINT default 0  not null,
       PrekraschenieObyazatelstvId INTEGER,
       primary key (Id)
    );

create table PrikreplenniyFaylVRastorgenii (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Description VARCHAR(255),
       Name VARCHAR(255) not null,
       Hash VARCHAR(255) not null,
       Size BIGINT default 0  not null,
       RastorgenieId INTEGER,
       primary key (Id)
    );

create table ProvedenieZakupki (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       DataProvedeniya DATETIME,
       RezultatProvedeniya INTEGER,
       NomerProtokola VARCHAR(255),
       CenaKontraktaETP DECIMAL(19,5),
       Cache_ZayavkiCount TINYINT UNSIGNED,
       Cache_NedopuschennieZayavkiCount TINYINT UNSIGNED,
       Cache_NeyavivshiesyaZayavkiCount TINYINT UNSIGNED,
       Cache_OtozvannieZayavkiCount TINYINT UNSIGNED,
       primary key (Id)
    );

create table Rastorgenie (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       FakticheskiOplachenoZakazchikom DECIMAL(19,5),
       DataRastorgeniyaKontrakta DATETIME not null,
       PrichinaRastorgeniyaKontraktaDopTekst VARCHAR(255),
       PrichinaRastorgeniyaKontraktaCode VARCHAR(255) not null,
       PrichinaRastorgeniyaKontraktaDokumentCode VARCHAR(255) not null,
       DataDokumenta DATETIME not null,
       NomerDokumenta VARCHAR(255),
       DataResheniya DATETIME,
       primary key (Id)
    );

create table RaschetNMCKdto (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Nazvanie VARCHAR(255) not null,
       HarakteristikiObjektovZakupki VARCHAR(255),
       DlyaLekarstva TINYINT(1) default 0  not null,
       DataRascheta DATETIME,
       VidRascheta INTEGER not null,
       PoryadokPovtornogoRascheta INTEGER not null,
       ZnakovPosleZapyatoy INTEGER not null,
       SerializedNMCKrows longtext CHARACTER SET utf8mb4,
       SerializedLekarstvo LONGTEXT,
       primary key (Id)
    );

create table SpecifikaciyaZakupki (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       NacRegim INTEGER,
       PredustanovlenoPO TINYINT(1),
       IsklyucheniyaNacRegim TINYINT(1),
       IsklyucheniyaNacRegimObosnovanie TEXT,
       NaimenovaniePerechnyaNacRegim VARCHAR(255),
       trademark TEXT,
       isEquivalentDeliveryAllowed TINYINT(1) not null,
       serviceMarks TEXT,
       SID BIGINT,
       ExternalSid VARCHAR(255),
       TipObjektaZakupki INTEGER not null,
       OKPD VARCHAR(255),
       UtochnenieOKPD2 VARCHAR(12),
       summa DECIMAL(19,5) not null,
       Kolichestvo DECIMAL(29, 11),
       KolichestvoTekstom VARCHAR(255),
       IspolzovatKolichestvoTekstom TINYINT(1) not null,
       CenaZaEdinicu DECIMAL(23, 11),
       NevozmognoOpredelitKolichestvo TINYINT(1) default False  not null,
       Opisanie VARCHAR(255),
       MinimalnieTrebovaniya VARCHAR(255),
       `Order` INTEGER not null,
       ObosnovanieTekstovihHarakteristik VARCHAR(255),
       KTRU VARCHAR(255),
       NKMI VARCHAR(30),
       MedIzdelie TINYINT UNSIGNED default 0  not null,
       KlassifikatorKoda INTEGER not null,
       PodrazdelenieId INTEGER,
       okeiKodOKEI VARCHAR(255),
       okeiNaimenovanie VARCHAR(255),
       KategoriyaRashodovId INTEGER,
       drug_ObosnovanieSvedeniyObUpakovke VARCHAR(255),
       drug_NeobhodimoUkazatSvedeniyaObUpakovke TINYINT(1) not null,
       drug_LekarstvenniyPreparat4ZakupkaId INTEGER,
       drug_GruppaVzaimozamenyaemostiId INTEGER,
       PlanirovanieZakupkiId INTEGER,
       primary key (Id)
    );

create table SpecifikaciyaKontrakta (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       `GUID` VARCHAR(255) not null,
       PurchaseObjectSid BIGINT,
       TipObjektaZakupki INTEGER not null,
       PositionEisGuid VARCHAR(40),
       ContractPositionEisOrdinalNumber INTEGER,
       SID BIGINT,
       ExternalSid VARCHAR(40),
       Kolichestvo DECIMAL(29, 11),
       KolichestvoTekstom TEXT,
       IspolzovatKolichestvoTekstom TINYINT(1) not null,
       PrichinaIzmeneniyaEdizm INTEGER,
       InayaPrichinaIzmeneniyaEdizm VARCHAR(255),
       CenaZaEdinicu DECIMAL(23, 11),
       NevozmognoOpredelitKolichestvo TINYINT(1) default False  not null,
       okeiKodOKEI VARCHAR(255),
       okeiNaimenovanie VARCHAR(255),
       OKPD VARCHAR(255),
       KategoriyaRashodovId INTEGER,
       PodrazdelenieId INTEGER,
       summa DECIMAL(19,5) not null,
       Opisanie VARCHAR(255),
       KlassifikatorKoda INTEGER default 2  not null,
       KTRU VARCHAR(255),
       UtochnenieOKPD2 VARCHAR(20),
       NKMI VARCHAR(30),
       MedIzdelie TINYINT UNSIGNED default 0  not null,
       `Drug_SrokGodnosti` DATETIME,
       StavkaNDS INTEGER,
       Cache_VseStraniIzEaes TINYINT(1),
       VolumeSpecifyingMethodQf TINYINT(1),
       NacRegim INTEGER,
       IsklyucheniyaNacRegim TINYINT(1),
       IsklyucheniyaNacRegimObosnovanie TEXT,
       NaimenovaniePerechnyaNacRegim VARCHAR(255),
       KontraktId INTEGER,
       primary key (Id)
    );

create table SpisanieNeustoyki (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       DataDokumenta DATETIME,
       DataSpisaniya DATETIME,
       NomerDokumenta VARCHAR(100),
       OsnovanieSpisaniya INTEGER,
       Summa DECIMAL(19, 2) default 0  not null,
       primary key (Id)
    );

create table SposobZakupki (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Naimenovanie VARCHAR(255),
       Zakon INTEGER not null,
       TipRazmescheniya INTEGER not null,
       PodtipRazmescheniya INTEGER not null,
       SluchayRazmescheniya INTEGER not null,
       VElektronnoyForme TINYINT(1) not null,
       PoState111 TINYINT(1) not null,
       Permanent TINYINT(1) not null,
       Actual TINYINT(1) not null,
       KodVEis VARCHAR(255),
       GlavnyiKodVEis VARCHAR(255),
       primary key (Id)
    );

create table Statya (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Kod VARCHAR(255) not null unique,
       StatyaId INTEGER,
       Opisanie VARCHAR(255),
       primary key (Id)
    );

create table KriteriyStoimostnoy (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       KodKriteriya TINYINT UNSIGNED default 0  not null,
       ZnachimostKriteriyaVProcentah DECIMAL(5, 2),
       ZnachimostKriteriyaVProcentahDo25 DECIMAL(5, 2),
       ZnachimostKriteriyaVProcentahOt25 DECIMAL(5, 2),
       DopInfo text character set 'utf8mb4',
       PlanirovanieZakupkiId INTEGER,
       primary key (Id)
    );

create table StranaProizvoditelyaTovara (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Kod VARCHAR(255),
       Naimenovanie VARCHAR(255),
       SpecifikaciyaKontraktaId INTEGER,
       primary key (Id)
    );

create table AmountsReducedByTax (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Nalog TINYINT UNSIGNED not null,
       OtherNalog text character set 'utf8mb4',
       Summa DECIMAL(22, 2) not null,
       DokumentOPostavkeId INTEGER,
       primary key (Id)
    );

create table AmountsReducedByPenalty (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       DocNum varchar(100) character set 'utf8mb4',
       DocDate Date not null,
       DocName text character set 'utf8mb4',
       Summa DECIMAL(22, 2) not null,
       TipVziskaniya TINYINT UNSIGNED not null,
       DokumentOPostavkeId INTEGER,
       primary key (Id)
    );

create table UniversalniePlategnieRekvizitiVKontrakte (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       TipLicevogoScheta INTEGER,
       NaznacheniePlategnihRekvizitov INTEGER,
       BIKBanka VARCHAR(9),
       NomerLicevogoScheta VARCHAR(30),
       NomerBankovskogoScheta VARCHAR(20),
       KorrSchetBanka VARCHAR(20),
       INN VARCHAR(12),
       KPP VARCHAR(9),
       SPZ VARCHAR(11),
       SVR VARCHAR(8),
       SPZOtsutstvuet TINYINT(1),
       NaimenovanieKontragenta VARCHAR(160),
       OKTMO VARCHAR(11),
       KBK VARCHAR(20),
       KodPostupleniya INTEGER,
       Sid BIGINT not null,
       KontraktId INTEGER,
       primary key (Id)
    );

create table HarakteristikaSpecifikaciiZakupki (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Code VARCHAR(255),
       `Order` INTEGER,
       Naimenovanie VARCHAR(255),
       NaimenovanieKakNaFtp VARCHAR(255),
       Vid INTEGER,
       Instrukciya TINYINT UNSIGNED,
       Tip INTEGER not null,
       ObyazatelnaKPrimeneniyu TINYINT(1),
       ZaprosCen_ObjektZakupkiId INTEGER,
       SpecifikaciyaZakupkiId INTEGER,
       primary key (Id)
    );

create table EtapIspolneniyaVKontrakte (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       SID BIGINT,
       ExternalSid VARCHAR(40),
       StartDate DATETIME,
       EndDate DATETIME,
       NaimenovanieEtapa VARCHAR(100),
       KontraktId INTEGER,
       primary key (Id)
    );

create index index_requestDocumentId on UploadTask (RequestDocumentId);

create index index_sendingstatus on UploadTask (SendingStatus);

alter table EtapIspolneniya 
        add index (PlanirovanieZakupkiId), 
        add constraint FK_EtapIspolneniyaVIzveschenii_PeriodIspolneniya 
        foreign key (PlanirovanieZakupkiId) 
        references PlanirovanieZakupki (Id);

alter table Zakazchik_SecurityUser 
        add index (ZakazchikId), 
        add constraint FK_Zakazchik_SecurityUser_Zakazchik 
        foreign key (ZakazchikId) 
        references Zakazchik (Id);

alter table Zakazchik_SecurityUser 
        add index (SecurityUserId), 
        add constraint FK_Zakazchik_SecurityUser_SecurityUser 
        foreign key (SecurityUserId) 
        references SecurityUser (Id);

alter table ByudgetZakazchika 
        add index (ZakazchikId), 
        add constraint FK_ByudgetZakazchika_Zakazchik 
        foreign key (ZakazchikId) 
        references Zakazchik (Id);

alter table VozvratPereplati 
        add index (InformaciyaObIspolneniiId), 
        add constraint FK_VozvratPereplati_InformaciyaObIspolnenii 
        foreign key (InformaciyaObIspolneniiId) 
        references InformaciyaObIspolnenii (Id);

create index IXYear on GodAktivnostiZakupki (ActivityYear);

alter table GodAktivnostiZakupki 
        add index (ZakupkaId), 
        add constraint FKZakupkaActivity 
        foreign key (ZakupkaId) 
        references Zakupka (Id);

alter table NestoimostnoyPokazatelDetail 
        add index (PokazatelNestoimostId), 
        add constraint FK_NestoimostnoyPokazatelDetail_PokazatelNestoimost 
        foreign key (PokazatelNestoimostId) 
        references PokazatelNestoimost (Id);

alter table DokumentObOplate 
        add index (InformaciyaObIspolneniiId), 
        add constraint FK_DokumentObOplate_InformaciyaObIspolnenii 
        foreign key (InformaciyaObIspolneniiId) 
        references InformaciyaObIspolnenii (Id);

alter table OplataPostavki 
        add index (DokumentOPostavkeId), 
        add constraint FK_DokumentOPostavke_DokumentObOplate_DokumentOPostavke 
        foreign key (DokumentOPostavkeId) 
        references DokumentOPostavke (Id);

alter table OplataPostavki 
        add index (DokumentObOplateId), 
        add constraint FK_DokumentOPostavke_DokumentObOplate_DokumentObOplate 
        foreign key (DokumentObOplateId) 
        references DokumentObOplate (Id);

alter table DokumentOPostavke 
        add index (InformaciyaObIspolneniiId), 
        add constraint FK_DokumentOPostavke_InformaciyaObIspolnenii 
        foreign key (InformaciyaObIspolneniiId) 
        references InformaciyaObIspolnenii (Id);

create index DopSoglashenie_DataZaklyucheniya on DopSoglashenie (DataZaklyucheniya);

alter table DopSoglashenie 
        add index (KontraktId), 
        add constraint FK_DopSoglashenie_Kontrakt 
        foreign key (KontraktId) 
        references Kontrakt (Id);

alter table Zakazchik 
        add index (uo_ZakazchikId), 
        add constraint FK_UO_Zakazchik 
        foreign key (uo_ZakazchikId) 
        references Zakazchik (Id);

alter table Zakazchik 
        add index (SpecializedOrg), 
        add constraint FK_SpecializedOrg 
        foreign key (SpecializedOrg) 
        references Zakazchik (Id);

alter table Zakupka 
        add index (ZakazchikId), 
        add constraint FK_Zakupka_Zakazchik 
        foreign key (ZakazchikId) 
        references Zakazchik (Id);

alter table Zakupka 
        add index (SposobZakupkiId), 
        add constraint FK_Zakupka_SposobZakupki 
        foreign key (SposobZakupkiId) 
        references SposobZakupki (Id);

alter table Zakupka 
        add index (OtvetstvennoeLicoId), 
        add constraint FK_Zakupka_OtvetstvennoeLico 
        foreign key (OtvetstvennoeLicoId) 
        references OtvetstvennoeLico (Id);

alter table Zakupka 
        add index (PlanirovanieZakupkiId), 
        add constraint FK_Zakupka_PlanirovanieZakupki 
        foreign key (PlanirovanieZakupkiId) 
        references PlanirovanieZakupki (Id);

alter table Zakupka 
        add index (ProvedenieZakupkiId), 
        add constraint FK_Zakupka_ProvedenieZakupki 
        foreign key (ProvedenieZakupkiId) 
        references ProvedenieZakupki (Id);

alter table Zakupka 
        add index (KontraktId), 
        add constraint FK_Zakupka_Kontrakt 
        foreign key (KontraktId) 
        references Kontrakt (Id);

alter table Zakupka 
        add index (InformaciyaObIntegraciiSOOSId), 
        add constraint FK_Zakupka_InformaciyaObIntegraciiSOOS 
        foreign key (InformaciyaObIntegraciiSOOSId) 
        references InformaciyaObIntegraciiSOOS (Id);

alter table Zakupka 
        add index (ZaprosCenId), 
        add constraint FK_ZaprosCen_Zakupka 
        foreign key (ZaprosCenId) 
        references ZaprosCen (Id);

alter table ZaprosCen 
        add index (OtvetstvennoeLicoId), 
        add constraint FK_ZaprosCen_OtvetstvennoeLico 
        foreign key (OtvetstvennoeLicoId) 
        references OtvetstvennoeLico (Id);

alter table Zayavka 
        add index (PostavschikId), 
        add constraint FK_InformaciyaOEdinichnoyZayavke_Postavschik 
        foreign key (PostavschikId) 
        references Postavschik (Id);

alter table Zayavka 
        add index (ProvedenieZakupkiId), 
        add constraint FK_InformaciyaOZayavkah_ProvedenieZakupki 
        foreign key (ProvedenieZakupkiId) 
        references ProvedenieZakupki (Id);

alter table ZnachenieKachestvennoyHarakteristikiZakupki 
        add index (`HarakteristikaSpecifikaciiZakupkiId`), 
        add constraint FK_KachestvennoeZnachenie_HarakteristikaSpecifikaciiZakupki 
        foreign key (`HarakteristikaSpecifikaciiZakupkiId`) 
        references HarakteristikaSpecifikaciiZakupki (Id);

alter table ZnachenieKolichestvennoyHarakteristikiZakupki 
        add index (`HarakteristikaSpecifikaciiZakupkiId`), 
        add constraint FK_KolichestvennoeZnachenie_harakteristikaspecifikaciizakupki 
        foreign key (`HarakteristikaSpecifikaciiZakupkiId`) 
        references HarakteristikaSpecifikaciiZakupki (Id);

alter table InformaciyaObIspolnenii 
        add index (KontraktId), 
        add constraint FK_InformaciyaObIspolnenii_Kontrakt 
        foreign key (KontraktId) 
        references Kontrakt (Id);

alter table InformaciyaObIspolnenii 
        add index (RastorgenieId), 
        add constraint FK_InformaciyaObIspolnenii_Rastorgenie 
        foreign key (RastorgenieId) 
        references Rastorgenie (Id);

alter table InformaciyaObIspolnenii 
        add index (PrekraschenieObyazatelstvId), 
        add constraint FK_InformaciyaObIspolnenii_PrekraschenieObyazatelstv 
        foreign key (PrekraschenieObyazatelstvId) 
        references PrekraschenieObyazatelstv (Id);

alter table InformaciyaObIspolnenii 
        add index (SpisanieNeustoykiId), 
        add constraint FK_InformaciyaObIspolnenii_SpisanieNeustoyki 
        foreign key (SpisanieNeustoykiId) 
        references SpisanieNeustoyki (Id);

create index ix_objem_guidspec on ObjemPostavlennogoTovara (GuidSpecifikacii);

alter table ObjemPostavlennogoTovara 
        add index (DokumentOPostavkeId), 
        add constraint FK_ObjemPostavlennogoTovara_DokumentOPostavke 
        foreign key (DokumentOPostavkeId) 
        references DokumentOPostavke (Id);

alter table KategoriyaRashodov 
        add index (KategoriyaRashodovId), 
        add constraint FK_KategoriyaRashodov_KategoriyaRashodov 
        foreign key (KategoriyaRashodovId) 
        references KategoriyaRashodov (Id);

create index Kontrakt_DataZaklucheniya on Kontrakt (DataZaklyucheniya);

alter table Kontrakt 
        add index (KontraktCacheId), 
        add constraint FK_Kontrakt_KontraktCache 
        foreign key (KontraktCacheId) 
        references KontraktCache (Id);

alter table cached_notification 
        add index (ZakupkaId), 
        add constraint FK_cached_notification_Zakupka 
        foreign key (ZakupkaId) 
        references Zakupka (Id);

alter table LekarstvenniyPreparat4ZakupkaDopVariant 
        add index (drug_LekarstvenniyPreparatContainer4IzveschenieId), 
        add constraint FK_LekarstvenniyPreparat4ZakDopVariant2Container 
        foreign key (drug_LekarstvenniyPreparatContainer4IzveschenieId) 
        references SpecifikaciyaZakupki (Id);

alter table LekarstvenniyPreparat4Kontrakt 
        add index (SpecifikaciyaKontraktaId), 
        add constraint FK_LekarstvenniyPreparat4Kontrakt_SpecifikaciyaKontrakta 
        foreign key (SpecifikaciyaKontraktaId) 
        references SpecifikaciyaKontrakta (Id);

alter table LimitRashodov 
        add index (ZakazchikId), 
        add constraint FK_LimitRashodov_Zakazchik 
        foreign key (ZakazchikId) 
        references Zakazchik (Id);

alter table LimitRashodov 
        add index (PodrazdelenieId), 
        add constraint FK_LimitRashodov_Podrazdelenie 
        foreign key (PodrazdelenieId) 
        references Podrazdelenie (Id);

alter table LimitRashodov 
        add index (IstochnikFinansirovaniyaId), 
        add constraint FK_limitrashodov_istochnikfinansirovaniya 
        foreign key (IstochnikFinansirovaniyaId) 
        references IstochnikFinansirovaniya (Id);

alter table LimitRashodov 
        add index (KBKId), 
        add constraint FK_LimitRashodov_KBK 
        foreign key (KBKId) 
        references KBK (Id);

alter table LimitRashodov 
        add index (StatyaId), 
        add constraint FK_LimitRashodov_Statya 
        foreign key (StatyaId) 
        references Statya (Id);

alter table MestoPostavkiIKodKladr 
        add index (KontraktId), 
        add constraint FK_MestoPostavkiIKodKladr_Kontrakt 
        foreign key (KontraktId) 
        references Kontrakt (Id);

alter table MestoPostavkiIKodKladr 
        add index (PlanirovanieZakupkiId), 
        add constraint FK_MestoPostavkiIKodKladr_PlanirovanieZakupki 
        foreign key (PlanirovanieZakupkiId) 
        references PlanirovanieZakupki (Id);

alter table KriteriyNestoimostnoy 
        add index (PlanirovanieZakupkiId), 
        add constraint FK_KriteriyNestoimostnoy_planirovaniezakupki 
        foreign key (PlanirovanieZakupkiId) 
        references PlanirovanieZakupki (Id);

alter table Neustoyka 
        add index (NachislenieNeustoykiId), 
        add constraint FK_Neustoyka_NachislenieNeustoyki 
        foreign key (NachislenieNeustoykiId) 
        references NachislenieNeustoyki (Id);

alter table Neustoyka 
        add index (VozvratIzlishneUplachennoyNeustoykiId), 
        add constraint FK_Neustoyka_VozvratIzlishneUplachennoyNeustoyki 
        foreign key (VozvratIzlishneUplachennoyNeustoykiId) 
        references VozvratIzlishneUplachennoyNeustoyki (Id);

alter table Neustoyka 
        add index (InformaciyaObIspolneniiId), 
        add constraint FK_Neustoyka_InformaciyaObIspolnenii 
        foreign key (InformaciyaObIspolneniiId) 
        references InformaciyaObIspolnenii (Id);

alter table StrokaRaschetaNmck 
        add index (RaschetNmckId), 
        add constraint FK_StrokaRaschetaNmck_RaschetNmck 
        foreign key (RaschetNmckId) 
        references RaschetNmck (Id);

alter table StrokaRaschetaNmckMedIzdelia 
        add index (RaschetNmckId), 
        add constraint FK_StrokaRaschetaNmckMedIzdelia_RaschetNmckMedIzdelia 
        foreign key (RaschetNmckId) 
        references RaschetNmckMedIzdelia (Id);

alter table StrokaRaschetaNmckPvh 
        add index (RaschetNMCKPvhId), 
        add constraint FK_StrokaRaschetaNmckPvh_RaschetNMCKPvh 
        foreign key (RaschetNMCKPvhId) 
        references RaschetNMCKPvh (Id);

alter table NpaPoState14DlyaIzvescheniya 
        add index (PlanirovanieZakupkiId), 
        add constraint FK_NpaPoStatie14DlyaIzvescheniya_planirovaniezakupki 
        foreign key (PlanirovanieZakupkiId) 
        references PlanirovanieZakupki (Id);

alter table ZaprosCen_ObjektZakupki 
        add index (svedeniya_SvedeniyaObObjekteZakupkiId), 
        add constraint FK_ObjektZakupki_SvedeniyaObObjekteZakupki 
        foreign key (svedeniya_SvedeniyaObObjekteZakupkiId) 
        references ZaprosCen (Id);

alter table ObjemZakupokNaGod 
        add index (ZakazchikId), 
        add constraint FK_ObjemZakupokNaGod_Zakazchik 
        foreign key (ZakazchikId) 
        references Zakazchik (Id);

alter table OplataDetalizaciya 
        add index (IstochnikFinansirovaniyaId), 
        add constraint FK_oplatadetal_IstochnikFinansirovaniya 
        foreign key (IstochnikFinansirovaniyaId) 
        references IstochnikFinansirovaniya (Id);

alter table OplataDetalizaciya 
        add index (PodrazdelenieId), 
        add constraint Fk_oplatadetal_Podrazdelenie 
        foreign key (PodrazdelenieId) 
        references Podrazdelenie (Id);

alter table OplataDetalizaciya 
        add index (DokumentObOplateId), 
        add constraint FK_OplataDetalizaciya_DokumentObOplate 
        foreign key (DokumentObOplateId) 
        references DokumentObOplate (Id);

alter table OplataNeustoykiVozvrat 
        add index (VozvratIzlishneUplachennoyNeustoykiId), 
        add constraint FK_OplataNeustoykiVozvrat_VozvratIzlishneUplachennoyNeustoyki 
        foreign key (VozvratIzlishneUplachennoyNeustoykiId) 
        references VozvratIzlishneUplachennoyNeustoyki (Id);

alter table OplataNeustoykiNachislenie 
        add index (NeustoykaId), 
        add constraint FK_OplataNeustoykiNachislenie_Neustoyka 
        foreign key (NeustoykaId) 
        references Neustoyka (Id);

alter table OtchetSMP223 
        add index (ZakazchikId), 
        add constraint FK_OtchetSMP223_Zakazchik 
        foreign key (ZakazchikId) 
        references Zakazchik (Id);

alter table OtchetSMP 
        add index (ZakazchikId), 
        add constraint FK_OtchetSMP_Zakazchik 
        foreign key (ZakazchikId) 
        references Zakazchik (Id);

create index PlanOplatiOsobojPPG_god on PlanOplatiOsobojPPG (God);

alter table PlanOplatiOsobojPPG 
        add index (KBKId), 
        add constraint FK_PlanOplatiOsobojPPG_KBK 
        foreign key (KBKId) 
        references KBK (Id);

alter table PlanOplatiOsobojPPG 
        add index (StatyaId), 
        add constraint FK_PlanOplatiOsobojPPG_Statya 
        foreign key (StatyaId) 
        references Statya (Id);

alter table PlanOplatiOsobojPPG 
        add index (IstochnikFinansirovaniyaId), 
        add constraint FK_PlanOplatiOsobojPPG_IstochnikFinansirovaniya 
        foreign key (IstochnikFinansirovaniyaId) 
        references IstochnikFinansirovaniya (Id);

alter table PlanOplatiOsobojPPG 
        add index (PodrazdelenieId), 
        add constraint FK_PlanOplatiOsobojPPG_Podrazdelenie 
        foreign key (PodrazdelenieId) 
        references Podrazdelenie (Id);

alter table PlanOplatiOsobojPPG 
        add index (OsobayaZakupkaPlanaGrafikaZakupokId), 
        add constraint FK_PlanOplatiOsobojPPG_OsobayaZakupkaPlanaGrafikaZakupok 
        foreign key (OsobayaZakupkaPlanaGrafikaZakupokId) 
        references osobayazakupkaplanagrafikazakupok (Id);

create index PlanOplatiPG_god on PlanOplatiPG (God);

alter table PlanOplatiPG 
        add index (KBKId), 
        add constraint FK_PlanOplatiPG_KBK 
        foreign key (KBKId) 
        references KBK (Id);

alter table PlanOplatiPG 
        add index (StatyaId), 
        add constraint FK_PlanOplatiPG_Statya 
        foreign key (StatyaId) 
        references Statya (Id);

alter table PlanOplatiPG 
        add index (IstochnikFinansirovaniyaId), 
        add constraint FK_PlanOplatiPG_IstochnikFinansirovaniya 
        foreign key (IstochnikFinansirovaniyaId) 
        references IstochnikFinansirovaniya (Id);

alter table PlanOplatiPG 
        add index (PodrazdelenieId), 
        add constraint FK_PlanOplatiPG_Podrazdelenie 
        foreign key (PodrazdelenieId) 
        references Podrazdelenie (Id);

alter table PlanOplatiPG 
        add index (PoziciyaPlanaGrafikaZakupokId), 
        add constraint FK_PlanOplatiPG_PoziciyaPlanaGrafikaZakupok 
        foreign key (PoziciyaPlanaGrafikaZakupokId) 
        references poziciyaplanagrafikazakupok (Id);

alter table plangrafikzakupok 
        add index (ZakazchikId), 
        add constraint FK_PlanGrafikZakupok_Zakazchik 
        foreign key (ZakazchikId) 
        references Zakazchik (Id);

alter table plangrafikzakupok 
        add index (UtverdilId), 
        add constraint FK_PlanGrafikZakupok_Utverdil_2_OtvetstvennoeLico 
        foreign key (UtverdilId) 
        references OtvetstvennoeLico (Id);

alter table okpd2ppg20 
        add index (PoziciyaPlanaGrafikaZakupokId), 
        add constraint FK_OKPD2PPG20_PoziciyaPlanaGrafikaZakupok 
        foreign key (PoziciyaPlanaGrafikaZakupokId) 
        references poziciyaplanagrafikazakupok (Id);

alter table osobayazakupkaplanagrafikazakupok 
        add index (UpolnomochennayaOrganizatsiyaTsentralizovannoiZakupkiId), 
        add constraint FK_ppg20_centralizedPurchase2orgTorgovOsobaya 
        foreign key (UpolnomochennayaOrganizatsiyaTsentralizovannoiZakupkiId) 
        references OrganizatorTorgov (Id);

alter table osobayazakupkaplanagrafikazakupok 
        add index (PlanGrafikZakupokId), 
        add constraint FK_OsobayaZakupkaPlanaGrafikaZakupok_PlanGrafikZakupok 
        foreign key (PlanGrafikZakupokId) 
        references plangrafikzakupok (Id);

alter table poziciyaplanagrafikazakupok 
        add index (UpolnomochennayaOrganizatsiyaTsentralizovannoiZakupkiId), 
        add constraint FK_ppg20_centralizedPurchase2orgTorgov 
        foreign key (UpolnomochennayaOrganizatsiyaTsentralizovannoiZakupkiId) 
        references OrganizatorTorgov (Id);

alter table poziciyaplanagrafikazakupok 
        add index (OrganizatorTorgovId), 
        add constraint FK_ppg20_OrganizatorTorgov 
        foreign key (OrganizatorTorgovId) 
        references OrganizatorTorgov (Id);

alter table poziciyaplanagrafikazakupok 
        add index (PlanGrafikZakupokId), 
        add constraint FK_PoziciyaPlanaGrafikaZakupok_PlanGrafikZakupok 
        foreign key (PlanGrafikZakupokId) 
        references plangrafikzakupok (Id);

alter table Pereplata 
        add index (InformaciyaObIspolneniiId), 
        add constraint FK_Pereplata_InformaciyaObIspolnenii 
        foreign key (InformaciyaObIspolneniiId) 
        references InformaciyaObIspolnenii (Id);

alter table planzakupok223 
        add index (ZakazchikId), 
        add constraint FK_PlanZakupok223_Zakazchik 
        foreign key (ZakazchikId) 
        references Zakazchik (Id);

alter table PlanOplatiPZ223 
        add index (KBKId), 
        add constraint FK_PlanOplatiPZ223_KBK 
        foreign key (KBKId) 
        references KBK (Id);

alter table PlanOplatiPZ223 
        add index (StatyaId), 
        add constraint FK_PlanOplatiPZ223_Statya 
        foreign key (StatyaId) 
        references Statya (Id);

alter table PlanOplatiPZ223 
        add index (PoziciyaPlanaZakupok223Id), 
        add constraint FK_PlanOplatiPZ223_PoziciyaPlanaZakupok223 
        foreign key (PoziciyaPlanaZakupok223Id) 
        references poziciyaplanazakupok223 (Id);

alter table poziciyaplanazakupok223 
        add index (PlanZakupok223Id), 
        add constraint FK_PoziciyaPlanaZakupok223_PlanZakupok223 
        foreign key (PlanZakupok223Id) 
        references planzakupok223 (Id);

alter table specifikaciyapoziciiplanazakupok223 
        add index (PoziciyaPlanaZakupok223Id), 
        add constraint FK_SpecifikaciyaPoziciiPlanaZakupok223_PoziciyaPlanaZakupok223 
        foreign key (PoziciyaPlanaZakupok223Id) 
        references poziciyaplanazakupok223 (Id);

create index PlanirovanieZakupki_DataPublikacii on PlanirovanieZakupki (DataPublikacii);

alter table PlanirovanieZakupki 
        add index (PlanirovanieZakupkiCacheId), 
        add constraint FK_PlanirovanieZakupki_PlanirovanieZakupkiCache 
        foreign key (PlanirovanieZakupkiCacheId) 
        references PlanirovanieZakupkiCache (Id);

alter table PlanirovanieZakupki 
        add index (OrganizatorTorgovId), 
        add constraint FK_organizatortorgov 
        foreign key (OrganizatorTorgovId) 
        references OrganizatorTorgov (Id);

alter table PlanirovanieZakupki 
        add index (ZakupkaId), 
        add constraint FK_Zakupka_Povtorno_Razmeschennii_PlanirovanieZakupki 
        foreign key (ZakupkaId) 
        references Zakupka (Id);

create index PlanOplatiZakupki_god on PlanOplatiZakupki (God);

create index PlanOplatiZakupki_byudget on PlanOplatiZakupki (OplataIzByudgetaNaGod);

alter table PlanOplatiZakupki 
        add index (PodrazdelenieId), 
        add constraint FK_PlanOplatiZakupki_Podrazdelenie 
        foreign key (PodrazdelenieId) 
        references Podrazdelenie (Id);

alter table PlanOplatiZakupki 
        add index (KBKId), 
        add constraint FK_PlanOplatiZakupki_KBK 
        foreign key (KBKId) 
        references KBK (Id);

alter table PlanOplatiZakupki 
        add index (StatyaId), 
        add constraint FK_PlanOplatiZakupki_Statya 
        foreign key (StatyaId) 
        references Statya (Id);

alter table PlanOplatiZakupki 
        add index (IstochnikFinansirovaniyaId), 
        add constraint FK_PlanOplatiZakupki_IstochnikFinansirovaniya 
        foreign key (IstochnikFinansirovaniyaId) 
        references IstochnikFinansirovaniya (Id);

alter table PlanOplatiZakupki 
        add index (PlanirovanieZakupkiId), 
        add constraint FK_PlanOplatiZakupki_PlanirovanieZakupki 
        foreign key (PlanirovanieZakupkiId) 
        references PlanirovanieZakupki (Id);

alter table PlanOplatiKontraktaNew 
        add index (KBKId), 
        add constraint FK_PlanOplatiKontraktaNew_KBK 
        foreign key (KBKId) 
        references KBK (Id);

alter table PlanOplatiKontraktaNew 
        add index (StatyaId), 
        add constraint FK_PlanOplatiKontraktaNew_Statya 
        foreign key (StatyaId) 
        references Statya (Id);

alter table PlanOplatiKontraktaNew 
        add index (IstochnikFinansirovaniyaId), 
        add constraint FK_PlanOplatiKontraktaNew_IstochnikFinansirovaniya 
        foreign key (IstochnikFinansirovaniyaId) 
        references IstochnikFinansirovaniya (Id);

alter table PlanOplatiKontraktaNew 
        add index (PodrazdelenieId), 
        add constraint FK_PlanOplatiKontraktaNew_Podrazdelenie 
        foreign key (PodrazdelenieId) 
        references Podrazdelenie (Id);

alter table PlanOplatiKontraktaNew 
        add index (KontraktId), 
        add constraint FK_PlanOplatiKontraktaNew_Kontrakt 
        foreign key (KontraktId) 
        references Kontrakt (Id);

alter table PlategnieRekvizitiZakazchika 
        add index (ZakazchikId), 
        add constraint FK_PlategnieRekvizitiZakazchika_Zakazchik 
        foreign key (ZakazchikId) 
        references Zakazchik (Id);

alter table Podrazdelenie 
        add index (PodrazdelenieId), 
        add constraint FK_Podrazdelenie_Podrazdelenie 
        foreign key (PodrazdelenieId) 
        references Podrazdelenie (Id);

alter table PokazatelRashodov 
        add index (KriteriyStoimostnoyId), 
        add constraint FK_PokazatelRashodov_KriteriyStoimostnoy 
        foreign key (KriteriyStoimostnoyId) 
        references KriteriyStoimostnoy (Id);

alter table PokazatelNestoimost 
        add index (KriteriyNestoimostnoyId), 
        add constraint FK_PokazatelNestoimost_KriteriyNestoimostnoy 
        foreign key (KriteriyNestoimostnoyId) 
        references KriteriyNestoimostnoy (Id);

alter table PolzovatelskoeUvedomlenie 
        add index (ZakupkaId), 
        add constraint FK_Notif_Zakupka 
        foreign key (ZakupkaId) 
        references Zakupka (Id);

create index IX_POSTAVCHIK_INN_KPP on Postavschik (INN, KPP);

alter table PostavschikVKontrakte 
        add index (KontraktId), 
        add constraint FK_PostavschikVKontrakte_Kontrakt 
        foreign key (KontraktId) 
        references Kontrakt (Id);

alter table PrikreplenniyFayl 
        add index (ZakupkaId), 
        add constraint FK_Fayl_Zakupka 
        foreign key (ZakupkaId) 
        references Zakupka (Id);

alter table PrikreplenniyFaylVNeustoyke 
        add index (NeustoykaId), 
        add constraint FK_PrikreplenniyFaylVNeustoyke_Neustoyka 
        foreign key (NeustoykaId) 
        references Neustoyka (Id);

alter table PrikreplenniyFaylVOplate 
        add index (DokumentObOplateId), 
        add constraint FK_PrikreplenniyFaylVOplate_DokumentObOplate 
        foreign key (DokumentObOplateId) 
        references DokumentObOplate (Id);

alter table PrikreplenniyFaylVPostavke 
        add index (DokumentOPostavkeId), 
        add constraint FK_PrikreplenniyFaylVPostavke_DokumentOPostavke 
        foreign key (DokumentOPostavkeId) 
        references DokumentOPostavke (Id);

alter table PrikreplenniyFaylVPrekrascheniiObyazatelstv 
        add index (PrekraschenieObyazatelstvId), 
        add constraint FK_PrikreplenniyFayl_PrekraschenieObyazatelstv 
        foreign key (PrekraschenieObyazatelstvId) 
        references PrekraschenieObyazatelstv (Id);

alter table PrikreplenniyFaylVRastorgenii 
        add index (RastorgenieId), 
        add constraint FK_PrikreplenniyFaylVRastorgenii_Rastorgenie 
        foreign key (RastorgenieId) 
        references Rastorgenie (Id);

create index ProvedenieZakupki_DataProvedeniya on ProvedenieZakupki (DataProvedeniya);

alter table SpecifikaciyaZakupki 
        add index (PodrazdelenieId), 
        add constraint FK_SpecifikaciyaZakupki_Podrazdelenie 
        foreign key (PodrazdelenieId) 
        references Podrazdelenie (Id);

alter table SpecifikaciyaZakupki 
        add index (KategoriyaRashodovId), 
        add constraint FK_SpecifikaciyaZakupki_KategoriyaRashodov 
        foreign key (KategoriyaRashodovId) 
        references KategoriyaRashodov (Id);

alter table SpecifikaciyaZakupki 
        add index (drug_LekarstvenniyPreparat4ZakupkaId), 
        add constraint FK_LPContainer4Zak_LP4Zak 
        foreign key (drug_LekarstvenniyPreparat4ZakupkaId) 
        references LekarstvenniyPreparat4Zakupka (Id);

alter table SpecifikaciyaZakupki 
        add index (drug_GruppaVzaimozamenyaemostiId), 
        add constraint FK_LPContainer4Zak_GruppaVzaimozamenyaemosti 
        foreign key (drug_GruppaVzaimozamenyaemostiId) 
        references GruppaVzaimozamenyaemosti (Id);

alter table SpecifikaciyaZakupki 
        add index (PlanirovanieZakupkiId), 
        add constraint FK_SpecifikaciyaZakupki_PlanirovanieZakupki 
        foreign key (PlanirovanieZakupkiId) 
        references PlanirovanieZakupki (Id);

alter table SpecifikaciyaKontrakta 
        add index (KategoriyaRashodovId), 
        add constraint FK_SpecifikaciyaKontrakta_KategoriyaRashodov 
        foreign key (KategoriyaRashodovId) 
        references KategoriyaRashodov (Id);

alter table SpecifikaciyaKontrakta 
        add index (PodrazdelenieId), 
        add constraint FK_SpecifikaciyaKontrakta_Podrazdelenie 
        foreign key (PodrazdelenieId) 
        references Podrazdelenie (Id);

alter table SpecifikaciyaKontrakta 
        add index (KontraktId), 
        add constraint FK_SpecifikaciyaKontrakta_Kontrakt 
        foreign key (KontraktId) 
        references Kontrakt (Id);

alter table Statya 
        add index (StatyaId), 
        add constraint FK_Statya_Statya 
        foreign key (StatyaId) 
        references Statya (Id);

alter table KriteriyStoimostnoy 
        add index (PlanirovanieZakupkiId), 
        add constraint FK_KriteriyStoimostnoy_planirovaniezakupki 
        foreign key (PlanirovanieZakupkiId) 
        references PlanirovanieZakupki (Id);

alter table StranaProizvoditelyaTovara 
        add index (SpecifikaciyaKontraktaId), 
        add constraint FK_StranaProizvoditelyaTovara_SpecifikaciyaKontrakta 
        foreign key (SpecifikaciyaKontraktaId) 
        references SpecifikaciyaKontrakta (Id);

alter table AmountsReducedByTax 
        add index (DokumentOPostavkeId), 
        add constraint FK_SummaUmensheniyaNaNalog_DokumentOPostavke 
        foreign key (DokumentOPostavkeId) 
        references DokumentOPostavke (Id);

alter table AmountsReducedByPenalty 
        add index (DokumentOPostavkeId), 
        add constraint FK_SummaUmensheniyaNaNeustoyku_DokumentOPostavke 
        foreign key (DokumentOPostavkeId) 
        references DokumentOPostavke (Id);

alter table UniversalniePlategnieRekvizitiVKontrakte 
        add index (KontraktId), 
        add constraint FK_UniversalniePlategnieRekvizitiVKontrakte_Kontrakt 
        foreign key (KontraktId) 
        references Kontrakt (Id);

alter table HarakteristikaSpecifikaciiZakupki 
        add index (ZaprosCen_ObjektZakupkiId), 
        add constraint FK_Harakteristika_ZaprosCen_ObjektZakupki 
        foreign key (ZaprosCen_ObjektZakupkiId) 
        references ZaprosCen_ObjektZakupki (Id);

alter table HarakteristikaSpecifikaciiZakupki 
        add index (SpecifikaciyaZakupkiId), 
        add constraint FK_harakteristika_specifikaciyazakupki 
        foreign key (SpecifikaciyaZakupkiId) 
        references SpecifikaciyaZakupki (Id);

alter table EtapIspolneniyaVKontrakte 
        add index (KontraktId), 
        add constraint FK_EtapIspolneniya_Kontrakt 
        foreign key (KontraktId) 
        references Kontrakt (Id);

INSERT INTO SposobZakupki (Version, Naimenovanie, Zakon, TipRazmescheniya, PodtipRazmescheniya, SluchayRazmescheniya, VElektronnoyForme, PoState111, Permanent, Actual) VALUES
    (1, 'Электронный аукцион', 3, 4, 0, 0, 1, 0, 1, 1),
    (1, 'Запрос котировок в электронной форме', 3, 6, 0, 0, 1, 0, 1, 1),
    (1, 'Закупка у единственного поставщика (подрядчика, исполнителя)', 3, 7, 0, 0, 0, 0, 1, 1),
    (1, 'Открытый аукцион в электронной форме', 1, 4, 1, 0, 1, 0, 1, 0),
    (1, 'Закупка у единственного поставщика', 2, 7, 0, 0, 0, 0, 1, 1),
    (1, 'Коммерческая закупка', 4, 0, 0, 0, 0, 0, 1, 1),
    (1, 'Открытый конкурс в электронной форме', 3, 1, 1, 0, 1, 0, 1, 1);

INSERT INTO dbversion (Version) VALUES (779);
