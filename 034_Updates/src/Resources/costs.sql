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

create table KeyValue (
        `Key` VARCHAR(255) not null,
       `Value` text,
       primary key (`Key`)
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
       primary key (Id)
    );

create table GodAktivnostiZakupki (
        Id BIGINT NOT NULL AUTO_INCREMENT,
       ActivityYear SMALLINT not null,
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

create table DopSoglashenie (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       DataZaklyucheniya DATETIME not null,
       Nomer VARCHAR(255),
       Opisanie VARCHAR(255),
       Summa DECIMAL(19,5) not null,
       PrichinaIzmeneniyaKontrakta INTEGER,
       primary key (Id)
    );

create table InformaciyaObIspolneniiEis (
        InformaciyaObIspolneniiId INTEGER not null,
       LoadId BIGINT not null,
       ZakupkaId INTEGER not null,
       primary key (InformaciyaObIspolneniiId)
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
       ImportInfoJson VARCHAR(255),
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
       OkpdKtruCsv VARCHAR(255),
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
       ReestrovieCeniJson VARCHAR(255) not null,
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
       ReestrovieCeniJson VARCHAR(255) not null,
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
       primary key (Id)
    );

create table ObjemZakupokNaGod (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       God INTEGER not null,
       Objem DECIMAL(19,5) not null,
       primary key (Id)
    );

create table OplataDetalizaciya (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       KBK VARCHAR(20),
       Statya VARCHAR(3),
       Summa DECIMAL(12, 2) not null,
       IstochnikFinansirovaniyaId INTEGER,
       PodrazdelenieId INTEGER,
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

create table PlanOplatiOsobojPPG (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       God INTEGER not null,
       ObschayaSumma DECIMAL(19,5) not null,
       KBKId INTEGER,
       StatyaId INTEGER,
       IstochnikFinansirovaniyaId INTEGER,
       PodrazdelenieId INTEGER,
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
       primary key (Id)
    );

create table Pereplata (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Data DATETIME not null,
       Summa DECIMAL(19,5) not null,
       primary key (Id)
    );

create table PlanZakupokEISData (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Content VARCHAR(255) not null,
       Versiya INTEGER not null,
       God INTEGER not null,
       ReestroviyNomerZakazchika VARCHAR(255) not null,
       ReestroviyNomerPZ VARCHAR(255) not null unique,
       DataZagruzki DATETIME not null,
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
       primary key (Id)
    );

create table Podrazdelenie (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Nazvanie VARCHAR(255) not null unique,
       PodrazdelenieId INTEGER,
       primary key (Id)
    );

create table PolzovatelskoeUvedomlenie (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Version INTEGER not null,
       Data DATETIME not null,
       Tekst VARCHAR(255),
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
       primary key (Id)
    );

create table PrikreplenniyFaylVNeustoyke (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Description VARCHAR(255),
       Name VARCHAR(255) not null,
       Hash VARCHAR(255) not null,
       Size BIGINT default 0  not null,
       primary key (Id)
    );

create table PrikreplenniyFaylVOplate (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Description VARCHAR(255),
       Name VARCHAR(255) not null,
       Hash VARCHAR(255) not null,
       Size BIGINT default 0  not null,
       primary key (Id)
    );

create table PrikreplenniyFaylVPostavke (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Description VARCHAR(255),
       Name VARCHAR(255) not null,
       Hash VARCHAR(255) not null,
       Size BIGINT default 0  not null,
       TipPrikreplennogoDokumentaObIspolnenii INTEGER not null,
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
       SerializedLekarstvo VARCHAR(255),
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

create table AmountsReducedByTax (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       Nalog TINYINT UNSIGNED not null,
       OtherNalog text character set 'utf8mb4',
       Summa DECIMAL(22, 2) not null,
       primary key (Id)
    );

create table AmountsReducedByPenalty (
        Id INTEGER NOT NULL AUTO_INCREMENT,
       DocNum varchar(100) character set 'utf8mb4',
       DocDate Date not null,
       DocName text character set 'utf8mb4',
       Summa DECIMAL(22, 2) not null,
       TipVziskaniya TINYINT UNSIGNED not null,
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

create index index_requestDocumentId on UploadTask (RequestDocumentId);

create index index_sendingstatus on UploadTask (SendingStatus);

create index IXYear on GodAktivnostiZakupki (ActivityYear);

create index DopSoglashenie_DataZaklyucheniya on DopSoglashenie (DataZaklyucheniya);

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

alter table KategoriyaRashodov 
        add index (KategoriyaRashodovId), 
        add constraint FK_KategoriyaRashodov_KategoriyaRashodov 
        foreign key (KategoriyaRashodovId) 
        references KategoriyaRashodov (Id);

alter table LekarstvenniyPreparat4ZakupkaDopVariant 
        add index (drug_LekarstvenniyPreparatContainer4IzveschenieId), 
        add constraint FK_LekarstvenniyPreparat4ZakDopVariant2Container 
        foreign key (drug_LekarstvenniyPreparatContainer4IzveschenieId) 
        references SpecifikaciyaZakupki (Id);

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

alter table OplataNeustoykiVozvrat 
        add index (VozvratIzlishneUplachennoyNeustoykiId), 
        add constraint FK_OplataNeustoykiVozvrat_VozvratIzlishneUplachennoyNeustoyki 
        foreign key (VozvratIzlishneUplachennoyNeustoykiId) 
        references VozvratIzlishneUplachennoyNeustoyki (Id);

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

alter table Podrazdelenie 
        add index (PodrazdelenieId), 
        add constraint FK_Podrazdelenie_Podrazdelenie 
        foreign key (PodrazdelenieId) 
        references Podrazdelenie (Id);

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

alter table Statya 
        add index (StatyaId), 
        add constraint FK_Statya_Statya 
        foreign key (StatyaId) 
        references Statya (Id);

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

INSERT INTO dbversion (Version) VALUES (779);
