#!/usr/bin/env python3
# Stand-in data maker: writes the small data files that the outside-services stand-in
# (stubs/ExternalServices) serves: EIS records (customers, notices, contracts, plans), the KTRU
# catalogue, drugs register and prices, supplies, suppliers, tech-spec search items, OKPD2 codes,
# standard contracts, external configs and the version list of the update-info service.
# All records are made up here; run it again to rebuild the files (output is deterministic).
import json, os, random, datetime

R = random.Random(20261214)
HERE = os.path.dirname(os.path.abspath(__file__))

def dump(name, data):
    with open(os.path.join(HERE, name), "w", encoding="utf-8") as f:
        json.dump(data, f, ensure_ascii=False, indent=1)
        f.write("\n")

def d(y, m, dd):
    return datetime.date(y, m, dd)

def iso(day):
    return day.isoformat() + "T00:00:00"

REGIONS = [("77", "Москва"), ("78", "Санкт-Петербург"), ("50", "Московская область"), ("66", "Свердловская область"),
           ("16", "Республика Татарстан"), ("54", "Новосибирская область"), ("23", "Краснодарский край"), ("52", "Нижегородская область")]
CITIES = {"77": "г. Москва", "78": "г. Санкт-Петербург", "50": "г. Подольск", "66": "г. Екатеринбург",
          "16": "г. Казань", "54": "г. Новосибирск", "23": "г. Краснодар", "52": "г. Нижний Новгород"}
KINDS = ["Государственное бюджетное учреждение здравоохранения", "Муниципальное бюджетное общеобразовательное учреждение",
         "Государственное казенное учреждение", "Муниципальное автономное учреждение культуры",
         "Федеральное государственное бюджетное учреждение", "Муниципальное унитарное предприятие"]
SHORT = ["ГБУЗ", "МБОУ", "ГКУ", "МАУК", "ФГБУ", "МУП"]
PHONE = {"77": "495", "78": "812", "50": "496", "66": "343", "16": "843", "54": "383", "23": "861", "52": "831"}
# each kind's level (1 federal, 2 region, 3 municipal: the first digit of the ИКУ), ОКФС, ОКОПФ and EIS organization type
LEVELS, OKFS, OKOPF = [2, 3, 2, 3, 1, 3], ["13", "14", "13", "14", "12", "14"], ["75203", "75203", "75103", "75401", "75203", None]
TYPES = ["03", "03", "05", "04", "03", None]
NAMES = ["Городская больница № 3", "Средняя школа № 14", "Центр занятости населения", "Дом культуры «Заря»",
         "Научный центр сельского хозяйства", "Водоканал", "Областная клиническая больница", "Гимназия № 5",
         "Управление дорожного хозяйства", "Библиотека имени А. С. Пушкина", "Детская поликлиника № 2", "Спортивная школа «Олимп»"]

def valid_inn(digits):
    # the INN with its check digits in place of its last one (10 digits) or two (12 digits): weighted sums mod 11 mod 10
    w = [3, 7, 2, 4, 10, 3, 5, 9, 4, 6, 8]
    for n in ((9,) if len(digits) == 10 else (10, 11)):
        digits = digits[:n] + str(sum(int(c) * k for c, k in zip(digits, w[-n:])) % 11 % 10) + digits[n + 1:]
    return digits

def inn10(region):
    return valid_inn(region + "".join(str(R.randint(0, 9)) for _ in range(8)))

