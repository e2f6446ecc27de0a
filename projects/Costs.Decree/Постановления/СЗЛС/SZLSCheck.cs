/*
 * Decides whether a request's drug name is in a built-in table and, if so, returns the date stored
 * with it, which may be null. CheckMnn passes the raw name through NormalizeMnnName, then makes
 * one exact lookup in the mnns dictionary. The two must agree: keys are upper case, single-spaced
 * and have no spaces around '+', which is the form NormalizeMnnName emits. The initializer fills
 * the table when an instance is built, and nothing in the class writes to it afterwards, so every
 * call on one instance sees the same data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Decree.Постановления.СЗЛС
{
    /// <summary>
    /// Keeps no per-call state beyond the table, so one instance can answer any number of checks.
    /// Each new instance builds its own copy of the full dictionary, because the field is an
    /// instance field rather than static. A listed name is added or changed only by editing the
    /// initializer below, and a lookup result depends on nothing but the request name and that
    /// table.
    /// </summary>
    public class SZLSCheck
    {
        /// <summary>
        /// Maps each listed name, written in normalized form, to an optional date. Null means the
        /// name is listed with no date, a value means it is listed with that date, and CheckMnn
        /// copies either into InclusionDate. Every dated entry here holds the same date. The
        /// default comparer is ordinal and case-sensitive, so a key with lower case, doubled spaces
        /// or spaces around '+' can never match. Indexer syntax means a repeated key silently
        /// overwrites the earlier value rather than throwing as Add would. Some keys mix Cyrillic
        /// with Latin letters, and normalization does not map look-alike letters between alphabets,
        /// so input must match letter for letter.
        /// </summary>
        private readonly Dictionary<string, DateTime?> mnns = new Dictionary<string, DateTime?>
        {

           ["АЗАТИОПРИН"] = null,


           ["АЗИТРОМИЦИН"] = null,


           ["АЛПРОСТАДИЛ"] = null,


           ["АЛЬБУМИН ЧЕЛОВЕКА"] = new DateTime(2026, 7, 7),


           ["АМИКАЦИН"] = null,


           ["АМИНОКИСЛОТЫ ДЛЯ ПАРЕНТЕРАЛЬНОГО ПИТАНИЯ"] = new DateTime(2026, 7, 7),


           ["АМИОДАРОН"] = null,


           ["АМОКСИЦИЛЛИН"] = null,


           ["АМОКСИЦИЛЛИН+КЛАВУЛАНОВАЯ КИСЛОТА"] = null,


           ["АМПИЦИЛЛИН"] = null,


           ["АНТИИНГИБИТОРНЫЙ КОАГУЛЯНТНЫЙ КОМПЛЕКС"] = new DateTime(2026, 7, 7),


           ["АНТИТОКСИН ДИФТЕРИЙНЫЙ"] = new DateTime(2026, 7, 7),


           ["АНТИТОКСИН СТОЛБНЯЧНЫЙ"] = new DateTime(2026, 7, 7),


           ["АПРОТИНИН"] = null,


           ["БЕДАКВИЛИН"] = null,


           ["БУПРЕНОРФИН"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ВИРУСНОГО ГЕПАТИТА B"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ВИРУСНОГО ГЕПАТИТА B, ДИФТЕРИИ И СТОЛБНЯКА"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ВИРУСНОГО ГЕПАТИТА B, ДИФТЕРИИ, КОКЛЮША, ПОЛИОМИЕЛИТА, СТОЛБНЯКА И ИНФЕКЦИЙ, ВЫЗЫВАЕМЫХ HAEMOPHILUS INFLUENZAE ТИПА B"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ВИРУСНОГО ГЕПАТИТА B, ДИФТЕРИИ, КОКЛЮША, СТОЛБНЯКА И ИНФЕКЦИЙ, ВЫЗЫВАЕМЫХ HAEMOPHILUS INFLUENZAE ТИПА B"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ТУБЕРКУЛЕЗА"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ПНЕВМОКОККОВЫХ ИНФЕКЦИЙ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ПНЕВМОКОККОВОЙ ИНФЕКЦИИ ПОЛИСАХАРИДНАЯ, КОНЪЮГИРОВАННАЯ (АДСОРБИРОВАННАЯ, ДВАДЦАТИВАЛЕНТНАЯ)"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ДИФТЕРИИ, КОКЛЮША И СТОЛБНЯКА"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ДИФТЕРИИ, КОКЛЮША (БЕСКЛЕТОЧНАЯ) И СТОЛБНЯКА"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ДИФТЕРИИ (С УМЕНЬШЕННЫМ СОДЕРЖАНИЕМ АНТИГЕНА), СТОЛБНЯКА И КОКЛЮША (С УМЕНЬШЕННЫМ СОДЕРЖАНИЕМ АНТИГЕНА, БЕСКЛЕТОЧНАЯ)(АДСОРБИРОВАННАЯ)"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ДИФТЕРИИ, СТОЛБНЯКА, КОКЛЮША, ПОЛИОМИЕЛИТА И ИНФЕКЦИЙ, ВЫЗЫВАЕМЫХ HAEMOPHILUS INFLUENZAE ТИП B"] = null,


           ["ВАКЦИНА ПРОТИВ КОКЛЮША, ДИФТЕРИИ, СТОЛБНЯКА И ГЕПАТИТА B АДСОРБИРОВАННАЯ ЖИДКАЯ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ДИФТЕРИИ, СТОЛБНЯКА, КОКЛЮША (БЕСКЛЕТОЧНАЯ), ГЕПАТИТА B РЕКОМБИНАНТНАЯ, ПОЛИОМИЕЛИТА (ИНАКТИВИРОВАННАЯ) И ИНФЕКЦИЙ, ВЫЗЫВАЕМЫХ HAEMOPHILUS INFLUENZAE ТИП B, КОНЪЮГИРОВАННАЯ, АДСОРБИРОВАННАЯ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ПОЛИОМИЕЛИТА"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ИНФЕКЦИИ, ВЫЗЫВАЕМОЙ HAEMOPHILUS INFLUENZAE ТИП B КОНЪЮГИРОВАННАЯ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ КОРИ, КРАСНУХИ И ПАРОТИТА"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ КОРИ, ПАРОТИТА, КРАСНУХИ И ВЕТРЯНОЙ ОСПЫ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ КОРИ И ПАРОТИТА"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ КРАСНУХИ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ КОРИ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ГРИППА (ЖИВАЯ)"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ГРИППА [ИНАКТИВИРОВАННАЯ]+АЗОКСИМЕРА БРОМИД"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ГРИППА [ИНАКТИВИРОВАННАЯ]"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ПТИЧЬЕГО ГРИППА [ЖИВАЯ]"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ПТИЧЬЕГО ГРИППА [ИНАКТИВИРОВАННАЯ]"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ТУЛЯРЕМИИ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ЧУМЫ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ БРУЦЕЛЛЕЗА"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ СИБИРСКОЙ ЯЗВЫ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ БЕШЕНСТВА"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ЛЕПТОСПИРОЗА"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ КЛЕЩЕВОГО ЭНЦЕФАЛИТА"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ КУ-ЛИХОРАДКИ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ЖЕЛТОЙ ЛИХОРАДКИ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ХОЛЕРЫ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ БРЮШНОГО ТИФА"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ВИРУСНОГО ГЕПАТИТА А"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ДИЗЕНТЕРИИ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ДИЗЕНТЕРИИ ЛИПОПОЛИСАХАРИДНАЯ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ШИГЕЛЛЕЗА ЗОННЕ ПОЛИСАХАРИДНАЯ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ МЕНИНГОКОККОВОЙ ИНФЕКЦИИ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ МЕНИНГОКОККОВОЙ ИНФЕКЦИИ СЕРОТИПА A, ПОЛИСАХАРИДНАЯ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ МЕНИНГОКОККОВЫХ ИНФЕКЦИЙ СЕРОТИПОВ A И C, ПОЛИСАХАРИДНАЯ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ МЕНИНГОКОККОВЫХ ИНФЕКЦИЙ СЕРОГРУПП A, C, W, Y, ПОЛИСАХАРИДНАЯ, КОНЪЮГИРОВАННАЯ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ МЕНИНГОКОККОВОЙ ИНФЕКЦИИ СЕРОГРУПП A, C, W, Y, X, ПОЛИСАХАРИДНАЯ, КОНЪЮГИРОВАННАЯ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ПАРОТИТА"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ РОТАВИРУСНОЙ ИНФЕКЦИИ, ПЕНТАВАЛЕНТНАЯ, ЖИВАЯ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ ВЕТРЯНОЙ ОСПЫ"] = null,


           ["ВАКЦИНА ДЛЯ ПРОФИЛАКТИКИ COVID-19"] = null,


           ["ГИДРОКСИКАРБАМИД"] = null,


           ["ГИДРОКСИХЛОРОХИН"] = null,


           ["ГИДРОКСИЭТИЛКРАХМАЛ"] = new DateTime(2026, 7, 7),


           ["ГИДРОХЛОРОТИАЗИД"] = null,


           ["ГЛЮКАГОН"] = null,


           ["ДАПСОН"] = null,


           ["ДЕКСТРАН"] = new DateTime(2026, 7, 7),


           ["ДЕКСТРОЗА"] = new DateTime(2026, 7, 7),


           ["ДИАЗЕПАМ"] = null,


           ["ДОКСИЦИКЛИН"] = null,


           ["ДОРНАЗА АЛЬФА"] = null,


           ["ЖЕЛАТИН"] = new DateTime(2026, 7, 7),


           ["ЖИРОВЫЕ ЭМУЛЬСИИ ДЛЯ ПАРЕНТЕРАЛЬНОГО ПИТАНИЯ"] = new DateTime(2026, 7, 7),


           ["ИЗОНИАЗИД"] = null,


           ["ИММУНОГЛОБУЛИН АНТИРАБИЧЕСКИЙ"] = new DateTime(2026, 7, 7),


           ["ИММУНОГЛОБУЛИН АНТИТИМОЦИТАРНЫЙ"] = null,


           ["ИММУНОГЛОБУЛИН ПРОТИВ КЛЕЩЕВОГО ЭНЦЕФАЛИТА"] = new DateTime(2026, 7, 7),


           ["ИММУНОГЛОБУЛИН ПРОТИВОСТОЛБНЯЧНЫЙ ЧЕЛОВЕКА"] = new DateTime(2026, 7, 7),


           ["ИММУНОГЛОБУЛИН ЧЕЛОВЕКА АНТИРЕЗУС RHO(D)"] = new DateTime(2026, 7, 7),


           ["ИММУНОГЛОБУЛИН ЧЕЛОВЕКА НОРМАЛЬНЫЙ"] = null,


           ["ИММУНОГЛОБУЛИН ЧЕЛОВЕКА ПРОТИВОСТАФИЛОКОККОВЫЙ"] = new DateTime(2026, 7, 7),


           ["КАЛИЯ АЦЕТАТ+КАЛЬЦИЯ АЦЕТАТ+МАГНИЯ АЦЕТАТ+НАТРИЯ АЦЕТАТ+НАТРИЯ ХЛОРИД"] = new DateTime(2026, 7, 7),


           ["КАЛИЯ ПЕРМАНГАНАТ"] = new DateTime(2026, 7, 7),


           ["КАЛИЯ ХЛОРИД"] = new DateTime(2026, 7, 7),


           ["КАЛИЯ ХЛОРИД+НАТРИЯ АЦЕТАТ+НАТРИЯ ХЛОРИД"] = new DateTime(2026, 7, 7),


           ["КАНАМИЦИН"] = null,


           ["КАПРЕОМИЦИН"] = null,


           ["КЕТАМИН"] = null,


           ["КЛОНАЗЕПАМ"] = null,


           ["ЛЕВОТИРОКСИН НАТРИЯ"] = null,


           ["ЛЕВОФЛОКСАЦИН"] = null,


           ["ЛИНЕЗОЛИД"] = null,


           ["ЛОРАЗЕПАМ"] = new DateTime(2026, 7, 7),


           ["МАГНИЯ СУЛЬФАТ"] = new DateTime(2026, 7, 7),


           ["МАННИТОЛ"] = new DateTime(2026, 7, 7),


           ["МЕГЛЮМИНА НАТРИЯ СУКЦИНАТ"] = new DateTime(2026, 7, 7),


           ["МЕРОПЕНЕМ"] = null,


           ["МИДАЗОЛАМ"] = null,


           ["МИКОФЕНОЛАТА МОФЕТИЛ"] = null,


           ["МИТОТАН"] = null,


           ["МОКСИФЛОКСАЦИН"] = null,


           ["МОРФИН"] = null,


           ["НАЛОКСОН+ОКСИКОДОН"] = new DateTime(2026, 7, 7),


           ["НАЛТРЕКСОН"] = null,


           ["НАТРИЯ ГИДРОКАРБОНАТ"] = new DateTime(2026, 7, 7),


           ["КАЛИЯ ХЛОРИД+КАЛЬЦИЯ ХЛОРИД+НАТРИЯ ХЛОРИД+НАТРИЯ ЛАКТАТ"] = new DateTime(2026, 7, 7),


           ["НАТРИЯ ОКСИБУТИРАТ"] = null,


           ["НАТРИЯ ХЛОРИД"] = new DateTime(2026, 7, 7),


           ["ГИДРОКСИЭТИЛКРАХМАЛ+[НАТРИЯ ХЛОРИД+КАЛИЯ ХЛОРИД+КАЛЬЦИЯ ХЛОРИД+МАГНИЯ ХЛОРИД+НАТРИЯ АЦЕТАТ+ЯБЛОЧНАЯ КИСЛОТА"] = new DateTime(2026, 7, 7),


           ["КАЛИЯ ХЛОРИД+КАЛЬЦИЯ ХЛОРИД+НАТРИЯ ХЛОРИД"] = new DateTime(2026, 7, 7),


           ["НИТРАЗЕПАМ"] = new DateTime(2026, 7, 7),


           ["ОКСАЗЕПАМ"] = new DateTime(2026, 7, 7),


           ["ПИРАЗИНАМИД"] = null,


           ["ПРОПИОНИЛФЕНИЛЭТОКСИЭТИЛПИПЕРИДИН"] = null,


           ["ПРОТИОНАМИД"] = null,


           ["РАСТВОРЫ ДЛЯ ПЕРИТОНЕАЛЬНОГО ДИАЛИЗА"] = new DateTime(2026, 7, 7),


           ["РИФАБУТИН"] = null,


           ["РИФАМПИЦИН"] = null,


           ["СОТАЛОЛ"] = null,


           ["СПАРФЛОКСАЦИН"] = null,


           ["ТЕРИЗИДОН"] = null,


           ["ТИГЕЦИКЛИН"] = new DateTime(2026, 7, 7),


           ["ТИЛОРОН"] = new DateTime(2026, 7, 7),


           ["ТИОУРЕИДОИМИНОМЕТИЛПИРИДИНИЯ ПЕРХЛОРАТ"] = null,


           ["ТОБРАМИЦИН"] = null,


           ["ТРЕТИНОИН"] = null,


           ["ТРИМЕПЕРИДИН"] = null,


           ["ТРИПТОРЕЛИН"] = null,


           ["ФАКТОР СВЕРТЫВАНИЯ КРОВИ VIII"] = null,


           ["ФАКТОР СВЕРТЫВАНИЯ КРОВИ VIII+ФАКТОР ВИЛЛЕБРАНДА"] = null,


           ["ФАКТОРЫ СВЕРТЫВАНИЯ КРОВИ II, VII, IX И X В КОМБИНАЦИИ [ПРОТРОМБИНОВЫЙ КОМПЛЕКС]"] = null,


           ["ФАКТОР СВЕРТЫВАНИЯ КРОВИ IX"] = new DateTime(2026, 7, 7),


           ["ФАКТОР СВЕРТЫВАНИЯ КРОВИ VII"] = new DateTime(2026, 7, 7),


           ["ФАКТОРЫ СВЕРТЫВАНИЯ КРОВИ II, IX И X В КОМБИНАЦИИ"] = new DateTime(2026, 7, 7),


           ["ФЕНОБАРБИТАЛ"] = new DateTime(2026, 7, 7),


           ["ФЕНТАНИЛ"] = null,


           ["ФИБРИНОГЕН+ТРОМБИН"] = new DateTime(2026, 7, 7),


           ["ФЛУДАРАБИН"] = null,


           ["ЦЕФТРИАКСОН"] = null,


           ["ЦИКЛОСЕРИН"] = null,


           ["ЦИПРОФЛОКСАЦИН"] = null,


           ["ЭКУЛИЗУМАБ"] = null,


           ["ЭТАМБУТОЛ"] = null,


           ["ЭТИОНАМИД"] = null,


           ["АБАКАВИР"] = null,


           ["АБАКАВИР+ЛАМИВУДИН"] = null,


           ["АБАТАЦЕПТ"] = new DateTime(2026, 7, 7),


           ["АБИРАТЕРОН"] = null,


           ["АДАЛИМУМАБ"] = null,


           ["АДЕМЕТИОНИН"] = new DateTime(2026, 7, 7),


           ["АЗАЦИТИДИН"] = new DateTime(2026, 7, 7),


           ["АКСИТИНИБ"] = new DateTime(2026, 7, 7),


           ["АЛИРОКУМАБ"] = null,


           ["АЛЛОПУРИНОЛ"] = new DateTime(2026, 7, 7),


           ["АЛОГЛИПТИН+ПИОГЛИТАЗОН"] = new DateTime(2026, 7, 7),


           ["АЛПЕЛИСИБ"] = new DateTime(2026, 7, 7),


           ["АЛТЕПЛАЗА"] = null,


           ["АМАНТАДИН"] = new DateTime(2026, 7, 7),


           ["АМИНОСАЛИЦИЛОВАЯ КИСЛОТА"] = new DateTime(2026, 7, 7),


           ["АМИНОФИЛЛИН"] = new DateTime(2026, 7, 7),


           ["АМЛОДИПИН"] = null,


           ["АНАСТРОЗОЛ"] = new DateTime(2026, 7, 7),


           ["АПИКСАБАН"] = null,


           ["АСПАРАГИНАЗА"] = null,


           ["АТАЗАНАВИР"] = null,


           ["АТЕНОЛОЛ"] = null,


           ["АТОРВАСТАТИН"] = null,


           ["АФЛИБЕРЦЕПТ"] = null,


           ["АЦЕТИЛСАЛИЦИЛОВАЯ КИСЛОТА"] = null,


           ["АЦИКЛОВИР"] = new DateTime(2026, 7, 7),


           ["БАКЛОФЕН"] = new DateTime(2026, 7, 7),


           ["БЕВАЦИЗУМАБ"] = null,


           ["БЕНЗОБАРБИТАЛ"] = new DateTime(2026, 7, 7),


           ["БИСОПРОЛОЛ"] = null,


           ["БЛИНАТУМОМАБ"] = new DateTime(2026, 7, 7),


           ["БОРТЕЗОМИБ"] = null,


           ["БОТУЛИНИЧЕСКИЙ ТОКСИН ТИПА A-ГЕМАГГЛЮТИНИН КОМПЛЕКС"] = new DateTime(2026, 7, 7),


           ["БРОМДИГИДРОХЛОРФЕНИЛБЕНЗОДИАЗЕПИН"] = new DateTime(2026, 7, 7),


           ["БУЛЕВИРТИД"] = new DateTime(2026, 7, 7),


           ["БУСУЛЬФАН"] = new DateTime(2026, 7, 7),


           ["ВАКЦИНА ДЛЯ ЛЕЧЕНИЯ РАКА МОЧЕВОГО ПУЗЫРЯ БЦЖ"] = new DateTime(2026, 7, 7),


           ["ВАЛСАРТАН+САКУБИТРИЛ"] = new DateTime(2026, 7, 7),


           ["ВАЛЬПРОЕВАЯ КИСЛОТА"] = null,


           ["ВАРФАРИН"] = null,


           ["ВЕНЕТОКЛАКС"] = new DateTime(2026, 7, 7),


           ["ВЕРАПАМИЛ"] = null,


           ["ВИЛДАГЛИПТИН"] = new DateTime(2026, 7, 7),


           ["ВИСМОДЕГИБ"] = new DateTime(2026, 7, 7),


           ["ГАЛОПЕРИДОЛ"] = new DateTime(2026, 7, 7),


           ["ГАЛСУЛЬФАЗА"] = new DateTime(2026, 7, 7),


           ["ГЕМЦИТАБИН"] = null,


           ["ГЕПАРИН НАТРИЯ"] = null,


           ["ГИДРОКОРТИЗОН"] = null,


           ["ГИДРОКСИЗИН"] = new DateTime(2026, 7, 7),


           ["ГЛАТИРАМЕРА АЦЕТАТ"] = null,


           ["ГЛИКЛАЗИД"] = new DateTime(2026, 7, 7),


           ["ГОЗЕРЕЛИН"] = null,


           ["ДАБИГАТРАНА ЭТЕКСИЛАТ"] = null,


           ["ДАБРАФЕНИБ"] = new DateTime(2026, 7, 7),


           ["ДАЗАТИНИБ"] = null,


           ["ДАКАРБАЗИН"] = null,


           ["ДАПАГЛИФЛОЗИН"] = null,


           ["ДАРАТУМУМАБ"] = null,


           ["ДАРБЭПОЭТИН АЛЬФА"] = null,


           ["ДАРУНАВИР"] = null,


           ["ДАУНОРУБИЦИН"] = null,


           ["ДЕКСАМЕТАЗОН"] = null,


           ["ДЕНОСУМАБ"] = new DateTime(2026, 7, 7),


           ["ДИГОКСИН"] = null,


           ["ДИМЕТИЛФУМАРАТ"] = null,


           ["ДИФЕНГИДРАМИН"] = new DateTime(2026, 7, 7),


           ["ДОБУТАМИН"] = null,


           ["ДОКСАЗОЗИН"] = null,


           ["ДОКСОРУБИЦИН"] = null,


           ["ДОЛУТЕГРАВИР"] = null,


           ["ДОЦЕТАКСЕЛ"] = null,


           ["ДРОПЕРИДОЛ"] = new DateTime(2026, 7, 7),


           ["ЗИДОВУДИН"] = null,


           ["ЗИДОВУДИН+ЛАМИВУДИН"] = null,


           ["ЗОЛЕДРОНОВАЯ КИСЛОТА"] = null,


           ["ЗОПИКЛОН"] = new DateTime(2026, 7, 7),


           ["ЗУКЛОПЕНТИКСОЛ"] = null,


           ["ИБРУТИНИБ"] = null,


           ["ИВАБРАДИН"] = new DateTime(2026, 7, 7),


           ["ИВАКАФТОР+ЛУМАКАФТОР"] = new DateTime(2026, 7, 7),


           ["ИДАРУБИЦИН"] = null,


           ["ИЗОСОРБИДА ДИНИТРАТ"] = null,


           ["ИМАТИНИБ"] = null,


           ["ИМИГЛЮЦЕРАЗА"] = null,


           ["ИНДАПАМИД"] = null,


           ["ИНОТУЗУМАБ ОЗОГАМИЦИН"] = new DateTime(2026, 7, 7),


           ["ИНСУЛИН АСПАРТ"] = null,


           ["ИНСУЛИН АСПАРТ ДВУХФАЗНЫЙ"] = null,


           ["ИНСУЛИН ГЛАРГИН"] = null,


           ["ИНСУЛИН ГЛУЛИЗИН"] = new DateTime(2026, 7, 7),


           ["ИНСУЛИН ДЕГЛУДЕК"] = null,


           ["ИНСУЛИН ЛИЗПРО"] = null,


           ["ИНСУЛИН ЛИЗПРО ДВУХФАЗНЫЙ"] = null,


           ["ИНСУЛИН-ИЗОФАН (ЧЕЛОВЕЧЕСКИЙ ГЕННО-ИНЖЕНЕРНЫЙ)"] = null,


           ["ИНТЕРФЕРОН БЕТА-1A"] = null,


           ["ИНТЕРФЕРОН БЕТА-1B"] = null,


           ["ИНФЛИКСИМАБ"] = new DateTime(2026, 7, 7),


           ["ИПИЛИМУМАБ"] = new DateTime(2026, 7, 7),


           ["ЙОГЕКСОЛ"] = null,


           ["ИРИНОТЕКАН"] = null,


           ["КАБАЗИТАКСЕЛ"] = null,


           ["КАЛЬЦИЯ ФОЛИНАТ"] = new DateTime(2026, 7, 7),


           ["КАПЕЦИТАБИН"] = null,


           ["КАПТОПРИЛ"] = null,


           ["КАРБАМАЗЕПИН"] = new DateTime(2026, 7, 7),


           ["КАРВЕДИЛОЛ"] = null,


           ["КАРМУСТИН"] = null,


           ["КЛИНДАМИЦИН"] = new DateTime(2026, 7, 7),


           ["КЛОНИДИН"] = null,


           ["КЛОПИДОГРЕЛ"] = null,


           ["КО-ТРИМОКСАЗОЛ"] = new DateTime(2026, 7, 7),


           ["ЛАКТУЛОЗА"] = new DateTime(2026, 7, 7),


           ["ЛАМИВУДИН"] = null,


           ["ЛАПАТИНИБ"] = new DateTime(2026, 7, 7),


           ["ЛАРОНИДАЗА"] = new DateTime(2026, 7, 7),


           ["ЛЕВАМИЗОЛ"] = new DateTime(2026, 7, 7),


           ["ЛЕВИЛИМАБ"] = new DateTime(2026, 7, 7),


           ["ЛЕВОМЕПРОМАЗИН"] = null,


           ["ЛЕВОСИМЕНДАН"] = null,


           ["ЛЕЙПРОРЕЛИН"] = null,


           ["ЛЕНАЛИДОМИД"] = null,


           ["ЛЕФЛУНОМИД"] = new DateTime(2026, 7, 7),


           ["ЛИДОКАИН"] = new DateTime(2026, 7, 7),


           ["ЛИЗИНОПРИЛ"] = null,


           ["ЛОЗАРТАН"] = null,


           ["ЛОМУСТИН"] = null,


           ["ЛОПИНАВИР+РИТОНАВИР"] = null,


           ["МАРАВИРОК"] = null,


           ["МЕБЕНДАЗОЛ"] = new DateTime(2026, 7, 7),


           ["МЕДРОКСИПРОГЕСТЕРОН"] = new DateTime(2026, 7, 7),


           ["МЕЛФАЛАН"] = null,


           ["МЕМАНТИН"] = new DateTime(2026, 7, 7),


           ["МЕРКАПТОПУРИН"] = new DateTime(2026, 7, 7),


           ["МЕТИЛДОПА"] = null,


           ["МЕТОПРОЛОЛ"] = null,


           ["МЕТРОНИДАЗОЛ"] = new DateTime(2026, 7, 7),


           ["МЕТФОРМИН"] = new DateTime(2026, 7, 7),


           ["МИГЛУСТАТ"] = new DateTime(2026, 7, 7),


           ["МИДОСТАУРИН"] = new DateTime(2026, 7, 7),


           ["МИКОФЕНОЛОВАЯ КИСЛОТА"] = null,


           ["МИТОКСАНТРОН"] = null,


           ["МОКСОНИДИН"] = null,


           ["МОРОКТОКОГ АЛЬФА"] = null,


           ["НЕВИРАПИН"] = null,


           ["НЕЛАРАБИН"] = new DateTime(2026, 7, 7),


           ["НИЛОТИНИБ"] = null,


           ["НИМОДИПИН"] = null,


           ["НИНТЕДАНИБ"] = new DateTime(2026, 7, 7),


           ["НИТИЗИНОН"] = new DateTime(2026, 7, 7),


           ["НИТРОГЛИЦЕРИН"] = null,


           ["НИФЕДИПИН"] = null,


           ["НОНАКОГ АЛЬФА"] = null,


           ["НОРЭПИНЕФРИН"] = null,


           ["НУСИНЕРСЕН"] = new DateTime(2026, 7, 7),


           ["ОКСАЛИПЛАТИН"] = null,


           ["ОКСКАРБАЗЕПИН"] = new DateTime(2026, 7, 7),


           ["ОЛОКИЗУМАБ"] = new DateTime(2026, 7, 7),


           ["ОМАЛИЗУМАБ"] = null,


           ["ПАЗОПАНИБ"] = null,


           ["ПАКЛИТАКСЕЛ"] = null,


           ["ПАНИТУМУМАБ"] = null,


           ["ПАНКРЕАТИН"] = new DateTime(2026, 7, 7),


           ["ПЕМБРОЛИЗУМАБ"] = null,


           ["ПЕМЕТРЕКСЕД"] = null,


           ["ПЕНТОКСИФИЛЛИН"] = null,


           ["ПЕРИНДОПРИЛ"] = null,


           ["ПЕРТУЗУМАБ"] = null,


           ["ПИРАНТЕЛ"] = new DateTime(2026, 7, 7),


           ["ПИРИДОКСИН"] = new DateTime(2026, 7, 7),


           ["ПОЛИМИКСИН B"] = new DateTime(2026, 7, 7),


           ["ПОЛИПЕПТИДЫ КОРЫ ГОЛОВНОГО МОЗГА СКОТА"] = new DateTime(2026, 7, 7),


           ["ПРЕДНИЗОЛОН"] = null,


           ["ПРОЛГОЛИМАБ"] = new DateTime(2026, 7, 7),


           ["ПРОПРАНОЛОЛ"] = null,


           ["ПЭГИНТЕРФЕРОН АЛЬФА-2B"] = new DateTime(2026, 7, 7),


           ["РАДИЯ ХЛОРИД [223 RA]"] = new DateTime(2026, 7, 7),


           ["РАЛТЕГРАВИР"] = null,


           ["РЕПАГЛИНИД"] = new DateTime(2026, 7, 7),


           ["РИВАРОКСАБАН"] = null,


           ["РИЛПИВИРИН+ТЕНОФОВИР+ЭМТРИЦИТАБИН"] = null,


           ["РИСПЕРИДОН"] = null,


           ["РИТУКСИМАБ"] = null,


           ["РИФАМИЦИН"] = new DateTime(2026, 7, 7),


           ["РОМИПЛОСТИМ"] = new DateTime(2026, 7, 7),


           ["РУКСОЛИТИНИБ"] = new DateTime(2026, 7, 7),


           ["САКВИНАВИР"] = null,


           ["САКСАГЛИПТИН"] = new DateTime(2026, 7, 7),


           ["САПРОПТЕРИН"] = new DateTime(2026, 7, 7),


           ["СЕБЕЛИПАЗА АЛЬФА"] = new DateTime(2026, 7, 7),


           ["СЕЛЕКСИПАГ"] = new DateTime(2026, 7, 7),


           ["СИМВАСТАТИН"] = null,


           ["СОРАФЕНИБ"] = null,


           ["СПИРОНОЛАКТОН"] = null,


           ["СТРЕПТОМИЦИН"] = new DateTime(2026, 7, 7),


           ["СУЛЬПИРИД"] = new DateTime(2026, 7, 7),


           ["СУЛЬФАСАЛАЗИН"] = new DateTime(2026, 7, 7),


           ["СУНИТИНИБ"] = null,


           ["ТАКРОЛИМУС"] = null,


           ["ТАУРАКТАНТ"] = new DateTime(2026, 7, 7),


           ["ТЕДИЗОЛИД"] = new DateTime(2026, 7, 7),


           ["ТЕМОЗОЛОМИД"] = null,


           ["ТЕНОФОВИР"] = null,


           ["ТЕРИФЛУНОМИД"] = null,


           ["ТЕСТОСТЕРОН"] = new DateTime(2026, 7, 7),


           ["ТЕТРАБЕНАЗИН"] = new DateTime(2026, 7, 7),


           ["ТЕТРАЦИКЛИН"] = new DateTime(2026, 7, 7),


           ["ТИКАГРЕЛОР"] = null,


           ["ТИОПЕНТАЛ НАТРИЯ"] = new DateTime(2026, 7, 7),


           ["ТИОТРОПИЯ БРОМИД"] = null,


           ["ТОЦИЛИЗУМАБ"] = new DateTime(2026, 7, 7),


           ["ТРАМАДОЛ"] = null,


           ["ТРАСТУЗУМАБ"] = null,


           ["ТРАСТУЗУМАБ ЭМТАНЗИН"] = null,


           ["ТРИГЕКСИФЕНИДИЛ"] = new DateTime(2026, 7, 7),


           ["УРАПИДИЛ"] = null,


           ["УРСОДЕЗОКСИХОЛЕВАЯ КИСЛОТА"] = new DateTime(2026, 7, 7),


           ["УСТЕКИНУМАБ"] = new DateTime(2026, 7, 7),


           ["ФАКТОР РОСТА ЭПИДЕРМАЛЬНЫЙ"] = new DateTime(2026, 7, 7),


           ["ФЕНИТОИН"] = new DateTime(2026, 7, 7),


           ["ФИЛГРАСТИМ"] = new DateTime(2026, 7, 7),


           ["ФИНГОЛИМОД"] = null,


           ["ФЛУДРОКОРТИЗОН"] = new DateTime(2026, 7, 7),


           ["ФОСАМПРЕНАВИР"] = null,


           ["ФОСФАЗИД"] = null,


           ["ФУЛВЕСТРАНТ"] = null,


           ["ФУРОСЕМИД"] = null,


           ["ХЛОРАМФЕНИКОЛ"] = new DateTime(2026, 7, 7),


           ["ХЛОРГЕКСИДИН"] = new DateTime(2026, 7, 7),


           ["ХОЛИНА АЛЬФОСЦЕРАТ"] = new DateTime(2026, 7, 7),


           ["ЦЕТУКСИМАБ"] = null,


           ["ЦЕФУРОКСИМ"] = new DateTime(2026, 7, 7),


           ["ЦИКЛОФОСФАМИД"] = null,


           ["ЦИПРОТЕРОН"] = new DateTime(2026, 7, 7),


           ["ЦИТАРАБИН"] = null,


           ["ЭВЕРОЛИМУС"] = null,


           ["ЭЛОТУЗУМАБ"] = new DateTime(2026, 7, 7),


           ["ЭЛСУЛЬФАВИРИН"] = null,


           ["ЭЛТРОМБОПАГ"] = new DateTime(2026, 7, 7),


           ["ЭМИЦИЗУМАБ"] = new DateTime(2026, 7, 7),


           ["ЭМПАГЛИФЛОЗИН"] = null,


           ["ЭНАЛАПРИЛ"] = null,


           ["ЭНОКСАПАРИН НАТРИЯ"] = null,


           ["ЭПОЭТИН АЛЬФА"] = new DateTime(2026, 7, 7),


           ["ЭПОЭТИН БЕТА"] = new DateTime(2026, 7, 7),


           ["ЭПТАКОГ АЛЬФА"] = null,


           ["ЭРИБУЛИН"] = null,


           ["ЭТАНЕРЦЕПТ"] = null,


           ["ЭТИЛМЕТИЛГИДРОКСИПИРИДИНА СУКЦИНАТ"] = new DateTime(2026, 7, 7),


           ["ЭТОПОЗИД"] = new DateTime(2026, 7, 7),


           ["ЭТОСУКСИМИД"] = new DateTime(2026, 7, 7),


           ["ЭТРАВИРИН"] = null,


           ["ЭФАВИРЕНЗ"] = null
        };

        /// <summary>
        /// Returns UnderDecree = true only when the normalized name is a key of mnns, and copies
        /// that key's date, possibly null, into InclusionDate. Every other case returns UnderDecree
        /// = false without setting InclusionDate: a null request, a null, empty or whitespace-only
        /// name, and any name absent from the table. So a positive result with a null InclusionDate
        /// means the name is listed without a date, not that it is unlisted, and callers must test
        /// UnderDecree first. Missing input gives a negative result instead of an exception.
        /// </summary>
        public SZLSCheckResult CheckMnn(SZLSCheckRequest req)
        {
            // The null-conditional access turns a null request into a null name, and
            // NormalizeMnnName returns null for it. A missing request therefore reaches the
            // negative branch below instead of raising NullReferenceException. The normalized
            // string, not the raw one, is what gets compared with the keys.
            var mnnName = NormalizeMnnName(req?.MnnName);
            // The emptiness test must run before TryGetValue, because Dictionary throws
            // ArgumentNullException for a null key and normalization returns null for blank input.
            // Normalization never returns an empty string, since non-blank input keeps at least
            // one token, and the short-circuit || means TryGetValue runs only on a real string.
            // Examples: '   ' becomes null and returns false. 'азитромицин ' becomes
            // 'АЗИТРОМИЦИН', is found with a null value and goes on to the positive branch. A name
            // not in the table fails TryGetValue and also returns false.
            if (string.IsNullOrEmpty(mnnName) || !mnns.TryGetValue(mnnName, out var includeDate))
                return new SZLSCheckResult
                {
                   UnderDecree = false
                };

            // Reached only after a successful lookup, so includeDate is the stored value as is.
            // For 'АЛЬБУМИН ЧЕЛОВЕКА' it is the table's date, for 'АЗИТРОМИЦИН' it is null, and
            // both results carry UnderDecree = true. A new result object is built on every call,
            // so changing one result does not affect later checks.
            return new SZLSCheckResult
            {
                UnderDecree = true,
                InclusionDate = includeDate,
            };
        }

        /// <summary>
        /// Brings free-form input to the key shape used by mnns: upper case, no leading or trailing
        /// whitespace, each whitespace run reduced to one space, and no space on either side of
        /// '+'. It changes nothing else, so hyphens, commas, brackets, parentheses and the choice
        /// of Cyrillic or Latin letters must already match the key. Being static and touching no
        /// fields, it depends only on its argument.
        /// </summary>
        private static string NormalizeMnnName(string mnnName)
        {
            // Blank input, meaning null, empty or whitespace only, maps to null rather than an
            // empty string. CheckMnn treats that null as 'no name' and returns a negative result
            // before touching the dictionary. Without this guard, a null argument would fail at
            // the Trim call below.
            if (string.IsNullOrWhiteSpace(mnnName))
                return null;

            // A null separator array splits on every Char.IsWhiteSpace character, including tabs,
            // line breaks and non-breaking spaces. RemoveEmptyEntries drops the empty pieces left
            // by runs of whitespace, so the join leaves only single spaces. ToUpperInvariant keeps
            // the result independent of the server culture. The Replace calls run on that
            // single-spaced text: ' + ' first strips both sides, then '+ ' and ' +' handle
            // one-sided cases. Trace: '  амоксициллин +   клавулановая кислота ' becomes
            // 'АМОКСИЦИЛЛИН + КЛАВУЛАНОВАЯ КИСЛОТА', then 'АМОКСИЦИЛЛИН+КЛАВУЛАНОВАЯ КИСЛОТА',
            // which is a key.
            return string.Join(" ", mnnName
                    .Trim()
                    .ToUpperInvariant()
                    .Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                .Replace(" + ", "+")
                .Replace("+ ", "+")
                .Replace(" +", "+");
        }
    }
}