# ---------------------------------------------------------------- customers (organizations)
orgs = []
for i in range(24):
    reg, _ = REGIONS[i % len(REGIONS)]
    k = i % len(KINDS)
    name = NAMES[i % len(NAMES)] + ("" if i < 12 else " (филиал)")
    inn = inn10(reg)
    kpp = reg + "0" + str(1 + i % 3) + "01001"
    spz = "0" + reg + "3" + str(100000 + i * 37).rjust(6, "0") + str(i % 10) + "00" + str(1 + i % 9)
    spz = spz[:11]
    law = 3 if i % 4 != 3 else 2   # 3 = 44-FZ, 2 = 223-FZ (Закон)
    orgs.append({
        "Закон": law,
        "Заказчик": {
            "Наименование": SHORT[k] + " «" + name + "»",
            "СокращенноеНаименование": SHORT[k] + " «" + name + "»",
            "ПолноеНаименование": KINDS[k] + " «" + name + "»",
            "ИНН": inn, "КПП": kpp,
            "ОГРН": "1" + reg + "".join(str(R.randint(0, 9)) for _ in range(10)),
            "РеестровыйНомерВСПЗ": spz,
            "Адрес": CITIES[reg] + ", ул. " + ["Ленина", "Садовая", "Мира", "Гагарина"][i % 4] + ", д. " + str(3 + i),
            "ОКТМО": reg + "7" + str(10000000 + i * 1111)[:8],
            "ОКПО": str(10000000 + i * 7919)[:8],
            "ТипОрганизации": TYPES[k],
            "УровеньОрганизации": LEVELS[k], "ОКФС": OKFS[k], "ОргПравоваяФормаКод": OKOPF[k],
            "ДатаПостановкиНаУчет": iso(d(2001 + i % 20, 1 + i % 12, 10)), "ЧасоваяЗонаMsk": {"66": 2, "54": 4}.get(reg, 0),
            "КонтактнаяИнформация": {"Фамилия": ["Иванова", "Петрова", "Сидорова"][i % 3], "Имя": "Ольга", "Отчество": "Николаевна",
                                     "Телефон": "+7 (%s) 200-%02d-%02d" % (PHONE[reg], i // 10, i % 100), "ЭлектроннаяПочта": "zakupki%d@org.example" % (i + 1)},
            "Бюджеты": [],
        }})

def iko(o):
    # a 223-FZ customer's ИКО as the EIS registers it (22 digits): its ИКУ (level, ИНН, КПП) and the registration's number
    return "%d%s%s01" % (o["УровеньОрганизации"], o["ИНН"], o["КПП"])

for org in orgs:
    if org["Закон"] == 2:
        org["Заказчик"]["ИКО"] = iko(org["Заказчик"])
# the first three 44-FZ customers are registered under 223-FZ too (their purchase plans below): the EIS gives one record per law
both = [{"Закон": 2, "Заказчик": dict(o["Заказчик"], ИКО=iko(o["Заказчик"]))} for o in orgs if o["Закон"] == 3][:3]
dump("organizations.json", orgs + both)

# ---------------------------------------------------------------- 44-FZ notices and contracts
SUBJECTS = [("Поставка бумаги для офисной техники", "17.12.14.129", 312400.00),
            ("Поставка картриджей для принтеров", "28.23.25.000", 189300.50),
            ("Оказание услуг по уборке помещений", "81.21.10.000", 1250000.00),
            ("Поставка лекарственного препарата Парацетамол", "21.20.10.129", 84600.00),
            ("Поставка перчаток медицинских", "22.19.60.119", 146250.00),
            ("Выполнение работ по ремонту кровли", "43.91.19.110", 2870000.00),
            ("Поставка компьютеров персональных настольных", "26.20.15.000", 948000.00),
            ("Поставка продуктов питания (молоко)", "10.51.11.111", 431280.00)]
EP = "http://zakupki.gov.ru/oos/EPtypes/1"
T = "http://zakupki.gov.ru/oos/types/1"
COM = "http://zakupki.gov.ru/oos/common/1"
EXP = "http://zakupki.gov.ru/oos/export/1"
BASE = "http://zakupki.gov.ru/oos/base/1"
# each subject's unit (OKEI code, symbol) and quantity; the placing way code of each notice kind
UNIT44 = {"17.12.14.129": ("778", "упак", 800), "28.23.25.000": ("796", "шт", 50), "81.21.10.000": ("876", "усл. ед", 1),
          "21.20.10.129": ("778", "упак", 600), "22.19.60.119": ("715", "пар", 15000), "43.91.19.110": ("055", "м2", 1400),
          "26.20.15.000": ("796", "шт", 12), "10.51.11.111": ("112", "л", 4800)}
PLACING44 = {"epNotificationEF2020": "EA20", "epNotificationEZK2020": "ZK20", "epNotificationEOK2020": "OK20"}
notices44, contracts44 = [], []
orgs44 = [o for o in orgs if o["Закон"] == 3]
for i in range(30):
    o = orgs44[i % len(orgs44)]["Заказчик"]
    subj, okpd, price = SUBJECTS[i % len(SUBJECTS)]
    pub = d(2026, 1, 12) + datetime.timedelta(days=9 * i)
    pn = "0" + o["РеестровыйНомерВСПЗ"][1:4] + "30000" + str(2026) + str(100 + i).rjust(6, "0")
    pn = pn[:19].ljust(19, "0")
    kind = ["epNotificationEF2020", "epNotificationEZK2020", "epNotificationEOK2020"][i % 3]
    okei, unit, qty = UNIT44[okpd]
    max_unit = round(price * (1 + (i % 5) / 10) / qty, 2)
    max_price = round(max_unit * qty, 2)
    notice_doc = {"export": {
        "@xmlns": EXP, "@xmlns:ept": EP, "@xmlns:t": T, "@xmlns:com": COM, "@xmlns:base": BASE,
        kind: {"@schemeVersion": "15.0",
               "ept:id": str(31000000 + i),
               "ept:versionNumber": "1",
               "ept:commonInfo": {"ept:purchaseNumber": pn, "ept:docNumber": "№" + str(4000 + i),
                                  "ept:publishDTInEIS": iso(pub) + "+03:00",
                                  "ept:placingWay": {"ept:code": PLACING44[kind]},
                                  "ept:purchaseObjectInfo": subj},
               "ept:purchaseResponsibleInfo": {"ept:responsibleOrgInfo": {
                   "ept:regNum": o["РеестровыйНомерВСПЗ"], "ept:fullName": o["ПолноеНаименование"],
                   "ept:INN": o["ИНН"], "ept:KPP": o["КПП"]}},
               "ept:notificationInfo": {"ept:contractConditionsInfo": {"ept:maxPriceInfo": {
                   "ept:maxPrice": "%.2f" % max_price, "ept:currency": {"t:code": "RUB"}}},
                   "ept:purchaseObjectsInfo": {"ept:notDrugPurchaseObjectsInfo": {"com:purchaseObject": {
                       "com:OKPD2": {"com:OKPDCode": okpd}, "com:name": subj,
                       "com:OKEI": {"base:code": okei, "base:nationalCode": unit}, "com:price": "%.2f" % max_unit,
                       "com:quantity": {"com:value": str(qty)}, "com:sum": "%.2f" % max_price}}}}}}}
    if kind == "epNotificationEOK2020":   # an open tender's criteria: the price and both quality criteria (p. 2, 3 part 1 art. 32), 100 in all
        def quality(code, percent, indicator, detail):
            detail = dict(detail, **{"ept:orderEvalIndicatorsInfo": {"ept:code": "2"}, "ept:value": "100"})
            return {"ept:qualitativeCriterionInfo": {"ept:code": code, "ept:valueInfo": {"ept:percent": percent}, "ept:indicatorsInfo": {
                "ept:indicatorInfo": dict(indicator, **{"ept:detailIndicatorsInfo": {"ept:detailIndicatorInfo": detail}, "ept:value": "100"})}}}
        notice_doc["export"][kind]["ept:notificationInfo"]["ept:criteriaInfo"] = {"ept:criterionInfo": [
            {"ept:costCriterionInfo": {"ept:code": "CP", "ept:valueInfo": {"ept:percent": "60"}}},
            quality("QF", "20", {"ept:purchaseObjectCharsInfo": {"ept:code": "1"}},
                    {"ept:indicatorInfo": {"ept:indicator": "Качество товара, работы, услуги"}}),
            quality("QO", "20", {"ept:qualPurchaseParticipantsInfo": {"ept:code": "3"}},
                    {"ept:indicatorInfo": {"ept:participantExperiences": {"base:code": "1", "base:name": "Общая цена исполненных участником закупки договоров"}}})]}
    notice_files = {"export": {"@xmlns": EXP, "@xmlns:ept": EP,
        "epNoticeDocument": {"ept:purchaseNumber": pn, "ept:fileName": "Проект контракта " + str(4000 + i) + ".docx",
                             "ept:docDescription": "Проект контракта", "ept:publishDTInEIS": iso(pub) + "+03:00"}}}
    notices44.append({"RegNum": pn, "CustomerRegNum": o["РеестровыйНомерВСПЗ"], "PublishDate": iso(pub),
                      "Docs": [notice_doc], "Documents": [notice_files]})
    if i % 5 == 4:
        continue   # a notice without a contract yet
    sign = pub + datetime.timedelta(days=21)
    cn = "3" + o["ИНН"] + "26" + str(1000 + i).rjust(6, "0")
    cn = cn[:19]
    supplier = {"t:legalEntityRF": {"t:EGRULInfo": {"t:fullName": "ООО «Поставщик " + str(i + 1) + "»",
                                                    "t:INN": valid_inn("77" + str(10000000 + 313 * i)[:8]), "t:KPP": "770101001"},
                                    "t:otherInfo": {"t:contactPhone": "+7 (495) 100-%02d-%02d" % (i // 100, i % 100),
                                                    "t:contactEMail": "supplier" + str(i + 1) + "@example.ru"}}}
    unit_price = round(max_unit * (0.85 + (i % 3) * 0.05), 2)
    amount = round(unit_price * qty, 2)
    contract_doc = {"export": {"@xmlns": EXP, "@xmlns:t": T,
        "contract": {"@schemeVersion": "15.0", "t:id": str(52000000 + i), "t:regNum": cn, "t:versionNumber": "0",
                     "t:signDate": sign.isoformat(), "t:publishDate": iso(sign + datetime.timedelta(days=2)) + "+03:00",
                     "t:foundation": {"t:fcsOrder": {"t:order": {"t:notificationNumber": pn}}},
                     "t:customer": {"t:regNum": o["РеестровыйНомерВСПЗ"], "t:fullName": o["ПолноеНаименование"],
                                    "t:inn": o["ИНН"], "t:kpp": o["КПП"]},
                     "t:priceInfo": {"t:price": "%.2f" % amount, "t:currency": {"t:code": "RUB"}},
                     "t:products": {"t:product": {"t:OKPD2": {"t:code": okpd}, "t:name": subj,
                                                  "t:OKEI": {"t:code": okei, "t:nationalCode": unit},
                                                  "t:price": "%.2f" % unit_price, "t:quantity": str(qty), "t:sum": "%.2f" % amount}},
                     "t:subjectContract": subj,
                     "t:suppliersInfo": {"t:supplierInfo": supplier}}}}
    procedures = []
    if i % 3 != 2:
        ex = sign + datetime.timedelta(days=30)
        procedures.append({"ExecutionDate": iso(ex), "ProcedureId": 70000000 + i,
            "Doc": {"export": {"@xmlns": EXP, "@xmlns:t": T, "contractProcedure": {
                "t:id": str(70000000 + i), "t:regNum": cn, "t:versionNumber": "0",
                "t:publishDate": iso(ex) + "+03:00",
                "t:executions": {"t:stage": {"t:startDate": sign.isoformat(), "t:endDate": ex.isoformat()},
                                 "t:execution": {"t:paid": "%.2f" % amount,
                                                 "t:docExecution": {"t:documentName": "Акт № " + str(i + 1), "t:documentDate": ex.isoformat()}}}}}}})
    cancels = []
    if i % 11 == 7:
        cancels.append({"export": {"@xmlns": EXP, "@xmlns:t": T, "contractCancel": {
            "t:regNum": cn, "t:cancelDate": (sign + datetime.timedelta(days=5)).isoformat(), "t:reason": "Решение суда"}}})
    contracts44.append({"RegNum": cn, "PurchaseNumber": pn, "CustomerRegNum": o["РеестровыйНомерВСПЗ"],
                        "SignDate": iso(sign), "Docs": [contract_doc], "Cancels": cancels,
                        "Procedures": procedures, "ProcedureCancels": []})
dump("eis44.json", {"Notices": notices44, "Contracts": contracts44})

# ---------------------------------------------------------------- 223-FZ notices and contracts
P223 = "http://zakupki.gov.ru/223fz/purchase/1"
C223 = "http://zakupki.gov.ru/223fz/contract/1"
T223 = "http://zakupki.gov.ru/223fz/types/1"
orgs223 = [o for o in orgs if o["Закон"] == 2]
notices223, contracts223 = [], []
for i in range(24):
    o = orgs223[i % len(orgs223)]["Заказчик"]
    subj, okpd, price = SUBJECTS[(i + 3) % len(SUBJECTS)]
    pub = d(2026, 1, 20) + datetime.timedelta(days=11 * i)
    pn = "326%s%05d" % (o["ИНН"][2:5], 10000 + i)
    guid = "6f1c%04x-0d2a-4c7e-9a1b-%012x" % (i, 0xA1000 + i)
    kind = ["purchaseNoticeAE", "purchaseNoticeZK", "purchaseNoticeOK"][i % 3]
    ndoc = {kind: {"@xmlns": P223, "@xmlns:ns2": T223,
                   "body": {"item": {"guid": guid, kind + "Data": {
                       "registrationNumber": pn, "name": subj, "publicationDateTime": iso(pub),
                       "customer": {"mainInfo": {"fullName": o["ПолноеНаименование"], "inn": o["ИНН"], "kpp": o["КПП"]}},
                       "lots": {"lot": {"ordinalNumber": "1", "lotData": {"subject": subj, "initialSum": "%.2f" % price,
                                "lotItems": {"lotItem": {"okpd2": {"code": okpd}}}}}}}}}}}
    notices223.append({"RegNum": pn, "Inn": o["ИНН"], "Kpp": o["КПП"], "PublishDate": iso(pub),
                       "NotificationType": kind, "Docs": [ndoc]})
    if i % 4 == 3:
        continue
    sign = pub + datetime.timedelta(days=25)
    cn = "5" + o["ИНН"] + "26" + str(200 + i).rjust(6, "0")
    cn = cn[:19]
    cguid = "9b2e%04x-77aa-4f00-8c3d-%012x" % (i, 0xB2000 + i)
    cdoc = {"contract": {"@xmlns": C223, "@xmlns:ns2": T223, "body": {"item": {"guid": cguid, "contractData": {
        "registrationNumber": cn, "contractRegNumber": cn, "purchaseNoticeInfo": {"purchaseNoticeNumber": pn},
        "contractDate": sign.isoformat(), "sum": "%.2f" % round(price * 0.93, 2), "subjectContract": subj,
        "customer": {"mainInfo": {"fullName": o["ПолноеНаименование"], "inn": o["ИНН"], "kpp": o["КПП"]}},
        "supplierInfo": {"name": "АО «Подрядчик " + str(i + 1) + "»", "inn": valid_inn("50" + str(20000000 + 97 * i)[:8]), "kpp": "500101001"}}}}}}
    perf = []
    if i % 2 == 0:
        perf.append({"Guid": "c0de%04x-1111-4abc-8def-%012x" % (i, 0xC3000 + i), "Date": iso(sign + datetime.timedelta(days=40)),
                     "Sum": round(price * 0.93, 2)})
    contracts223.append({"RegNum": cn, "PurchaseNumber": pn, "Inn": o["ИНН"], "Kpp": o["КПП"], "SignDate": iso(sign),
                         "Guid": cguid, "Notice44": False, "Docs": [cdoc], "Performances": perf})
dump("eis223.json", {"Notices": notices223, "Contracts": contracts223})

# ---------------------------------------------------------------- plan-schedules (44) and purchase plans (223)
# KOSGU article of each subject (КОСГУ, the "Статья" of a payment plan)
ARTICLES = [("346", "Увеличение стоимости прочих материальных запасов"), ("346", "Увеличение стоимости прочих материальных запасов"),
            ("225", "Работы, услуги по содержанию имущества"),
            ("341", "Увеличение стоимости лекарственных препаратов и материалов, применяемых в медицинских целях"),
            ("341", "Увеличение стоимости лекарственных препаратов и материалов, применяемых в медицинских целях"),
            ("225", "Работы, услуги по содержанию имущества"), ("310", "Увеличение стоимости основных средств"),
            ("342", "Увеличение стоимости продуктов питания")]
OKPD_NAMES = {"17.12.14.129": "Бумага для офисной техники", "28.23.25.000": "Картридж для лазерного принтера",
              "81.21.10.000": "Услуги по общей уборке зданий", "21.20.10.129": "Препараты лекарственные анальгетики прочие",
              "22.19.60.119": "Перчатки смотровые/процедурные", "43.91.19.110": "Работы кровельные",
              "26.20.15.000": "Компьютер персональный настольный (моноблок)", "10.51.11.111": "Молоко питьевое"}
SECTIONS = {"ГБУЗ": "0901", "МБОУ": "0702", "ГКУ": "0401", "МАУК": "0801", "ФГБУ": "0411", "МУП": "0502"}

def payments(year, price, parts, extra):
    # the payment plans of a position by year: the plan year, a long-term one's rest in the next year
    sums = [round(price * 0.6, 2), round(price - round(price * 0.6, 2), 2)] if parts == 2 else [price]
    return [dict({"Год": year + n}, **extra(sm)) for n, sm in enumerate(sums)]

tenderplans = []
for i, org in enumerate(orgs44):
    o = org["Заказчик"]
    kbk = {"Код": "%03d%s%02d10100590244" % (800 + i, SECTIONS[o["Наименование"].split()[0]], 1 + i % 9),
           "Название": "Прочая закупка товаров, работ и услуг"}
    for year in (2025, 2026):
        positions = []
        for p in range(3):
            subj, okpd, price = SUBJECTS[(i + p) % len(SUBJECTS)]
            art = ARTICLES[(i + p) % len(SUBJECTS)]
            ikz = "%02d%d%s%s%04d000%s244" % (year % 100, o["УровеньОрганизации"], o["ИНН"], o["КПП"], p + 1, okpd.replace(".", "")[:4])
            positions.append({"РеестровыйНомер": "%d%s%05d" % (year, o["РеестровыйНомерВСПЗ"], p + 1), "Номер": p + 1,
                              "НомерЗакупки": "%d%05d" % (year, p + 1), "ГодРазмещенияИзвещения": year,
                              "НаименованиеОбъектаЗакупки": subj, "Икз": ikz, "ОКПД2": [{"Код": okpd, "Название": OKPD_NAMES[okpd]}],
                              "ПланыОплаты": payments(year, price, 1 + p // 2, lambda sm: {
                                  "ОбщаяСумма": sm, "КБК": kbk, "Статья": {"Код": art[0], "Описание": art[1]}})})
        tenderplans.append({"OrganizationId": o["РеестровыйНомерВСПЗ"], "РеестровыйНомер": "%d%s%03d" % (year, o["РеестровыйНомерВСПЗ"], i),
                            "Год": year, "ВерсияЕИС": 1 + (i + year) % 4,
                            "ДатаУтвержденияБазовойВерсии": iso(d(year - 1, 12, 20)),
                            "ДатаУтвержденияВерсии": iso(d(year, 1 + i % 6, 10)),
                            "Позиции": positions, "ОсобыеЗакупки": []})
dump("tenderplans.json", tenderplans)

purchaseplans = []
for i, org in enumerate(orgs223 + orgs44[:3]):
    o = org["Заказчик"]
    for year in (2025, 2026):
        positions = []
        for p in range(3):
            subj, okpd, price = SUBJECTS[(i + 2 * p) % len(SUBJECTS)]
            positions.append({"ПорядковыйНомер": p + 1, "ПредметДоговора": subj, "НМЦК": round(price * 1.1, 2),
                              "СпособРазмещения": ["Аукцион в электронной форме", "Запрос котировок"][p % 2],
                              "ЗакупкаВЭлектроннойФорме": True, "ЗакупкаСМП": p == 1, "ДолгосрочнаяПозиция": p == 2,
                              "Спецификации": [{"ОКПД2": okpd, "ОКВЭД2": okpd[:5], "НевозможноОпределитьКоличество": True}],
                              "ПланыОплат": payments(year, round(price * 1.1, 2), 1 + p // 2, lambda sm: {"Сумма": sm})})
        total = round(sum(x["НМЦК"] for x in positions), 2)
        purchaseplans.append({"OrganizationId": iko(o), "РеестровыйНомер": "%d%s" % (year, o["ИНН"]), "ВерсияЕИС": 1 + i % 3,
                              "ОтчетныйГод": year, "ДатаНачалаДействияПлана": iso(d(year, 1, 1)),
                              "ДатаОкончанияДействияПлана": iso(d(year, 12, 31)), "ДатаУтвержденияВерсии": iso(d(year, 1, 15)),
                              "СовокупныйОбъемЗакупок": total, "Позиции": positions})
dump("purchaseplans223.json", purchaseplans)

# ---------------------------------------------------------------- KTRU catalogue
UNITS = {"796": ("Штука", "шт"), "778": ("Упаковка", "упак"), "006": ("Метр", "м"), "112": ("Литр", "л"),
         "166": ("Килограмм", "кг"), "055": ("Квадратный метр", "м2")}
KT = [("17.12.14.129", "Бумага для офисной техники", "778", [("Формат", ["A4", "A3"]), ("Плотность, г/м2", ["80", "90"]), ("Белизна по CIE, %", ["146", "153"])]),
      ("26.20.15.000", "Компьютер персональный настольный (моноблок)", "796", [("Объем оперативной памяти, Гб", ["8", "16", "32"]), ("Тип процессора", ["x86-64"]), ("Диагональ экрана, дюйм", ["23.8", "27"])]),
      ("26.20.11.110", "Ноутбук", "796", [("Диагональ экрана, дюйм", ["14", "15.6"]), ("Объем SSD, Гб", ["256", "512"])]),
      ("22.19.60.119", "Перчатки смотровые/процедурные", "778", [("Материал", ["Нитрил", "Латекс"]), ("Размер", ["S", "M", "L"])]),
      ("32.50.13.190", "Шприц общего назначения", "796", [("Объем, мл", ["2", "5", "10"]), ("Тип наконечника", ["Луер"])]),
      ("10.51.11.111", "Молоко питьевое", "112", [("Массовая доля жира, %", ["2.5", "3.2"]), ("Вид упаковки", ["Пакет"])]),
      ("10.71.11.110", "Хлеб из пшеничной муки", "166", [("Сорт муки", ["Высший", "Первый"])]),
      ("28.23.25.000", "Картридж для лазерного принтера", "796", [("Цвет", ["Черный", "Цветной"]), ("Ресурс, страниц", ["1500", "3000"])]),
      ("20.41.32.119", "Средство моющее для поверхностей", "112", [("Форма выпуска", ["Жидкость", "Гель"])]),
      ("31.01.11.150", "Стол офисный", "796", [("Длина, мм", ["1200", "1400"]), ("Материал столешницы", ["ЛДСП"])])]
ktru = []
for i, (okpd, name, unit, chars) in enumerate(KT):
    for j in range(3):
        code = "%s-%08d" % (okpd, j + 1)
        characteristics = []
        # as the EIS gives them: a characteristic keeps one code in every position of the KTRU code; the first
        # position has all its values, each position under it one of them
        for n, (cname, values) in enumerate(chars):
            characteristics.append({"Код": "%03d.%d" % (i + 1, n + 1), "Наименование": cname, "НаименованиеКакНаFtp": cname,
                                    "ОбязательнаКПрименению": n == 0,
                                    "Значения": [{"ТекстовоеОписание": v, "ТекстовоеОписаниеКакВЕис": v}
                                                 for v in (values if j == 0 else [values[(j - 1) % len(values)]])]})
        ktru.append({"Код": code, "КодОКПД": okpd, "НаименованиеОКПД": name,
                     "Наименование": name + ("" if j == 0 else " тип " + str(j + 1)),
                     "Описание": name + ". Позиция каталога, вариант " + str(j + 1),
                     "КодРодителя": None if j == 0 else "%s-%08d" % (okpd, 1),
                     "ДатаНачалаДействия": iso(d(2023 + j % 2, 1 + i % 12, 1)),
                     "Актуален": not (i == 9 and j == 2), "Версия": 1 + j, "ЯвляетсяШаблоном": j == 0 and i % 2 == 0,
                     "Классификации": [], "Характеристики": characteristics,
                     "ЕдиницаИзмерения": {"КодОКЕИ": unit, "Наименование": UNITS[unit][0], "Сокращение": UNITS[unit][1]},
                     "ЕдиницыИзмерения": [{"КодОКЕИ": unit, "Наименование": UNITS[unit][0], "Сокращение": UNITS[unit][1]}],
                     "КодНКМИ": ("1%05d" % (i * 10 + j)) if okpd.startswith(("22.19.60", "32.50")) else None})
dump("ktru.json", ktru)

# ---------------------------------------------------------------- OKPD2 codes (search by words)
okpd = [{"Code": c, "Name": n} for c, n, _, _ in KT] + [
    {"Code": "17.12.14", "Name": "Бумага и картон прочие немелованные"}, {"Code": "21.20.10.129", "Name": "Препараты лекарственные анальгетики прочие"},
    {"Code": "21.20.10.232", "Name": "Препараты антибактериальные для системного использования"}, {"Code": "43.91.19.110", "Name": "Работы кровельные"},
    {"Code": "81.21.10.000", "Name": "Услуги по общей уборке зданий"}, {"Code": "62.01.11.000", "Name": "Услуги по проектированию и разработке программного обеспечения"},
    {"Code": "49.32.11.000", "Name": "Услуги такси"}, {"Code": "86.10.11.000", "Name": "Услуги больничных учреждений"},
    {"Code": "19.20.21.100", "Name": "Бензин автомобильный"}, {"Code": "35.11.10.110", "Name": "Электроэнергия, произведенная тепловыми электростанциями"},
    {"Code": "36.00.20.130", "Name": "Услуги по распределению воды по трубопроводам"}, {"Code": "80.10.12.000", "Name": "Услуги охраны"},
    {"Code": "56.29.20.000", "Name": "Услуги по обеспечению питанием"}, {"Code": "58.29.50.000", "Name": "Услуги по предоставлению лицензий на право использовать программное обеспечение"},
    {"Code": "27.40.33.110", "Name": "Светильники светодиодные"}, {"Code": "32.99.12.120", "Name": "Ручки шариковые"},
    {"Code": "25.99.23.000", "Name": "Скрепки канцелярские"}, {"Code": "13.92.12.000", "Name": "Белье постельное"},
    {"Code": "14.12.11.000", "Name": "Комплекты и костюмы мужские производственные и профессиональные"}, {"Code": "29.10.22.000", "Name": "Автомобили легковые"}]
dump("okpd2.json", okpd)

# ---------------------------------------------------------------- drugs register, max prices, drug supplies
DR = [("Парацетамол", "таблетки", "500 мг", 500, "мг", "Фармстандарт-Лексредства ОАО", "643", "Россия"),
      ("Ибупрофен", "таблетки, покрытые пленочной оболочкой", "200 мг", 200, "мг", "Озон ООО", "643", "Россия"),
      ("Амоксициллин", "капсулы", "500 мг", 500, "мг", "Синтез ОАО", "643", "Россия"),
      ("Метформин", "таблетки", "850 мг", 850, "мг", "Акрихин АО", "643", "Россия"),
      ("Омепразол", "капсулы кишечнорастворимые", "20 мг", 20, "мг", "Канонфарма продакшн ЗАО", "643", "Россия"),
      ("Эналаприл", "таблетки", "10 мг", 10, "мг", "Гедеон Рихтер", "348", "Венгрия"),
      ("Цефтриаксон", "порошок для приготовления раствора для инъекций", "1 г", 1, "г", "Красфарма ОАО", "643", "Россия"),
      ("Натрия хлорид", "раствор для инфузий", "0.9 %", 0.9, "%", "Гротекс ООО", "643", "Россия")]
drugs, prices, dsupplies = [], [], []
for i, (mnn, form, dose, dval, dunit, maker, ccode, cname) in enumerate(DR):
    for j in range(3):
        tn = mnn if j == 0 else mnn + ["", "-Тева", "-Акос"][j]
        pack = [10, 20, 30][j]
        ru = "ЛП-%06d" % (4000 + i * 10 + j)
        barcode = "46%011d" % (12345 + i * 100 + j)
        drugs.append({"КодМНН": "MNN%04d" % i, "ВнешнийКодМНН": "21.20.10.%03d-%06d-1-%05d" % (100 + i, 1000 + i, 10),
                      "КодТН": "TN%04d%d" % (i, j), "ВнешнийКодТН": "%08d-%d" % (2000000 + i * 10 + j, j),
                      "НаименованиеМНН": mnn, "ТорговоеНаименование": tn, "ЯвляетсяЖНВЛП": i % 4 != 3,
                      "ЛекарственнаяФорма": form, "ЗначениеДозировки": dval, "НомерРегУдостоверения": ru,
                      "ВладелецРегУдостоверения": maker, "Производитель": maker,
                      "СтранаПроизводителя": {"Код": ccode, "Наименование": cname},
                      "НазваниеУпаковки": "пачка картонная", "КолвоУпаковкиПервичное": pack, "КоличествоПотребительскихЕдиниц": pack,
                      "КолвоУпаковкиВторичное": 1, "ПолнаяФормаДозировки": form + " " + dose, "КомплектностьУпаковки": "%d шт." % pack,
                      "ЕдиницаИзмеренияДозировки": {"КодОКЕИ": "", "Наименование": dunit, "Сокращение": dunit},
                      "ПотребительскаяЕдиницаИзмерения": {"КодОКЕИ": "796", "Наименование": "Штука", "Сокращение": "шт"},
                      "ДатаОбновленияРегУдостоверения": iso(d(2025, 1 + (i + j) % 12, 5)),
                      "ВзаимозаменяемыеЛекарстваСмннКоды": ["MNN%04d" % i], "ШтрихкодAggregated": [barcode],
                      "ВзаимозаменяемыеЛекарстваШтрихкоды": [], "ГруппыВзаимозаменяемости": []})
        maxp = round(3.5 * pack * (1 + i / 3) * (1 + j / 10), 2)
        prices.append({"MnnName": mnn, "TN": tn, "FormDosagePackageInfo": form + " " + dose + ", %d шт." % pack, "OwnerName": maker,
                       "PrimaryPackageCount": pack, "MaxPrice": maxp, "UnitPrice": round(maxp / pack, 4), "IsPrimaryPackagePrice": False,
                       "CertificateNumber": ru, "PriceRegistrationDate": iso(d(2024, 1 + i % 12, 15)),
                       "PriceRegistrationDecisionNumber": "%d/20-%d" % (300 + i, j + 1), "Barcode": barcode, "Atx": "N02BE0%d" % (1 + i % 9),
                       "ConsumerTotal": pack, "DosageFormCount": pack, "FoundInGO": False, "StartDate": iso(d(2024, 1 + i % 12, 20))})
        o = orgs[(i * 3 + j) % len(orgs)]["Заказчик"]
        sign = d(2025, 2 + (i + j) % 10, 3 + j)
        dsupplies.append({"Sid": "DS%05d" % (i * 3 + j), "SupplyId": "%d" % (880000 + i * 3 + j), "SupplierName": "ООО «Фармдистрибьютор %d»" % (1 + j),
                          "OKEI": "796", "SupplierRegionCode": o["ИНН"][:2], "CustomerRegionCode": o["ИНН"][:2],
                          "SupplierEmail": "sales%d@pharm.example" % (j + 1), "SupplierPhone": "+7 495 000-00-%02d" % (i * 3 + j),
                          "ContractRegNum": "3%s25%06d" % (o["ИНН"], 300 + i * 3 + j), "ContractSignDate": iso(sign),
                          "ContractExecutionEndDate": iso(sign + datetime.timedelta(days=90)), "MnnName": mnn, "TnName": tn,
                          "DrugForm": form, "DosageFullForm": form + " " + dose, "Manufacturer": maker,
                          "Price": round(maxp * 0.9 / pack, 2), "Count": 100 * (j + 1), "ValueAddedTax": 10, "WholesaleAddition": 12,
                          "primaryPackageName": "блистер", "primaryPackageQuantity": pack, "secondaryPackageQuantity": 1, "PackageQuantity": pack,
                          "CustomerInn": o["ИНН"], "CustomerKpp": o["КПП"], "CountryFullName": cname})
dump("drugs.json", drugs)
dump("drugprices.json", prices)
dump("drugsupplies.json", dsupplies)

# ---------------------------------------------------------------- supplies by OKPD (market-analysis suppliers search)
supplies = []
for i in range(36):
    okpd_, name, unit, _ = KT[i % len(KT)]
    o = orgs[i % len(orgs)]["Заказчик"]
    reg = o["ИНН"][:2]
    price = round((120 + 37 * i) * (1 + (i % 4) / 10), 2)
    vat = [20, 20, 10, 0][i % 4]
    inn = valid_inn("77%08d" % (1000 + 17 * (i % 9)))
    supplies.append({"OKPD": okpd_, "SupplyName": name + (" модель %d" % (i % 3 + 1)), "OKEI": unit, "Price": price,
                     "PriceWithoutVAT": round(price / (1 + vat / 100), 2), "Quantity": 5 * (1 + i % 7), "VatRate": vat,
                     "CustomerRegion": reg, "Region": reg, "SupplyDate": iso(d(2025, 1 + i % 12, 1 + i % 27)),
                     "CountryFullName": "Россия" if i % 5 else "Китай", "ContractRegNum": "3%s25%06d" % (o["ИНН"], 500 + i),
                     "SupplierName": "ООО «Снабжение-%d»" % (1 + i % 9), "INN": inn, "KPP": "770101001",
                     "INNKPP": inn + "/770101001", "Email": "office%d@supply.example" % (1 + i % 9),
                     "Phone": "+7 495 100-20-%02d" % (i % 9), "Address": CITIES.get(reg, "г. Москва") + ", пр. Мира, д. %d" % (10 + i),
                     "ContractStage": [2, 3, 4][i % 3], "FoundCharacteristicValues": []})
dump("supplies.json", supplies)

# ---------------------------------------------------------------- suppliers register (by INN)
suppliers = []
for i in range(24):
    reg = REGIONS[i % len(REGIONS)][0]
    ip = i % 6 == 5
    inn = valid_inn("%s%010d" % (reg, 1000 + 41 * i)) if ip else (valid_inn("77%08d" % (1000 + 17 * i)) if i < 9 else inn10(reg))
    name = ("Иванов Петр Сергеевич" if ip else "Общество с ограниченной ответственностью «Снабжение-%d»" % (1 + i))
    suppliers.append({"FullName": ("Индивидуальный предприниматель " + name) if ip else name,
                      "ShortName": ("ИП " + name) if ip else "ООО «Снабжение-%d»" % (1 + i),
                      "FirmName": "Снабжение-%d" % (1 + i), "Status": "Действующая" if i % 7 else "Ликвидирована",
                      "Okpo": "%08d" % (5000000 + i), "Ogrn": ("3" if ip else "1") + "%014d" % (770000000 + i) if ip else "1%012d" % (770000000 + i),
                      "Inn": inn, "Kpp": None if ip else inn[:4] + "01001",
                      "RegistrationDate": iso(d(2005 + i % 15, 1 + i % 12, 10)), "Address": CITIES[reg] + ", ул. Промышленная, д. %d" % (i + 1),
                      "Oktmo_Code": reg + "701000", "LegalForm_Code": "50102" if ip else "12300",
                      "ContactInfo_LastName": "Смирнова", "ContactInfo_FirstName": "Анна", "ContactInfo_MiddleName": "Викторовна",
                      "ContactInfo_EMail": "info%d@supplier.example" % i, "ContactInfo_Phone": "+7 800 555-01-%02d" % i,
                      "IsCulture": False, "Ip": ip, "OtherKpp": [] if ip else [inn[:4] + "01001", inn[:4] + "02001"][: 1 + i % 2]})
dump("suppliers.json", suppliers)

# ---------------------------------------------------------------- tech-spec (TZ) search
tz = []
for i in range(30):
    okpd_, name, unit, chars = KT[i % len(KT)]
    o = orgs[i % len(orgs)]["Заказчик"]
    n = notices44[i % len(notices44)]
    spec = "; ".join("%s: %s" % (c, v[i % len(v)]) for c, v in chars)
    tz.append({"Id": "tz%04d" % i, "РеестровыйНомер": n["RegNum"], "ОКПД": okpd_, "НаименованиеЗакупки": "Поставка: " + name.lower(),
               "НаименованиеСпецификации": name, "ОКЕИ": unit, "Цена": round(150 + 43.5 * i, 2), "КодРегиона": o["ИНН"][:2],
               "ДатаПубликации": iso(d(2025, 1 + i % 12, 1 + i % 28)), "Количество": 10 + i, "КодСпособаЗакупки": ["EA44", "ZK44", "OK44"][i % 3],
               "НаименованиеПриложения": "Техническое задание.docx", "СодержимоеПриложения": "Требования к товару «%s». %s." % (name, spec)})
dump("tz.json", tz)

# ---------------------------------------------------------------- standard contracts
dump("standardcontracts.json", [
    {"StandardContractId": "1400300000117001", "Number": "ТК-01", "OKPDs": ["21.20"], "ExcludedOkpd2Codes": ["21.20.10.129"]},
    {"StandardContractId": "1400300000118002", "Number": "ТК-02", "OKPDs": ["26.20", "28.23"], "ExcludedOkpd2Codes": []},
    {"StandardContractId": "1400300000119003", "Number": "ТК-03", "OKPDs": ["10.51", "10.71"], "ExcludedOkpd2Codes": []},
    {"StandardContractId": "1400300000120004", "Number": "ТК-04", "OKPDs": ["43.91", "43.99"], "ExcludedOkpd2Codes": ["43.99.90"]},
    {"StandardContractId": "1400300000121005", "Number": "ТК-05", "OKPDs": ["22.19.60", "32.50"], "ExcludedOkpd2Codes": []},
    {"StandardContractId": "1400300000122006", "Number": "ТК-06", "OKPDs": ["81.21"], "ExcludedOkpd2Codes": []}])

# ---------------------------------------------------------------- external configs (signed settings the server caches)
dump("externalconfigs.json", [
    {"MetaInfo": {"Type": "FZ44Links", "Version": "1.0.3", "MinTargetVersion": "26.0.0"},
     "Config": {"Links": [{"Title": "Единая информационная система", "Url": "http://127.0.0.1:33190/eeo/links/eis"},
                           {"Title": "Закон 44-ФЗ (текст)", "Url": "http://127.0.0.1:33190/eeo/links/44fz"}]}},
    {"MetaInfo": {"Type": "FZ44Links", "Version": "1.0.2", "MinTargetVersion": "25.0.0"},
     "Config": {"Links": [{"Title": "Единая информационная система", "Url": "http://127.0.0.1:33190/eeo/links/eis"}]}},
    {"MetaInfo": {"Type": "PenaltiesCalculation", "Version": "2.1.1", "MinTargetVersion": "26.0.0"},
     "Config": {"KeyRates": [{"FromDate": "2025-10-27", "ToDate": "2025-12-21", "RatePercents": 16.5}, {"FromDate": "2025-12-22", "ToDate": "2026-02-15", "RatePercents": 16.0}, {"FromDate": "2026-02-16", "ToDate": "2099-12-31", "RatePercents": 15.5}]}}])
print("data written to", HERE)
