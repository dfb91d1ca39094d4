/*
 * Supplies fixed reference data for one tariff family to tables inherited from CMManager.
 * loadCMList maps each two-digit category code to a French label, and loadGroupe1RacineList gives
 * each of the same codes an empty inner dictionary. BulkInsertData makes 676 calls to the
 * inherited AjouterGroupe1Racine, each with a five-character code and its label.
 * SupprimerInfoNiveau is a separate string helper that cuts a label at its last comma, and it
 * reads no inherited state. The class declares no fields and none of its methods calls another, so
 * the order in which the three overrides run is left to the caller.
 */
using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Databases;
using System;
using System.Collections.Generic;

namespace OTAH_MAUI.Managers
{
    /// <summary>
    /// Binds the generic CMManager to the TarifMCOPublic and TarifMCOPublicInMemory pair; the
    /// constructor's TarifManager parameter uses the same two type arguments, so only a manager
    /// built over that exact pair can be passed in.
    /// </summary>
    public class CMMCOManager : CMManager<TarifMCOPublic,TarifMCOPublicInMemory>
    {
        /// <summary>
        /// Forwards tpMgr and annee unchanged to the base constructor and adds no checks or work of
        /// its own on either argument.
        /// </summary>
        public CMMCOManager(TarifManager<TarifMCOPublic, TarifMCOPublicInMemory> tpMgr,int annee) : base(tpMgr,annee)
        {
        }
        /// <summary>
        /// Fills the inherited CMList with 27 entries, each a zero-padded two-digit category code
        /// paired with its French label. Codes run from "01" to "23" and then from "25" to "28";
        /// "24" is absent, and no code passed to AjouterGroupe1Racine starts with "24" either.
        /// Every key appears once. loadGroupe1RacineList repeats the same 27 keys in the same
        /// order, so a category added or removed here has to be mirrored there to keep the two key
        /// sets identical.
        /// </summary>
        public override void loadCMList()
        {
            // Keys are two-character strings, so "01" and "1" would be different keys; the first
            // two characters of each code in BulkInsertData, such as "01" in "01C03", take this
            // same padded form.
            CMList.Add("01", "Affections du système nerveux");
            CMList.Add("02", "Affections de l'oeil");
            CMList.Add("03", "Affections des oreilles, du nez, de la gorge, de la bouche et des dents");
            CMList.Add("04", "Affections de l'appareil respiratoire");
            CMList.Add("05", "Affections de l'appareil circulatoire");
            CMList.Add("06", "Affections du tube digestif");
            CMList.Add("07", "Affections du système hépatobiliaire et du pancréas");
            CMList.Add("08", "Affections et traumatismes de l'appareil musculosquelettique et du tissu conjonctif");
            CMList.Add("09", "Affections de la peau, des tissus souscutanés et des seins");
            CMList.Add("10", "Affections endocriniennes, métaboliques et nutritionnelles");
            CMList.Add("11", "Affections du rein et des voies urinaires");
            CMList.Add("12", "Affections de l'appareil génital masculin");
            CMList.Add("13", "Affections de l'appareil génital féminin");
            // Only the key is repeated by the other two methods; the label text appears only here,
            // so rewording a label does not need any change elsewhere in this class.
            CMList.Add("14", "Grossesses pathologiques, accouchements et affections du post-partum");
            CMList.Add("15", "Nouveau-nés, prématurés et affections de la période périnatale");
            CMList.Add("16", "Affections du sang et des organes hématopoïétiques");
            CMList.Add("17", "Affections myéloprolifératives et tumeurs de siège imprécis ou diffus");
            CMList.Add("18", "Maladies infectieuses et parasitaires");
            CMList.Add("19", "Maladies et troubles mentaux");
            CMList.Add("20", "Troubles mentaux organiques liés à l'absorption de drogues ou induits par celles-ci");
            CMList.Add("21", "Traumatismes, allergies et empoisonnements");
            CMList.Add("22", "Brûlures");
            CMList.Add("23", "Facteurs influant sur l'état de santé et autres motifs de recours aux services de santé");
            // Numbering resumes at "25" straight after "23"; the gap is matched in
            // loadGroupe1RacineList and in the code prefixes of BulkInsertData.
            CMList.Add("25", "Maladies dues à une infection par le VIH");
            CMList.Add("26", "Traumatismes multiples graves");
            CMList.Add("27", "Transplantations d'organes");
            // Last of the 27 entries; BulkInsertData ends with a block of codes prefixed "90", a
            // prefix that has no entry in this table.
            CMList.Add("28", "Séances");
        }

        /// <summary>
        /// Adds one entry to the inherited Groupe1RacineList for each category code from
        /// loadCMList, each holding a new, empty Dictionary&lt;string, string&gt;. Because every
        /// line builds its own instance, no two categories share an inner dictionary, and a write
        /// made through one key never appears under another. This method puts nothing into any
        /// inner dictionary.
        /// </summary>
        public override void loadGroupe1RacineList()
        {
            // Keys must be spelled exactly as in loadCMList ("01", not "1"), because the two
            // tables cover the same 27 codes in parallel.
            Groupe1RacineList.Add("01", new Dictionary<string, string>());
            Groupe1RacineList.Add("02", new Dictionary<string, string>());
            Groupe1RacineList.Add("03", new Dictionary<string, string>());
            Groupe1RacineList.Add("04", new Dictionary<string, string>());
            Groupe1RacineList.Add("05", new Dictionary<string, string>());
            Groupe1RacineList.Add("06", new Dictionary<string, string>());
            Groupe1RacineList.Add("07", new Dictionary<string, string>());
            Groupe1RacineList.Add("08", new Dictionary<string, string>());
            Groupe1RacineList.Add("09", new Dictionary<string, string>());
            Groupe1RacineList.Add("10", new Dictionary<string, string>());
            Groupe1RacineList.Add("11", new Dictionary<string, string>());
            Groupe1RacineList.Add("12", new Dictionary<string, string>());
            Groupe1RacineList.Add("13", new Dictionary<string, string>());
            Groupe1RacineList.Add("14", new Dictionary<string, string>());
            Groupe1RacineList.Add("15", new Dictionary<string, string>());
            Groupe1RacineList.Add("16", new Dictionary<string, string>());
            Groupe1RacineList.Add("17", new Dictionary<string, string>());
            Groupe1RacineList.Add("18", new Dictionary<string, string>());
            Groupe1RacineList.Add("19", new Dictionary<string, string>());
            Groupe1RacineList.Add("20", new Dictionary<string, string>());
            Groupe1RacineList.Add("21", new Dictionary<string, string>());
            Groupe1RacineList.Add("22", new Dictionary<string, string>());
            Groupe1RacineList.Add("23", new Dictionary<string, string>());
            // As in loadCMList, "24" is skipped and the sequence goes from "23" straight to "25".
            Groupe1RacineList.Add("25", new Dictionary<string, string>());
            Groupe1RacineList.Add("26", new Dictionary<string, string>());
            Groupe1RacineList.Add("27", new Dictionary<string, string>());
            Groupe1RacineList.Add("28", new Dictionary<string, string>());
        }
        /// <summary>
        /// Returns lib cut just before its last comma. This removes a trailing qualifier such as ",
        /// âge inférieur à 18 ans". Trace: "Fractures, entorses, luxations et dislocations de la
        /// jambe, âge inférieur à 18 ans" has three commas; LastIndexOf picks the one before "âge",
        /// so the result is "Fractures, entorses, luxations et dislocations de la jambe". The cut
        /// depends only on position, so "Dilatations et curetages, conisations pour tumeurs
        /// malignes" becomes "Dilatations et curetages", even though the dropped text is not an age
        /// or level.
        /// </summary>
        public string SupprimerInfoNiveau(String lib)
        {
            // Null and "" both give "", so the caller never receives null. A string with no comma
            // comes back whole because LastIndexOf returns -1. When the last comma sits at index
            // 0, as in ",x", the > 0 test fails and the string is also returned unchanged. Nothing
            // is trimmed: "a ,b" comes back as "a " with its trailing space, and "a,b" gives "a".
            if (String.IsNullOrEmpty(lib)) return "";
            else if (lib.LastIndexOf(',') > 0) return lib.Substring(0, lib.LastIndexOf(','));
            else return lib;
        }

        /// <summary>
        /// Makes 676 calls to the inherited AjouterGroupe1Racine and checks no result. Each code is
        /// a two-digit prefix, one letter and two digits. The prefix matches a CMList key for every
        /// code up to the "28" block. The codes appear in strictly ascending string order, so no
        /// code occurs twice, and a new code belongs at its sorted place. Blank lines mostly
        /// separate prefixes, but "20" and "21" share a block, as do "22" and "23". Numbers are not
        /// contiguous, for example 01C06 is followed by 01C08.
        /// </summary>
        public override void BulkInsertData()
        {
            // The "01" block has 51 calls and matches the CMList label "Affections du système
            // nerveux". Within its C codes, the age limits differ by subject: 01C03 and 01C04
            // state "âge supérieur à 17 ans", while 01C11 and 01C12 state "âge inférieur à 18 ans"
            // for different craniotomy labels, so the split by age does not pair codes one to one.
            AjouterGroupe1Racine("01C03", "Craniotomies pour traumatisme, âge supérieur à 17 ans");
            AjouterGroupe1Racine("01C04", "Craniotomies en dehors de tout traumatisme, âge supérieur à 17 ans");
            AjouterGroupe1Racine("01C05", "Interventions sur le rachis et la moelle pour des affections neurologiques");
            AjouterGroupe1Racine("01C06", "Interventions sur le système vasculaire précérébral");
            AjouterGroupe1Racine("01C08", "Interventions sur les nerfs crâniens ou périphériques et autres interventions sur le système nerveux");
            AjouterGroupe1Racine("01C09", "Pose d'un stimulateur cérébral");
            AjouterGroupe1Racine("01C10", "Pose d'un stimulateur médullaire");
            AjouterGroupe1Racine("01C11", "Craniotomies pour tumeurs, âge inférieur à 18 ans");
            AjouterGroupe1Racine("01C12", "Craniotomies pour affections non tumorales, âge inférieur à 18 ans");
            AjouterGroupe1Racine("01C14", "Libérations de nerfs superficiels à l'exception du médian au canal carpien");
            AjouterGroupe1Racine("01C15", "Libérations du médian au canal carpien");
            AjouterGroupe1Racine("01K02", "Autres embolisations intracrâniennes et médullaires");
            AjouterGroupe1Racine("01K03", "Autres actes thérapeutiques par voie vasculaire du système nerveux");
            // Labels ending in ", en ambulatoire" lose that suffix in SupprimerInfoNiveau; for
            // example, 01K04 reduces to "Injections de toxine botulique".
            AjouterGroupe1Racine("01K04", "Injections de toxine botulique, en ambulatoire");
            AjouterGroupe1Racine("01K05", "Séjours pour douleurs chroniques irréductibles comprenant un bloc ou une infiltration, en ambulatoire");
            AjouterGroupe1Racine("01K06", "Affections du système nerveux sans acte opératoire avec anesthésie, en ambulatoire");
            AjouterGroupe1Racine("01K07", "Embolisations intracrâniennes et médullaires pour hémorragie");
            AjouterGroupe1Racine("01M04", "Méningites virales");
            AjouterGroupe1Racine("01M05", "Infections du système nerveux à l'exception des méningites virales");
            // 01M07 ("âge supérieur à 79 ans") and 01M08 ("âge inférieur à 80 ans") meet without
            // overlap on whole years: 79 falls only under 01M08 and 80 only under 01M07. Through
            // SupprimerInfoNiveau, both become "Maladies dégénératives du système nerveux".
            AjouterGroupe1Racine("01M07", "Maladies dégénératives du système nerveux, âge supérieur à 79 ans");
            AjouterGroupe1Racine("01M08", "Maladies dégénératives du système nerveux, âge inférieur à 80 ans");
            AjouterGroupe1Racine("01M09", "Affections et lésions du rachis et de la moelle");
            AjouterGroupe1Racine("01M10", "Autres affections cérébrovasculaires");
            AjouterGroupe1Racine("01M11", "Affections des nerfs crâniens et rachidiens");
            AjouterGroupe1Racine("01M12", "Autres affections du système nerveux");
            AjouterGroupe1Racine("01M13", "Troubles de la conscience et comas d'origine non traumatique");
            AjouterGroupe1Racine("01M15", "Accidents ischémiques transitoires et occlusions des artères précérébrales, âge supérieur à 79 ans");
            AjouterGroupe1Racine("01M16", "Accidents ischémiques transitoires et occlusions des artères précérébrales, âge inférieur à 80 ans");
            AjouterGroupe1Racine("01M17", "Sclérose en plaques et ataxie cérébelleuse");
            AjouterGroupe1Racine("01M18", "Lésions traumatiques intracrâniennes sévères");
            AjouterGroupe1Racine("01M19", "Autres lésions traumatiques intracrâniennes, sauf commotions");
            AjouterGroupe1Racine("01M20", "Commotions cérébrales");
            AjouterGroupe1Racine("01M21", "Douleurs chroniques irréductibles");
            AjouterGroupe1Racine("01M22", "Migraines et céphalées");
            AjouterGroupe1Racine("01M23", "Convulsions hyperthermiques");
            // The epilepsy pair lists the under-18 code first (01M24) and the over-17 code second
            // (01M25), the reverse of the 01M07/01M08 order, so the order of a pair says nothing
            // about which age side comes first.
            AjouterGroupe1Racine("01M24", "Epilepsie, âge inférieur à 18 ans");
            AjouterGroupe1Racine("01M25", "Epilepsie, âge supérieur à 17 ans");
            AjouterGroupe1Racine("01M26", "Tumeurs malignes du système nerveux");
            AjouterGroupe1Racine("01M27", "Autres tumeurs du système nerveux");
            AjouterGroupe1Racine("01M28", "Hydrocéphalies");
            AjouterGroupe1Racine("01M29", "Anévrysmes cérébraux");
            AjouterGroupe1Racine("01M30", "Accidents vasculaires intracérébraux non transitoires");
            AjouterGroupe1Racine("01M31", "Autres accidents vasculaires cérébraux non transitoires");
            AjouterGroupe1Racine("01M32", "Explorations et surveillance pour affections du système nerveux");
            AjouterGroupe1Racine("01M33", "Troubles du sommeil");
            AjouterGroupe1Racine("01M34", "Anomalies de la démarche d'origine neurologique");
            AjouterGroupe1Racine("01M35", "Symptômes et autres recours aux soins de la CMD 01");
            // 01M36 and 01M37 attach " : séjours de moins de 2 jours" after a colon, not a comma,
            // and neither label contains a comma, so SupprimerInfoNiveau returns both whole.
            AjouterGroupe1Racine("01M36", "Accidents vasculaires cérébraux non transitoires avec décès : séjours de moins de 2 jours");
            AjouterGroupe1Racine("01M37", "Autres affections de la CMD 01 avec décès : séjours de moins de 2 jours");
            AjouterGroupe1Racine("01M38", "Autres affections neurologiques concernant majoritairement la petite enfance");
            AjouterGroupe1Racine("01M39", "Troubles de la régulation thermique du nouveau-né et du nourrisson");

            // The "02" block has 19 calls and matches "Affections de l'oeil". 02C07 and 02C08 both
            // reduce to "Autres interventions extraoculaires" once the age clause is cut. 02M07
            // and 02M08 keep different texts ("... d'origine diabétique" and "... d'origine non
            // diabétique") because the distinguishing words sit before the last comma.
            AjouterGroupe1Racine("02C02", "Interventions sur la rétine");
            AjouterGroupe1Racine("02C03", "Interventions sur l'orbite");
            AjouterGroupe1Racine("02C05", "Interventions sur le cristallin avec ou sans vitrectomie");
            AjouterGroupe1Racine("02C06", "Interventions primaires sur l'iris");
            AjouterGroupe1Racine("02C07", "Autres interventions extraoculaires, âge inférieur à 18 ans");
            AjouterGroupe1Racine("02C08", "Autres interventions extraoculaires, âge supérieur à 17 ans");
            AjouterGroupe1Racine("02C09", "Allogreffes de cornée");
            AjouterGroupe1Racine("02C10", "Autres interventions intraoculaires pour affections sévères");
            AjouterGroupe1Racine("02C11", "Autres interventions intraoculaires en dehors des affections sévères");
            AjouterGroupe1Racine("02C12", "Interventions sur le cristallin avec trabéculectomie");
            AjouterGroupe1Racine("02C13", "Interventions sur les muscles oculomoteurs, âge inférieur à 18 ans");
            AjouterGroupe1Racine("02M02", "Hyphéma");
            AjouterGroupe1Racine("02M03", "Infections oculaires aiguës sévères");
            AjouterGroupe1Racine("02M04", "Affections oculaires d'origine neurologique");
            AjouterGroupe1Racine("02M05", "Autres affections oculaires, âge inférieur à 18 ans");
            AjouterGroupe1Racine("02M07", "Autres affections oculaires d'origine diabétique, âge supérieur à 17 ans");
            AjouterGroupe1Racine("02M08", "Autres affections oculaires d'origine non diabétique, âge supérieur à 17 ans");
            AjouterGroupe1Racine("02M09", "Explorations et surveillance pour affections de l'oeil");
            AjouterGroupe1Racine("02M10", "Symptômes et autres recours aux soins de la CMD 02");

            // The "03" block has 40 calls and matches the ear, nose, throat, mouth and teeth
            // label. It holds several adjacent under-18/over-17 pairs (03C06/03C07, 03C10/03C11,
            // 03C12/03C13, 03C14/03C15). The long 03C12 and 03C13 labels contain only one comma,
            // so both reduce to the same text ending in "adénoïdectomies isolées".
            AjouterGroupe1Racine("03C05", "Réparations de fissures labiale et palatine");
            AjouterGroupe1Racine("03C06", "Interventions sur les sinus et l'apophyse mastoïde, âge inférieur à 18 ans");
            AjouterGroupe1Racine("03C07", "Interventions sur les sinus et l'apophyse mastoïde, âge supérieur à 17 ans");
            AjouterGroupe1Racine("03C09", "Rhinoplasties");
            AjouterGroupe1Racine("03C10", "Amygdalectomies et/ou adénoïdectomies isolées, âge inférieur à 18 ans");
            AjouterGroupe1Racine("03C11", "Amygdalectomies et/ou adénoïdectomies isolées, âge supérieur à 17 ans");
            AjouterGroupe1Racine("03C12", "Interventions sur les amygdales et les végétations adénoïdes autres que les amygdalectomies et/ou les adénoïdectomies isolées, âge inférieur à 18 ans");
            AjouterGroupe1Racine("03C13", "Interventions sur les amygdales et les végétations adénoïdes autres que les amygdalectomies et/ou les adénoïdectomies isolées, âge supérieur à 17 ans");
            AjouterGroupe1Racine("03C14", "Drains transtympaniques, âge inférieur à 18 ans");
            AjouterGroupe1Racine("03C15", "Drains transtympaniques, âge supérieur à 17 ans");
            AjouterGroupe1Racine("03C16", "Autres interventions chirurgicales portant sur les oreilles, le nez, la gorge ou le cou");
            AjouterGroupe1Racine("03C17", "Interventions sur la bouche");
            AjouterGroupe1Racine("03C18", "Pose d'implants cochléaires");
            AjouterGroupe1Racine("03C19", "Ostéotomies de la face");
            AjouterGroupe1Racine("03C20", "Interventions de reconstruction de l'oreille moyenne");
            AjouterGroupe1Racine("03C21", "Interventions pour oreilles décollées");
            AjouterGroupe1Racine("03C24", "Interventions sur les glandes salivaires");
            AjouterGroupe1Racine("03C25", "Interventions majeures sur la tête et le cou");
            AjouterGroupe1Racine("03C26", "Autres interventions sur la tête et le cou");
            AjouterGroupe1Racine("03C27", "Interventions sur les amygdales, en ambulatoire");
            AjouterGroupe1Racine("03C28", "Interventions sur les végétations adénoïdes, en ambulatoire");
            AjouterGroupe1Racine("03C29", "Autres interventions sur l'oreille, le nez ou la gorge pour tumeurs malignes");
            AjouterGroupe1Racine("03C30", "Interventions sur l'oreille externe");
            // 03K02 has a comma inside its list of acts, so SupprimerInfoNiveau returns
            // "Affections de la bouche et des dents avec certaines extractions" and drops
            // "réparations et prothèses dentaires" along with it.
            AjouterGroupe1Racine("03K02", "Affections de la bouche et des dents avec certaines extractions, réparations et prothèses dentaires");
            AjouterGroupe1Racine("03K03", "Séjours comprenant une endoscopie oto-rhino-laryngologique, en ambulatoire");
            AjouterGroupe1Racine("03K04", "Séjours comprenant certains actes non opératoires de la CMD 03, en ambulatoire");
            AjouterGroupe1Racine("03M02", "Traumatismes et déformations du nez");
            AjouterGroupe1Racine("03M03", "Otites moyennes et autres infections des voies aériennes supérieures, âge inférieur à 18 ans");
            AjouterGroupe1Racine("03M04", "Otites moyennes et autres infections des voies aériennes supérieures, âge supérieur à 17 ans");
            AjouterGroupe1Racine("03M05", "Troubles de l'équilibre");
            AjouterGroupe1Racine("03M06", "Epistaxis");
            AjouterGroupe1Racine("03M07", "Tumeurs malignes des oreilles, du nez, de la gorge ou de la bouche");
            AjouterGroupe1Racine("03M08", "Autres diagnostics portant sur les oreilles, le nez, la gorge ou la bouche, âge inférieur à 18 ans");
            AjouterGroupe1Racine("03M09", "Autres diagnostics portant sur les oreilles, le nez, la gorge ou la bouche, âge supérieur à 17 ans");
            AjouterGroupe1Racine("03M10", "Affections de la bouche et des dents sans certaines extractions, réparations ou prothèses dentaires, âge inférieur à 18 ans");
            AjouterGroupe1Racine("03M11", "Affections de la bouche et des dents sans certaines extractions, réparations ou prothèses dentaires, âge supérieur à 17 ans");
            AjouterGroupe1Racine("03M12", "Infections aigües sévères des voies aériennes supérieures, âge inférieur à 18 ans");
            AjouterGroupe1Racine("03M13", "Infections aigües sévères des voies aériennes supérieures, âge supérieur à 17 ans");
            AjouterGroupe1Racine("03M14", "Explorations et surveillance pour affections ORL");
            AjouterGroupe1Racine("03M15", "Symptômes et autres recours aux soins de la CMD 03");

            // The "04" block has 30 calls and matches "Affections de l'appareil respiratoire".
            // Three age pairs sit next to each other (04M02/03, 04M04/05, 04M06/07), each with the
            // under-18 code first. 04M24 ends in a colon clause and contains no comma, so
            // SupprimerInfoNiveau leaves it whole.
            AjouterGroupe1Racine("04C02", "Interventions majeures sur le thorax");
            AjouterGroupe1Racine("04C03", "Autres interventions chirurgicales sur le système respiratoire");
            AjouterGroupe1Racine("04C04", "Interventions sous thoracoscopie");
            AjouterGroupe1Racine("04K02", "Séjours comprenant une endoscopie bronchique, en ambulatoire");
            AjouterGroupe1Racine("04M02", "Bronchites et asthme, âge inférieur à 18 ans");
            AjouterGroupe1Racine("04M03", "Bronchites et asthme, âge supérieur à 17 ans");
            AjouterGroupe1Racine("04M04", "Pneumonies et pleurésies banales, âge inférieur à 18 ans");
            AjouterGroupe1Racine("04M05", "Pneumonies et pleurésies banales, âge supérieur à 17 ans");
            AjouterGroupe1Racine("04M06", "Infections et inflammations respiratoires, âge inférieur à 18 ans");
            AjouterGroupe1Racine("04M07", "Infections et inflammations respiratoires, âge supérieur à 17 ans");
            AjouterGroupe1Racine("04M08", "Bronchopneumopathies chroniques");
            AjouterGroupe1Racine("04M09", "Tumeurs de l'appareil respiratoire");
            AjouterGroupe1Racine("04M10", "Embolies pulmonaires");
            AjouterGroupe1Racine("04M11", "Signes et symptômes respiratoires");
            AjouterGroupe1Racine("04M12", "Pneumothorax");
            AjouterGroupe1Racine("04M13", "Oedème pulmonaire et détresse respiratoire");
            AjouterGroupe1Racine("04M14", "Maladies pulmonaires interstitielles");
            AjouterGroupe1Racine("04M15", "Autres diagnostics portant sur le système respiratoire");
            AjouterGroupe1Racine("04M16", "Traumatismes thoraciques");
            AjouterGroupe1Racine("04M17", "Epanchements pleuraux");
            AjouterGroupe1Racine("04M18", "Bronchiolites");
            AjouterGroupe1Racine("04M19", "Tuberculoses");
            AjouterGroupe1Racine("04M20", "Bronchopneumopathies chroniques surinfectées");
            AjouterGroupe1Racine("04M21", "Suivis de greffe pulmonaire");
            AjouterGroupe1Racine("04M22", "Explorations et surveillance pour affections de l'appareil respiratoire");
            AjouterGroupe1Racine("04M23", "Autres symptômes et recours aux soins de la CMD 04");
            AjouterGroupe1Racine("04M24", "Affections de la CMD 04 avec décès : séjours de moins de 2 jours");
            AjouterGroupe1Racine("04M25", "Grippes");
            AjouterGroupe1Racine("04M26", "Fibroses kystiques avec manifestations pulmonaires");
            AjouterGroupe1Racine("04M27", "Autres affections respiratoires concernant majoritairement la petite enfance");

            // The "05" block has 55 calls and matches "Affections de l'appareil circulatoire". It
            // is the second-largest block after "08" and the only one here whose labels set age
            // limits at 1 and 2 years rather than 17 and 18.
            AjouterGroupe1Racine("05C02", "Chirurgie de remplacement valvulaire avec circulation extracorporelle et avec cathétérisme cardiaque ou coronarographie");
            // 05C03 shows the positional cut inside a negation: SupprimerInfoNiveau gives
            // "Chirurgie de remplacement valvulaire avec circulation extracorporelle, sans
            // cathétérisme cardiaque" and drops only ", ni coronarographie".
            AjouterGroupe1Racine("05C03", "Chirurgie de remplacement valvulaire avec circulation extracorporelle, sans cathétérisme cardiaque, ni coronarographie");
            AjouterGroupe1Racine("05C04", "Pontages aortocoronariens avec cathétérisme cardiaque ou coronarographie");
            AjouterGroupe1Racine("05C05", "Pontages aortocoronariens sans cathétérisme cardiaque, ni coronarographie");
            // 05C06 has three commas. The last one precedes "avec circulation extracorporelle", so
            // SupprimerInfoNiveau gives "Autres interventions cardiothoraciques, âge supérieur à 1
            // an, ou vasculaires quel que soit l'âge", and the age clause survives. 05C07 ("âge
            // inférieur à 2 ans") and 05C06 ("âge supérieur à 1 an") meet at whole years: age 1
            // falls under 05C07 and age 2 under 05C06.
            AjouterGroupe1Racine("05C06", "Autres interventions cardiothoraciques, âge supérieur à 1 an, ou vasculaires quel que soit l'âge, avec circulation extracorporelle");
            AjouterGroupe1Racine("05C07", "Autres interventions cardiothoraciques, âge inférieur à 2 ans, avec circulation extracorporelle");
            AjouterGroupe1Racine("05C08", "Autres interventions cardiothoraciques, âge supérieur à 1 an, ou vasculaires quel que soit l'âge, sans circulation extracorporelle");
            AjouterGroupe1Racine("05C09", "Autres interventions cardiothoraciques, âge inférieur à 2 ans, sans circulation extracorporelle");
            AjouterGroupe1Racine("05C10", "Chirurgie majeure de revascularisation");
            AjouterGroupe1Racine("05C11", "Autres interventions de chirurgie vasculaire");
            AjouterGroupe1Racine("05C12", "Amputations du membre inférieur, sauf des orteils, pour troubles circulatoires");
            AjouterGroupe1Racine("05C13", "Amputations pour troubles circulatoires portant sur le membre supérieur ou les orteils");
            AjouterGroupe1Racine("05C14", "Poses d'un stimulateur cardiaque permanent avec infarctus aigu du myocarde ou insuffisance cardiaque congestive ou état de choc");
            AjouterGroupe1Racine("05C15", "Poses d'un stimulateur cardiaque permanent sans infarctus aigu du myocarde, ni insuffisance cardiaque congestive, ni état de choc");
            AjouterGroupe1Racine("05C17", "Ligatures de veines et éveinages");
            AjouterGroupe1Racine("05C18", "Autres interventions sur le système circulatoire");
            AjouterGroupe1Racine("05C19", "Poses d'un défibrillateur cardiaque");
            AjouterGroupe1Racine("05C20", "Remplacements ou ablations chirurgicale d'électrodes ou repositionnements de boîtier de stimulation cardiaque permanente");
            AjouterGroupe1Racine("05C21", "Créations et réfections de fistules artérioveineuses pour affections de la CMD 05");
            AjouterGroupe1Racine("05C22", "Remplacements de stimulateurs cardiaques permanents");
            AjouterGroupe1Racine("05K05", "Endoprothèses vasculaires avec infarctus du myocarde");
            AjouterGroupe1Racine("05K06", "Endoprothèses vasculaires sans infarctus du myocarde");
            AjouterGroupe1Racine("05K10", "Actes diagnostiques par voie vasculaire");
            // 05K12 is the only under-18 code for therapeutic vascular acts, while the over-17
            // side is spread over 05K22 to 05K26 by target (orifices, probes, coronaries,
            // arteries, access and veins), so the age split here is one code against five.
            AjouterGroupe1Racine("05K12", "Actes thérapeutiques par voie vasculaire sauf endoprothèses, âge inférieur à 18 ans");
            // In 05K14 the stay-length suffix follows a comma, unlike 01M36 where it follows a
            // colon, so SupprimerInfoNiveau cuts it to "Mise en place de certains accès
            // vasculaires pour des affections de la CMD 05".
            AjouterGroupe1Racine("05K14", "Mise en place de certains accès vasculaires pour des affections de la CMD 05, séjours de moins de 2 jours");
            AjouterGroupe1Racine("05K15", "Surveillances de greffes de coeur avec acte diagnostique par voie vasculaire");
            AjouterGroupe1Racine("05K17", "Affections cardiovasculaires sans acte opératoire de la CMD 05, avec anesthésie, en ambulatoire");
            AjouterGroupe1Racine("05K19", "Traitements majeurs de troubles du rythme par voie vasculaire");
            AjouterGroupe1Racine("05K20", "Autres traitements de troubles du rythme par voie vasculaire");
            AjouterGroupe1Racine("05K21", "Poses de bioprothèses de valves cardiaques par voie vasculaire");
            AjouterGroupe1Racine("05K22", "Actes thérapeutiques par voie vasculaire sur les orifices du coeur, âge supérieur à 17 ans");
            AjouterGroupe1Racine("05K23", "Ablations, repositionnements et poses de sondes cardiaques supplémentaires par voie vasculaire, âge supérieur à 17 ans");
            AjouterGroupe1Racine("05K24", "Dilatations coronaires et autres actes thérapeutiques sur le coeur par voie vasculaire, âge supérieur à 17 ans");
            AjouterGroupe1Racine("05K25", "Actes thérapeutiques sur les artères par voie vasculaire, âge supérieur à 17 ans");
            AjouterGroupe1Racine("05K26", "Actes thérapeutiques sur les accès vasculaires ou les veines par voie vasculaire, âge supérieur à 17 ans");
            AjouterGroupe1Racine("05M04", "Infarctus aigu du myocarde");
            AjouterGroupe1Racine("05M05", "Syncopes et lipothymies");
            AjouterGroupe1Racine("05M06", "Angine de poitrine");
            AjouterGroupe1Racine("05M07", "Thrombophlébites veineuses profondes");
            AjouterGroupe1Racine("05M08", "Arythmies et troubles de la conduction cardiaque");
            AjouterGroupe1Racine("05M09", "Insuffisances cardiaques et états de choc circulatoire");
            AjouterGroupe1Racine("05M10", "Cardiopathies congénitales et valvulopathies, âge inférieur à 18 ans");
            AjouterGroupe1Racine("05M11", "Cardiopathies congénitales et valvulopathies, âge supérieur à 17 ans");
            AjouterGroupe1Racine("05M12", "Troubles vasculaires périphériques");
            AjouterGroupe1Racine("05M13", "Douleurs thoraciques");
            AjouterGroupe1Racine("05M14", "Arrêt cardiaque");
            AjouterGroupe1Racine("05M15", "Hypertension artérielle");
            AjouterGroupe1Racine("05M16", "Athérosclérose coronarienne");
            AjouterGroupe1Racine("05M17", "Autres affections de l'appareil circulatoire");
            AjouterGroupe1Racine("05M18", "Endocardites aiguës et subaiguës");
            AjouterGroupe1Racine("05M19", "Surveillances de greffes de coeur sans acte diagnostique par voie vasculaire");
            AjouterGroupe1Racine("05M20", "Explorations et surveillance pour affections de l'appareil circulatoire");
            AjouterGroupe1Racine("05M21", "Infarctus aigu du myocarde avec décès : séjours de moins de 2 jours");
            AjouterGroupe1Racine("05M22", "Autres affections de la CMD 05 avec décès : séjours de moins de 2 jours");
            AjouterGroupe1Racine("05M23", "Symptômes et autres recours aux soins de la CMD 05");

            // The "06" block has 44 calls and matches "Affections du tube digestif". 06C05 reduces
            // to "Interventions sur l'oesophage, l'estomac et le duodénum", while 06C16, 06C20 and
            // 06C22 keep their different diagnosis words, because in each of them the last comma
            // sits before the age clause, not inside the organ list.
            AjouterGroupe1Racine("06C03", "Résections rectales");
            AjouterGroupe1Racine("06C04", "Interventions majeures sur l'intestin grêle et le côlon");
            AjouterGroupe1Racine("06C05", "Interventions sur l'oesophage, l'estomac et le duodénum, âge inférieur à 18 ans");
            AjouterGroupe1Racine("06C07", "Interventions mineures sur l'intestin grêle et le côlon");
            AjouterGroupe1Racine("06C08", "Appendicectomies compliquées");
            AjouterGroupe1Racine("06C09", "Appendicectomies non compliquées");
            // The under-18 hernia code 06C10 has three over-17 counterparts (06C12, 06C24, 06C25)
            // split by hernia type, so the age split is one code against three.
            AjouterGroupe1Racine("06C10", "Interventions réparatrices pour hernies et éventrations, âge inférieur à 18 ans");
            AjouterGroupe1Racine("06C12", "Interventions réparatrices pour hernies inguinales et crurales, âge supérieur à 17 ans");
            AjouterGroupe1Racine("06C13", "Libérations d'adhérences péritonéales");
            AjouterGroupe1Racine("06C14", "Interventions sur le rectum et l'anus autres que les résections rectales");
            AjouterGroupe1Racine("06C15", "Autres interventions sur le tube digestif en dehors des laparotomies");
            AjouterGroupe1Racine("06C16", "Interventions sur l'oesophage, l'estomac et le duodénum pour tumeurs malignes, âge supérieur à 17 ans");
            AjouterGroupe1Racine("06C19", "Hémorroïdectomies");
            AjouterGroupe1Racine("06C20", "Interventions sur l'oesophage, l'estomac et le duodénum pour ulcères, âge supérieur à 17 ans");
            AjouterGroupe1Racine("06C21", "Autres interventions sur le tube digestif par laparotomie");
            AjouterGroupe1Racine("06C22", "Interventions sur l'oesophage, l'estomac et le duodénum pour affections autres que malignes ou ulcères, âge supérieur à 17 ans");
            AjouterGroupe1Racine("06C23", "Certaines interventions pour stomies");
            AjouterGroupe1Racine("06C24", "Cures d'éventrations postopératoires, âge supérieur à 17 ans");
            AjouterGroupe1Racine("06C25", "Interventions réparatrices pour hernies à l'exception des hernies inguinales, crurales, âge supérieur à 17 ans");
            // 06K02 ends with a colon clause and has no comma, so it passes through
            // SupprimerInfoNiveau unchanged, whereas 06K03 to 06K06 lose ", en ambulatoire".
            AjouterGroupe1Racine("06K02", "Endoscopies digestives thérapeutiques et anesthésie : séjours de moins de 2 jours");
            AjouterGroupe1Racine("06K03", "Séjours comprenant une endoscopie digestive thérapeutique sans anesthésie, en ambulatoire");
            AjouterGroupe1Racine("06K04", "Endoscopie digestive diagnostique et anesthésie, en ambulatoire");
            AjouterGroupe1Racine("06K05", "Séjours comprenant une endoscopie digestive diagnostique sans anesthésie, en ambulatoire");
            AjouterGroupe1Racine("06K06", "Affections digestives sans acte opératoire de la CMD 06, avec anesthésie, en ambulatoire");
            AjouterGroupe1Racine("06M02", "Autres gastroentérites et maladies diverses du tube digestif, âge inférieur à 18 ans");
            AjouterGroupe1Racine("06M03", "Autres gastroentérites et maladies diverses du tube digestif, âge supérieur à 17 ans");
            AjouterGroupe1Racine("06M04", "Hémorragies digestives");
            AjouterGroupe1Racine("06M05", "Autres tumeurs malignes du tube digestif");
            AjouterGroupe1Racine("06M06", "Occlusions intestinales non dues à une hernie");
            AjouterGroupe1Racine("06M07", "Maladies inflammatoires de l'intestin");
            AjouterGroupe1Racine("06M08", "Autres affections digestives, âge inférieur à 18 ans");
            AjouterGroupe1Racine("06M09", "Autres affections digestives, âge supérieur à 17 ans");
            AjouterGroupe1Racine("06M10", "Ulcères gastroduodénaux compliqués");
            AjouterGroupe1Racine("06M11", "Ulcères gastroduodénaux non compliqués");
            AjouterGroupe1Racine("06M12", "Douleurs abdominales");
            AjouterGroupe1Racine("06M13", "Tumeurs malignes de l'oesophage et de l'estomac");
            AjouterGroupe1Racine("06M14", "Invaginations intestinales aigües");
            AjouterGroupe1Racine("06M15", "Suivi de greffes de l'appareil digestif");
            AjouterGroupe1Racine("06M16", "Explorations et surveillance pour affections de l'appareil digestif");
            AjouterGroupe1Racine("06M17", "Soins de stomies digestives");
            AjouterGroupe1Racine("06M18", "Symptômes et autres recours aux soins de la CMD 06");
            AjouterGroupe1Racine("06M19", "Affections sévères du tube digestif");
            AjouterGroupe1Racine("06M20", "Tumeurs bénignes de l'appareil digestif");
            AjouterGroupe1Racine("06M21", "Autres affections digestives concernant majoritairement la petite enfance");

            // The "07" block has 26 calls and matches "Affections du système hépatobiliaire et du
            // pancréas". None of its labels carries an age clause. 07C13 and 07C14 differ only by
            // "pour affections aigües" against "à l'exception des affections aigües", and neither
            // contains a comma.
            AjouterGroupe1Racine("07C06", "Interventions diagnostiques sur le système hépato-biliaire et pancréatique pour affections malignes");
            AjouterGroupe1Racine("07C07", "Interventions diagnostiques sur le système hépato-biliaire et pancréatique pour affections non malignes");
            AjouterGroupe1Racine("07C08", "Autres interventions sur le système hépato-biliaire et pancréatique");
            AjouterGroupe1Racine("07C09", "Interventions sur le foie, le pancréas et les veines porte ou cave pour tumeurs malignes");
            AjouterGroupe1Racine("07C10", "Interventions sur le foie, le pancréas et les veines porte ou cave pour affections non malignes");
            AjouterGroupe1Racine("07C11", "Dérivations biliaires");
            AjouterGroupe1Racine("07C12", "Autres interventions sur les voies biliaires sauf cholécystectomies isolées");
            AjouterGroupe1Racine("07C13", "Cholécystectomies sans exploration de la voie biliaire principale pour affections aigües");
            AjouterGroupe1Racine("07C14", "Cholécystectomies sans exploration de la voie biliaire principale à l'exception des affections aigües");
            AjouterGroupe1Racine("07K02", "Endoscopies biliaires thérapeutiques et anesthésie : séjours de moins de 2 jours");
            AjouterGroupe1Racine("07K04", "Endoscopie biliaire diagnostique et anesthésie, en ambulatoire");
            AjouterGroupe1Racine("07K05", "Séjours comprenant une endoscopie biliaire thérapeutique ou diagnostique sans anesthésie, en ambulatoire");
            AjouterGroupe1Racine("07K06", "Actes thérapeutiques par voie vasculaire pour des affections malignes du système hépatobiliaire");
            AjouterGroupe1Racine("07M02", "Affections des voies biliaires");
            AjouterGroupe1Racine("07M04", "Autres affections hépatiques");
            AjouterGroupe1Racine("07M06", "Affections malignes du système hépato-biliaire ou du pancréas");
            AjouterGroupe1Racine("07M07", "Cirrhoses alcooliques");
            AjouterGroupe1Racine("07M08", "Autres cirrhoses et fibrose hépatique");
            AjouterGroupe1Racine("07M09", "Hépatites chroniques");
            AjouterGroupe1Racine("07M10", "Pancréatites aigües");
            AjouterGroupe1Racine("07M11", "Autres affections non malignes du pancréas");
            AjouterGroupe1Racine("07M12", "Suivis de greffe de foie et de pancréas");
            AjouterGroupe1Racine("07M13", "Explorations et surveillance des affections du système hépatobiliaire et du pancréas");
            AjouterGroupe1Racine("07M14", "Symptômes et autres recours aux soins de la CMD 07");
            // 07M15 holds a comma inside its exclusion list, so SupprimerInfoNiveau returns
            // "Affections hépatiques sévères à l'exception des tumeurs malignes" and drops the
            // rest of that list.
            AjouterGroupe1Racine("07M15", "Affections hépatiques sévères à l'exception des tumeurs malignes, des cirrhoses et des hépatites alcooliques");
            AjouterGroupe1Racine("07M16", "Ictères du nouveau-né");

            // The "08" block is the largest at 79 calls and matches the musculoskeletal and
            // connective tissue label. Its C numbers jump several times (08C06 to 08C12, 08C14 to
            // 08C20, 08C62 is last). Both 08C13 and 08C14 contain no comma and so survive
            // SupprimerInfoNiveau whole.
            AjouterGroupe1Racine("08C02", "Interventions majeures multiples sur les genoux et/ou les hanches");
            AjouterGroupe1Racine("08C04", "Interventions sur la hanche et le fémur, âge inférieur à 18 ans");
            AjouterGroupe1Racine("08C06", "Amputations pour affections de l'appareil musculosquelettique et du tissu conjonctif");
            AjouterGroupe1Racine("08C12", "Biopsies ostéoarticulaires");
            AjouterGroupe1Racine("08C13", "Résections osseuses localisées et/ou ablation de matériel de fixation interne au niveau de la hanche et du fémur");
            AjouterGroupe1Racine("08C14", "Résections osseuses localisées et/ou ablation de matériel de fixation interne au niveau d'une localisation autre que la hanche et le fémur");
            AjouterGroupe1Racine("08C20", "Greffes de peau pour maladie de l'appareil musculosquelettique ou du tissu conjonctif");
            AjouterGroupe1Racine("08C21", "Autres interventions portant sur l'appareil musculosquelettique et le tissu conjonctif");
            AjouterGroupe1Racine("08C22", "Interventions pour reprise de prothèses articulaires");
            AjouterGroupe1Racine("08C24", "Prothèses de genou");
            AjouterGroupe1Racine("08C25", "Prothèses d'épaule");
            AjouterGroupe1Racine("08C27", "Autres interventions sur le rachis");
            AjouterGroupe1Racine("08C28", "Interventions maxillofaciales");
            AjouterGroupe1Racine("08C29", "Interventions sur le tissu mou pour tumeurs malignes");
            AjouterGroupe1Racine("08C31", "Interventions sur la jambe, âge inférieur à 18 ans");
            AjouterGroupe1Racine("08C32", "Interventions sur la jambe, âge supérieur à 17 ans");
            AjouterGroupe1Racine("08C33", "Interventions sur la cheville et l'arrière-pied à l'exception des fractures");
            AjouterGroupe1Racine("08C34", "Interventions sur les ligaments croisés sous arthroscopie");
            AjouterGroupe1Racine("08C35", "Interventions sur le bras, coude et épaule");
            AjouterGroupe1Racine("08C36", "Interventions sur le pied, âge inférieur à 18 ans");
            AjouterGroupe1Racine("08C37", "Interventions sur le pied, âge supérieur à 17 ans");
            AjouterGroupe1Racine("08C38", "Autres arthroscopies du genou");
            AjouterGroupe1Racine("08C39", "Interventions sur l'avant-bras");
            AjouterGroupe1Racine("08C40", "Arthroscopies d'autres localisations");
            AjouterGroupe1Racine("08C42", "Interventions non mineures sur les tissus mous");
            AjouterGroupe1Racine("08C43", "Interventions non mineures sur la main");
            AjouterGroupe1Racine("08C44", "Autres interventions sur la main");
            AjouterGroupe1Racine("08C45", "Ménisectomie sous arthroscopie");
            AjouterGroupe1Racine("08C46", "Autres interventions sur les tissus mous");
            AjouterGroupe1Racine("08C47", "Prothèses de hanche pour traumatismes récents");
            AjouterGroupe1Racine("08C48", "Prothèses de hanche pour des affections autres que des traumatismes récents");
            AjouterGroupe1Racine("08C49", "Interventions sur la hanche et le fémur pour traumatismes récents, âge supérieur à 17 ans");
            AjouterGroupe1Racine("08C50", "Interventions sur la hanche et le fémur sauf traumatismes récents, âge supérieur à 17 ans");
            AjouterGroupe1Racine("08C51", "Interventions majeures sur le rachis pour fractures, cyphoses et scolioses");
            AjouterGroupe1Racine("08C52", "Autres interventions majeures sur le rachis");
            AjouterGroupe1Racine("08C53", "Interventions sur le genou pour traumatismes");
            AjouterGroupe1Racine("08C54", "Interventions sur le genou pour des affections autres que traumatiques");
            AjouterGroupe1Racine("08C55", "Interventions sur la cheville et l'arrière-pied pour fractures");
            AjouterGroupe1Racine("08C57", "Libérations articulaires du membre inférieur à l'exception de la hanche et du pied");
            AjouterGroupe1Racine("08C58", "Arthroscopies de l'épaule");
            AjouterGroupe1Racine("08C59", "Ténosynovectomies du poignet");
            AjouterGroupe1Racine("08C60", "Interventions sur le poignet autres que les ténosynovectomies");
            AjouterGroupe1Racine("08C61", "Interventions majeures pour infections ostéoarticulaires");
            AjouterGroupe1Racine("08C62", "Autres interventions pour infections ostéoarticulaires");
            AjouterGroupe1Racine("08K02", "Affections de l'appareil musculosquelettique sans acte opératoire de la CMD 08, avec anesthésie, en ambulatoire");
            // 08K03 and 08K04 share the text before " : " and differ only after the colon; with no
            // comma in either, SupprimerInfoNiveau keeps both in full. 08K06 ends with ", séjours
            // de moins de 2 nuits", counted in nights rather than days.
            AjouterGroupe1Racine("08K03", "Tractions continues et réductions progressives : autres que hanche et fémur");
            AjouterGroupe1Racine("08K04", "Tractions continues et réductions progressives : hanche et fémur");
            AjouterGroupe1Racine("08K05", "Spondyloplasties, en ambulatoire");
            AjouterGroupe1Racine("08K06", "Autres actes interventionnels sur le rachis, séjours de moins de 2 nuits");
            AjouterGroupe1Racine("08M04", "Fractures de la hanche et du bassin");
            AjouterGroupe1Racine("08M05", "Fractures de la diaphyse, de l'épiphyse ou d'une partie non précisée du fémur");
            AjouterGroupe1Racine("08M06", "Fractures, entorses, luxations et dislocations de la jambe, âge inférieur à 18 ans");
            AjouterGroupe1Racine("08M07", "Fractures, entorses, luxations et dislocations de la jambe, âge supérieur à 17 ans");
            AjouterGroupe1Racine("08M08", "Entorses et luxations de la hanche et du bassin");
            AjouterGroupe1Racine("08M09", "Arthropathies non spécifiques");
            AjouterGroupe1Racine("08M10", "Maladies osseuses et arthropathies spécifiques");
            AjouterGroupe1Racine("08M14", "Affections du tissu conjonctif");
            AjouterGroupe1Racine("08M15", "Tendinites, myosites et bursites");
            AjouterGroupe1Racine("08M18", "Suites de traitement après une affection de l'appareil musculosquelettique ou du tissu conjonctif");
            AjouterGroupe1Racine("08M19", "Autres pathologies de l'appareil musculosquelettique et du tissu conjonctif");
            // The age split for the arm is uneven. 08M20 (under 18) covers fractures, sprains and
            // dislocations together, while over 17 is split into 08M21 without fractures and 08M37
            // for fractures. SupprimerInfoNiveau gives a different text for each of the three.
            AjouterGroupe1Racine("08M20", "Fractures, entorses, luxations et dislocations du bras et de l'avant-bras, âge inférieur à 18 ans");
            AjouterGroupe1Racine("08M21", "Entorses, luxations et dislocations du bras et de l'avant-bras, âge supérieur à 17 ans");
            AjouterGroupe1Racine("08M22", "Fractures, entorses, luxations et dislocations de la main");
            AjouterGroupe1Racine("08M23", "Fractures, entorses, luxations et dislocations du pied");
            AjouterGroupe1Racine("08M24", "Tumeurs primitives malignes des os, du cartilage ou des tissus mous");
            AjouterGroupe1Racine("08M25", "Fractures pathologiques et autres tumeurs malignes de l'appareil musculosquelettique et du tissu conjonctif");
            AjouterGroupe1Racine("08M26", "Fractures du rachis");
            AjouterGroupe1Racine("08M27", "Sciatiques et autres radiculopathies");
            AjouterGroupe1Racine("08M28", "Autres rachialgies");
            AjouterGroupe1Racine("08M29", "Autres pathologies rachidiennes relevant d'un traitement médical");
            AjouterGroupe1Racine("08M30", "Rhumatismes et raideurs articulaires");
            AjouterGroupe1Racine("08M31", "Ostéomyélites aigües (y compris vertébrales) et arthrites septiques");
            AjouterGroupe1Racine("08M32", "Ostéomyélites chroniques");
            AjouterGroupe1Racine("08M33", "Ablation de matériel sans acte classant");
            AjouterGroupe1Racine("08M34", "Algoneurodystrophie");
            AjouterGroupe1Racine("08M35", "Explorations et surveillance de l'appareil musculosquelettique et du tissu conjonctif");
            AjouterGroupe1Racine("08M36", "Symptômes et autres recours aux soins de la CMD 08");
            AjouterGroupe1Racine("08M37", "Fractures du bras et de l'avant-bras, âge supérieur à 17 ans");
            AjouterGroupe1Racine("08M38", "Entorses et luxations du rachis");

            // The "09" block has 39 calls and matches the skin, subcutaneous tissue and breast
            // label. It is the first block to use the letter Z (09Z02). Many labels end in ", en
            // ambulatoire". 09C23, 09C24 and 09C25 stay distinct after the cut because "majeures",
            // "intermédiaires" and "Autres" come before the comma.
            AjouterGroupe1Racine("09C08", "Interventions sur la région anale et périanale");
            AjouterGroupe1Racine("09C09", "Interventions plastiques en dehors de la chirurgie esthétique");
            AjouterGroupe1Racine("09C13", "Interventions pour condylomes anogénitaux");
            AjouterGroupe1Racine("09C14", "Certains curages lymphonodaux pour des affections de la peau, des tissus sous-cutanés ou des seins");
            AjouterGroupe1Racine("09C16", "Mastectomies totales avec reconstructions complexes");
            AjouterGroupe1Racine("09C17", "Reconstructions complexes isolées");
            AjouterGroupe1Racine("09C18", "Interventions majeures pour tumeur maligne du sein avec reconstruction prothétique");
            AjouterGroupe1Racine("09C19", "Interventions majeures pour tumeur maligne du sein");
            AjouterGroupe1Racine("09C20", "Autres interventions pour tumeur maligne du sein, en ambulatoire");
            AjouterGroupe1Racine("09C21", "Interventions majeures hors tumeur maligne du sein");
            AjouterGroupe1Racine("09C22", "Autres interventions hors tumeur maligne du sein, en ambulatoire");
            AjouterGroupe1Racine("09C23", "Interventions majeures pour tumeur maligne de la peau, en ambulatoire");
            AjouterGroupe1Racine("09C24", "Interventions intermédiaires pour tumeur maligne de la peau, en ambulatoire");
            AjouterGroupe1Racine("09C25", "Autres interventions pour tumeur maligne de la peau, en ambulatoire");
            // 09C26 has commas inside its list of lesions; only the final ", en ambulatoire" is
            // removed, leaving "Interventions pour tumeurs bénignes, naevus, kystes ou atteintes
            // de l'ongle".
            AjouterGroupe1Racine("09C26", "Interventions pour tumeurs bénignes, naevus, kystes ou atteintes de l'ongle, en ambulatoire");
            AjouterGroupe1Racine("09C27", "Interventions d'exérèse ou de greffe pour infection");
            AjouterGroupe1Racine("09C28", "Interventions majeures d'exérèse ou de greffe, en ambulatoire");
            AjouterGroupe1Racine("09C29", "Interventions intermédiaires d'exérèse ou de greffe, en ambulatoire");
            AjouterGroupe1Racine("09C30", "Exérèse de lésions fasciales ou sousfasciales des tissus mous, en ambulatoire");
            AjouterGroupe1Racine("09C31", "Autres interventions d'exérèse ou de greffe, en ambulatoire");
            AjouterGroupe1Racine("09C32", "Chirurgie superficielle des orifices sensoriels de la face, en ambulatoire");
            AjouterGroupe1Racine("09C33", "Autres interventions majeures de la CMD09");
            AjouterGroupe1Racine("09C34", "Autres interventions de la CMD09, en ambulatoire");
            AjouterGroupe1Racine("09K02", "Affections de la peau, des tissus sous-cutanés et des seins sans acte opératoire de la CMD 09, avec anesthésie, en ambulatoire");
            AjouterGroupe1Racine("09M02", "Traumatismes de la peau et des tissus sous-cutanés, âge inférieur à 18 ans");
            AjouterGroupe1Racine("09M03", "Traumatismes de la peau et des tissus sous-cutanés, âge supérieur à 17 ans");
            AjouterGroupe1Racine("09M04", "Lésions, infections et inflammations de la peau et des tissus sous-cutanés, âge inférieur à 18 ans");
            AjouterGroupe1Racine("09M05", "Lésions, infections et inflammations de la peau et des tissus sous-cutanés, âge supérieur à 17 ans");
            AjouterGroupe1Racine("09M06", "Ulcères cutanés");
            AjouterGroupe1Racine("09M07", "Autres affections dermatologiques");
            AjouterGroupe1Racine("09M08", "Affections dermatologiques sévères");
            AjouterGroupe1Racine("09M09", "Affections non malignes des seins");
            AjouterGroupe1Racine("09M10", "Tumeurs malignes des seins");
            AjouterGroupe1Racine("09M11", "Tumeurs de la peau");
            AjouterGroupe1Racine("09M12", "Explorations et surveillance des affections de la peau");
            AjouterGroupe1Racine("09M13", "Explorations et surveillance des affections des seins");
            AjouterGroupe1Racine("09M14", "Symptômes et autres recours aux soins concernant les affections de la peau");
            AjouterGroupe1Racine("09M15", "Symptômes et autres recours aux soins concernant les affections des seins");
            // 09Z02 reduces to "Chirurgie esthétique" in SupprimerInfoNiveau; it is the only Z
            // code in this block and the last call before the "10" block.
            AjouterGroupe1Racine("09Z02", "Chirurgie esthétique, avec complication significative");

            // The "10" block has 26 calls and matches the endocrine, metabolic and nutritional
            // label. Its C numbers skip 04 and 06, and its M numbers go from 03 straight to 07.
            AjouterGroupe1Racine("10C02", "Interventions sur l'hypophyse");
            AjouterGroupe1Racine("10C03", "Interventions sur les glandes surrénales");
            AjouterGroupe1Racine("10C05", "Interventions sur les parathyroïdes");
            AjouterGroupe1Racine("10C07", "Interventions sur le tractus thyréoglosse");
            AjouterGroupe1Racine("10C08", "Autres interventions pour troubles endocriniens, métaboliques ou nutritionnels");
            AjouterGroupe1Racine("10C09", "Gastroplasties pour obésité");
            AjouterGroupe1Racine("10C10", "Autres interventions pour obésité");
            AjouterGroupe1Racine("10C11", "Interventions sur la thyroïde pour tumeurs malignes");
            AjouterGroupe1Racine("10C12", "Interventions sur la thyroïde pour affections non malignes");
            AjouterGroupe1Racine("10C13", "Interventions digestives autres que les gastroplasties, pour obésité");
            // The diabetes pair uses a 35/36 limit, not 17/18: an age of 35 falls only under 10M03
            // ("âge inférieur à 36 ans") and 36 only under 10M02 ("âge supérieur à 35 ans"). Both
            // reduce to "Diabète".
            AjouterGroupe1Racine("10M02", "Diabète, âge supérieur à 35 ans");
            AjouterGroupe1Racine("10M03", "Diabète, âge inférieur à 36 ans");
            AjouterGroupe1Racine("10M07", "Autres troubles endocriniens");
            AjouterGroupe1Racine("10M08", "Acidocétose et coma diabétique");
            AjouterGroupe1Racine("10M09", "Obésité");
            AjouterGroupe1Racine("10M10", "Maladies métaboliques congénitales sévères");
            AjouterGroupe1Racine("10M11", "Autres maladies métaboliques congénitales");
            AjouterGroupe1Racine("10M12", "Tumeurs des glandes endocrines");
            AjouterGroupe1Racine("10M13", "Explorations et surveillance pour affections endocriniennes et métaboliques");
            AjouterGroupe1Racine("10M14", "Symptômes et autres recours aux soins de la CMD 10");
            // 10M15/10M16 and 10M17/10M18 are adjacent under-18/over-17 pairs that reduce to
            // "Troubles métaboliques" and "Troubles nutritionnels divers".
            AjouterGroupe1Racine("10M15", "Troubles métaboliques, âge inférieur à 18 ans");
            AjouterGroupe1Racine("10M16", "Troubles métaboliques, âge supérieur à 17 ans");
            AjouterGroupe1Racine("10M17", "Troubles nutritionnels divers, âge inférieur à 18 ans");
            AjouterGroupe1Racine("10M18", "Troubles nutritionnels divers, âge supérieur à 17 ans");
            AjouterGroupe1Racine("10M19", "Autres affections de la CMD 10 concernant majoritairement la petite enfance");
            AjouterGroupe1Racine("10M20", "Problèmes alimentaires du nouveau-né et du nourrisson");

            // The "11" block has 33 calls and matches "Affections du rein et des voies urinaires".
            // 11K03 to 11K06 put the stay condition after a colon; 11K03 and 11K05 contain no
            // comma and pass through SupprimerInfoNiveau unchanged.
            AjouterGroupe1Racine("11C02", "Interventions sur les reins et les uretères et chirurgie majeure de la vessie pour une affection tumorale");
            AjouterGroupe1Racine("11C03", "Interventions sur les reins et les uretères et chirurgie majeure de la vessie pour une affection non tumorale");
            AjouterGroupe1Racine("11C04", "Autres interventions sur la vessie à l'exception des interventions transurétrales");
            AjouterGroupe1Racine("11C06", "Interventions sur l'urètre, âge inférieur à 18 ans");
            AjouterGroupe1Racine("11C07", "Interventions sur l'urètre, âge supérieur à 17 ans");
            AjouterGroupe1Racine("11C08", "Autres interventions sur les reins et les voies urinaires");
            AjouterGroupe1Racine("11C09", "Créations et réfections de fistules artérioveineuses pour affections de la CMD 11");
            AjouterGroupe1Racine("11C10", "Interventions pour incontinence urinaire en dehors des interventions transurétrales");
            AjouterGroupe1Racine("11C11", "Interventions par voie transurétrale ou transcutanée pour lithiases urinaires");
            AjouterGroupe1Racine("11C12", "Injections de toxine botulique dans l'appareil urinaire");
            AjouterGroupe1Racine("11C13", "Interventions par voie transurétrale ou transcutanée pour des affections non lithiasiques");
            // 11K02 ("Insuffisance rénale, avec dialyse") and 11M06 ("Insuffisance rénale, sans
            // dialyse") both reduce to "Insuffisance rénale", so two codes with different letters
            // collapse to the same text once the last comma is cut.
            AjouterGroupe1Racine("11K02", "Insuffisance rénale, avec dialyse");
            AjouterGroupe1Racine("11K03", "Endoscopies génito-urinaires thérapeutiques et anesthésie : séjours de la CMD 11 et de moins de 2 jours");
            AjouterGroupe1Racine("11K04", "Séjours de la CMD 11 comprenant une endoscopie génito-urinaire thérapeutique sans anesthésie : séjours de moins de 2 jours");
            AjouterGroupe1Racine("11K05", "Endoscopies génito-urinaires diagnostiques et anesthésie : séjours de la CMD 11 et de moins de 2 jours");
            AjouterGroupe1Racine("11K06", "Séjours de la CMD 11 comprenant une endoscopie génito-urinaire diagnostique sans anesthésie : séjours de moins de 2 jours");
            AjouterGroupe1Racine("11K07", "Séjours de la CMD 11 comprenant la mise en place de certains accès vasculaires, en ambulatoire");
            AjouterGroupe1Racine("11K08", "Lithotritie extracorporelle de l'appareil urinaire, en ambulatoire");
            AjouterGroupe1Racine("11M02", "Lithiases urinaires");
            AjouterGroupe1Racine("11M03", "Infections des reins et des voies urinaires, âge inférieur à 18 ans");
            AjouterGroupe1Racine("11M04", "Infections des reins et des voies urinaires, âge supérieur à 17 ans");
            AjouterGroupe1Racine("11M06", "Insuffisance rénale, sans dialyse");
            AjouterGroupe1Racine("11M07", "Tumeurs des reins et des voies urinaires");
            AjouterGroupe1Racine("11M08", "Autres affections des reins et des voies urinaires, âge inférieur à 18 ans");
            AjouterGroupe1Racine("11M10", "Rétrécissement urétral");
            AjouterGroupe1Racine("11M11", "Signes et symptômes concernant les reins et les voies urinaires, âge inférieur à 18 ans");
            AjouterGroupe1Racine("11M12", "Signes et symptômes concernant les reins et les voies urinaires, âge supérieur à 17 ans");
            // 11M15 and 11M16 are both over-17 and differ only before the last comma (diabetic
            // origin or not), so they stay distinct after the cut; the under-18 side is the single
            // code 11M08.
            AjouterGroupe1Racine("11M15", "Autres affections des reins et des voies urinaires d'origine diabétique, âge supérieur à 17 ans");
            AjouterGroupe1Racine("11M16", "Autres affections des reins et des voies urinaires, à l'exception de celles d'origine diabétique, âge supérieur à 17 ans");
            AjouterGroupe1Racine("11M17", "Surveillances de greffes de rein");
            AjouterGroupe1Racine("11M18", "Explorations et surveillance pour affections du rein et des voies urinaires");
            AjouterGroupe1Racine("11M19", "Autres symptômes et recours aux soins de la CMD 11");
            AjouterGroupe1Racine("11M20", "Autres affections uronéphrologiques concernant majoritairement la petite enfance");

            // The "12" block has 21 calls and matches "Affections de l'appareil génital masculin".
            // 12K02 and 12K03 write "moins de deux jours" in words, while other blocks write
            // "moins de 2 jours", so the wording of labels is not uniform across blocks.
            AjouterGroupe1Racine("12C03", "Interventions sur le pénis");
            AjouterGroupe1Racine("12C04", "Prostatectomies transurétrales");
            AjouterGroupe1Racine("12C05", "Interventions sur les testicules pour tumeurs malignes");
            // 12C06 and 12C07 reduce to the same "Interventions sur les testicules pour affections
            // non malignes"; 12C05 has no comma and stays whole.
            AjouterGroupe1Racine("12C06", "Interventions sur les testicules pour affections non malignes, âge inférieur à 18 ans");
            AjouterGroupe1Racine("12C07", "Interventions sur les testicules pour affections non malignes, âge supérieur à 17 ans");
            AjouterGroupe1Racine("12C08", "Circoncision");
            AjouterGroupe1Racine("12C09", "Autres interventions pour tumeurs malignes de l'appareil génital masculin");
            AjouterGroupe1Racine("12C10", "Autres interventions pour affections non malignes de l'appareil génital masculin");
            AjouterGroupe1Racine("12C11", "Interventions pelviennes majeures chez l'homme pour tumeurs malignes");
            AjouterGroupe1Racine("12C12", "Interventions pelviennes majeures chez l'homme pour affections non malignes");
            AjouterGroupe1Racine("12C13", "Stérilisation et vasoplastie");
            AjouterGroupe1Racine("12K02", "Endoscopies génito-urinaires et anesthésie : séjours de la CMD 12 et de moins de deux jours");
            AjouterGroupe1Racine("12K03", "Séjours de la CMD 12 comprenant une endoscopie génito-urinaire sans anesthésie : séjours de moins de deux jours");
            AjouterGroupe1Racine("12K06", "Séjours comprenant une biopsie prostatique, en ambulatoire");
            AjouterGroupe1Racine("12M03", "Tumeurs malignes de l'appareil génital masculin");
            AjouterGroupe1Racine("12M04", "Hypertrophie prostatique bénigne");
            AjouterGroupe1Racine("12M05", "Autres affections de l'appareil génital masculin");
            AjouterGroupe1Racine("12M06", "Prostatites aigües et orchites");
            AjouterGroupe1Racine("12M07", "Autres infections et inflammations de l'appareil génital masculin");
            AjouterGroupe1Racine("12M08", "Explorations et surveillance des affections de l'appareil génital masculin");
            AjouterGroupe1Racine("12M09", "Symptômes et autres recours aux soins de la CMD 12");

            // The "13" block has 31 calls and matches "Affections de l'appareil génital féminin".
            // 13C11 and 13C12 both reduce to "Dilatations et curetages", because each has a single
            // comma before "conisations", so the malignant and non-malignant codes end up with
            // identical text.
            AjouterGroupe1Racine("13C03", "Hystérectomies");
            AjouterGroupe1Racine("13C04", "Interventions réparatrices sur l'appareil génital féminin");
            AjouterGroupe1Racine("13C05", "Interventions sur le système utéroannexiel pour tumeurs malignes");
            AjouterGroupe1Racine("13C06", "Interruptions tubaires");
            AjouterGroupe1Racine("13C07", "Interventions sur le système utéroannexiel pour des affections non malignes, autres que les interruptions tubaires");
            AjouterGroupe1Racine("13C08", "Interventions sur la vulve, le vagin ou le col utérin");
            AjouterGroupe1Racine("13C09", "Laparoscopies ou coelioscopies diagnostiques");
            AjouterGroupe1Racine("13C10", "Ligatures tubaires par laparoscopie ou coelioscopie");
            AjouterGroupe1Racine("13C11", "Dilatations et curetages, conisations pour tumeurs malignes");
            AjouterGroupe1Racine("13C12", "Dilatations et curetages, conisations pour affections non malignes");
            AjouterGroupe1Racine("13C13", "Autres interventions sur l'appareil génital féminin");
            AjouterGroupe1Racine("13C14", "Exentérations pelviennes, hystérectomies élargies ou vulvectomies pour tumeurs malignes");
            AjouterGroupe1Racine("13C15", "Exentérations pelviennes, hystérectomies élargies ou vulvectomies pour affections non malignes");
            AjouterGroupe1Racine("13C16", "Prélèvements d'ovocytes, en ambulatoire");
            AjouterGroupe1Racine("13C17", "Cervicocystopexie");
            AjouterGroupe1Racine("13C18", "Myomectomies de l'utérus");
            AjouterGroupe1Racine("13C19", "Interventions pour stérilité ou motifs de soins liés à la reproduction");
            AjouterGroupe1Racine("13C20", "Exérèses ou destructions de lésions du col de l'utérus sauf conisations");
            // 13K02 to 13K05 put the stay condition after a colon and contain no comma, so all
            // four pass through SupprimerInfoNiveau whole; 13K06 loses ", en ambulatoire".
            AjouterGroupe1Racine("13K02", "Endoscopies génito-urinaires thérapeutiques et anesthésie : séjours de la CMD 13 et de moins de 2 jours");
            AjouterGroupe1Racine("13K03", "Séjours de la CMD 13 comprenant une endoscopie génito-urinaire thérapeutique sans anesthésie : séjours de moins de 2 jours");
            AjouterGroupe1Racine("13K04", "Endoscopies génito-urinaires diagnostiques et anesthésie : séjours de la CMD 13 et de moins de 2 jours");
            AjouterGroupe1Racine("13K05", "Endoscopies génito-urinaires diagnostiques sans anesthésie : séjours de la CMD 13 et de moins de 2 jours");
            AjouterGroupe1Racine("13K06", "Affections de l'appareil génital féminin sans acte opératoire de la CMD 13, avec anesthésie, en ambulatoire");
            AjouterGroupe1Racine("13M03", "Tumeurs malignes de l'appareil génital féminin");
            AjouterGroupe1Racine("13M04", "Autres affections de l'appareil génital féminin");
            AjouterGroupe1Racine("13M05", "Infections de l'utérus et de ses annexes");
            AjouterGroupe1Racine("13M06", "Autres infections de l'appareil génital féminin");
            AjouterGroupe1Racine("13M07", "Autres tumeurs de l'appareil génital féminin");
            AjouterGroupe1Racine("13M08", "Assistance médicale à la procréation");
            AjouterGroupe1Racine("13M09", "Explorations et surveillance gynécologiques");
            AjouterGroupe1Racine("13M10", "Autres symptômes et recours aux soins de la CMD 13");

            // The "14" block has 20 calls and matches the pregnancy, delivery and post-partum
            // label. Most labels end in ", sans complication significative", which
            // SupprimerInfoNiveau removes, so 14C06, 14C07 and 14C08 become three different
            // "Césariennes ..." texts.
            AjouterGroupe1Racine("14C03", "Accouchements uniques par voie basse avec autres interventions, sans complication significative");
            AjouterGroupe1Racine("14C04", "Affections du post-partum ou du post abortum avec intervention chirurgicale");
            AjouterGroupe1Racine("14C05", "Avortements avec aspiration ou curetage ou hystérotomie, en ambulatoire");
            AjouterGroupe1Racine("14C06", "Césariennes avec naissance d'un mort-né, sans complication significative");
            AjouterGroupe1Racine("14C07", "Césariennes pour grossesse multiple, sans complication significative");
            AjouterGroupe1Racine("14C08", "Césariennes pour grossesse unique, sans complication significative");
            AjouterGroupe1Racine("14C09", "Grossesses ectopiques avec intervention chirurgicale, sans complication significative");
            AjouterGroupe1Racine("14C10", "Affections de l'ante partum avec intervention chirurgicale");
            AjouterGroupe1Racine("14M02", "Affections médicales du post-partum ou du post-abortum, sans complication significative");
            AjouterGroupe1Racine("14M03", "Affections de l'ante partum sans intervention chirurgicale, sans complication significative");
            // 14Z04 reduces to "Avortements sans aspiration, ni curetage", dropping only ", ni
            // hystérotomie", because the cut happens at the last comma.
            AjouterGroupe1Racine("14Z04", "Avortements sans aspiration, ni curetage, ni hystérotomie");
            AjouterGroupe1Racine("14Z06", "Menaces d'avortement");
            AjouterGroupe1Racine("14Z09", "Accouchements hors de l'établissement");
            AjouterGroupe1Racine("14Z10", "Accouchements par voie basse avec naissance d'un mort-né, sans complication significative");
            AjouterGroupe1Racine("14Z11", "Accouchements multiples par voie basse chez une primipare, sans complication significative");
            AjouterGroupe1Racine("14Z12", "Accouchements multiples par voie basse chez une multipare, sans complication significative");
            // 14Z13 and 14Z14 differ only by "primipare" and "multipare" before the last comma, so
            // they stay distinct after SupprimerInfoNiveau.
            AjouterGroupe1Racine("14Z13", "Accouchements uniques par voie basse chez une primipare, sans complication significative");
            AjouterGroupe1Racine("14Z14", "Accouchements uniques par voie basse chez une multipare, sans complication significative");
            AjouterGroupe1Racine("14Z15", "Grossesses ectopiques sans intervention chirurgicale");
            AjouterGroupe1Racine("14Z16", "Faux travail et menaces d'accouchements prématurés");

            // The "15" block has 18 calls and matches the newborn and perinatal label. In 15C02,
            // the last comma comes before "sans complication significative", so
            // SupprimerInfoNiveau gives "Interventions majeures sur l'appareil digestif, groupes
            // nouveau-nés 1 à 7", and the group range is kept.
            AjouterGroupe1Racine("15C02", "Interventions majeures sur l'appareil digestif, groupes nouveau-nés 1 à 7, sans complication significative");
            AjouterGroupe1Racine("15C03", "Interventions majeures sur l'appareil cardiovasculaire, groupes nouveau-nés 1 à 7, sans complication significative");
            AjouterGroupe1Racine("15C04", "Autres interventions chirurgicales, groupes nouveau-nés 1 à 7, sans complication significative");
            AjouterGroupe1Racine("15C05", "Interventions chirurgicales, groupes nouveau-nés 8 à 9, sans complication significative");
            AjouterGroupe1Racine("15C06", "Interventions chirurgicales, groupe nouveau-nés 10, sans complication significative");
            AjouterGroupe1Racine("15M02", "Transferts précoces de nouveau-nés vers un autre établissement MCO");
            AjouterGroupe1Racine("15M03", "Décès précoces de nouveau-nés");
            AjouterGroupe1Racine("15M04", "Décès tardifs de nouveau-nés");
            // 15M05 to 15M14 each name a newborn group in parentheses, from group 1 (3300g) down
            // to group 10 (800g). The trailing ", sans problème significatif" is cut, so each
            // reduced text still ends with its parenthesised group. 15M14 writes "28SA" without a
            // space, unlike the others.
            AjouterGroupe1Racine("15M05", "Nouveau-nés de 3300g et âge gestationnel de 40 SA et assimilés (groupe nouveau-nés 1), sans problème significatif");
            AjouterGroupe1Racine("15M06", "Nouveau-nés de 2400g et âge gestationnel de 38 SA et assimilés (groupe nouveau-nés 2), sans problème significatif");
            AjouterGroupe1Racine("15M07", "Nouveau-nés de 2200g et âge gestationnel de 37 SA et assimilés (groupe nouveau-nés 3), sans problème significatif");
            AjouterGroupe1Racine("15M08", "Nouveau-nés de 2000g et âge gestationnel de 37 SA et assimilés (groupe nouveau-nés 4), sans problème significatif");
            AjouterGroupe1Racine("15M09", "Nouveau-nés de 1800g et âge gestationnel de 36 SA et assimilés (groupe nouveau-nés 5), sans problème significatif");
            AjouterGroupe1Racine("15M10", "Nouveau-nés de 1700g et âge gestationnel de 35 SA et assimilés (groupe nouveau-nés 6), sans problème significatif");
            AjouterGroupe1Racine("15M11", "Nouveau-nés de 1500g et âge gestationnel de 33 SA et assimilés (groupe nouveau-nés 7), sans problème significatif");
            AjouterGroupe1Racine("15M12", "Nouveau-nés de 1300g et âge gestationnel de 32 SA et assimilés (groupe nouveau-nés 8), sans problème significatif");
            AjouterGroupe1Racine("15M13", "Nouveau-nés de 1100g et âge gestationnel de 30 SA et assimilés (groupe nouveau-nés 9), sans problème significatif");
            AjouterGroupe1Racine("15M14", "Nouveau-nés de 800g et âge gestationnel de 28SA et assimilés (groupe nouveau-nés 10), sans problème significatif");

            // The "16" block has 15 calls and matches the blood and blood-forming organ label. Its
            // age pairs are not adjacent: 16M10 and 16M11 are over-17, and their under-18 partners
            // 16M16 and 16M17 come later, each pair reducing to the same text.
            AjouterGroupe1Racine("16C02", "Interventions sur la rate");
            AjouterGroupe1Racine("16C03", "Autres interventions pour affections du sang et des organes hématopoïétiques");
            AjouterGroupe1Racine("16M06", "Affections de la rate");
            AjouterGroupe1Racine("16M07", "Donneurs de moelle");
            AjouterGroupe1Racine("16M08", "Déficits immunitaires");
            AjouterGroupe1Racine("16M09", "Autres affections du système réticuloendothélial ou immunitaire");
            AjouterGroupe1Racine("16M10", "Troubles sévères de la lignée érythrocytaire, âge supérieur à 17 ans");
            AjouterGroupe1Racine("16M11", "Autres troubles de la lignée érythrocytaire, âge supérieur à 17 ans");
            AjouterGroupe1Racine("16M12", "Purpuras");
            AjouterGroupe1Racine("16M13", "Autres troubles de la coagulation");
            AjouterGroupe1Racine("16M14", "Explorations et surveillance pour affections du sang et des organes hématopoïétiques");
            AjouterGroupe1Racine("16M15", "Symptômes et autres recours aux soins de la CMD 16");
            AjouterGroupe1Racine("16M16", "Troubles sévères de la lignée érythrocytaire, âge inférieur à 18 ans");
            AjouterGroupe1Racine("16M17", "Autres troubles de la lignée érythrocytaire, âge inférieur à 18 ans");
            AjouterGroupe1Racine("16M18", "Autres affections hématologiques concernant majoritairement la petite enfance");

            // The "17" block has 16 calls and matches the myeloproliferative and poorly located
            // tumour label. 17K07 has two commas, so SupprimerInfoNiveau keeps ", avec anesthésie"
            // and drops only ", en ambulatoire".
            AjouterGroupe1Racine("17C06", "Interventions majeures de la CMD17");
            AjouterGroupe1Racine("17C07", "Interventions intermédiaires de la CMD17");
            AjouterGroupe1Racine("17C08", "Interventions mineures de la CMD17");
            AjouterGroupe1Racine("17K04", "Autres irradiations");
            AjouterGroupe1Racine("17K05", "Curiethérapies de la prostate par implants permanents");
            AjouterGroupe1Racine("17K07", "Affections myéloprolifératives et tumeurs de siège imprécis sans acte opératoire, avec anesthésie, en ambulatoire");
            AjouterGroupe1Racine("17K08", "Autres curiethérapies");
            AjouterGroupe1Racine("17K09", "Irradiations internes");
            // 17M08 and 17M09 are an adjacent age pair that both reduce to "Leucémies aigües";
            // 17M05 and 17M06 carry no age clause.
            AjouterGroupe1Racine("17M05", "Chimiothérapie pour leucémie aigüe");
            AjouterGroupe1Racine("17M06", "Chimiothérapie pour autre tumeur");
            AjouterGroupe1Racine("17M08", "Leucémies aigües, âge inférieur à 18 ans");
            AjouterGroupe1Racine("17M09", "Leucémies aigües, âge supérieur à 17 ans");
            AjouterGroupe1Racine("17M14", "Explorations et surveillance pour affections myéloprolifératives et tumeurs de siège imprécis ou diffus");
            AjouterGroupe1Racine("17M15", "Lymphomes et autres affections malignes lymphoïdes");
            AjouterGroupe1Racine("17M16", "Hémopathies myéloïdes chroniques");
            AjouterGroupe1Racine("17M17", "Autres affections et tumeurs de siège imprécis ou diffus");

            // The "18" block has 13 calls and matches "Maladies infectieuses et parasitaires". The
            // under-18 code 18M02 covers viral diseases and undetermined fevers together, while
            // over 17 is split into 18M03 and 18M04, so the three reduced texts all differ.
            AjouterGroupe1Racine("18C02", "Interventions pour maladies infectieuses ou parasitaires");
            AjouterGroupe1Racine("18M02", "Maladies virales et fièvres d'étiologie indéterminée, âge inférieur à 18 ans");
            AjouterGroupe1Racine("18M03", "Maladies virales, âge supérieur à 17 ans");
            AjouterGroupe1Racine("18M04", "Fièvres d'étiologie indéterminée, âge supérieur à 17 ans");
            // 18M06 and 18M07 both reduce to "Sepsis".
            AjouterGroupe1Racine("18M06", "Sepsis, âge inférieur à 18 ans");
            AjouterGroupe1Racine("18M07", "Sepsis, âge supérieur à 17 ans");
            AjouterGroupe1Racine("18M09", "Paludisme");
            AjouterGroupe1Racine("18M10", "Maladies infectieuses sévères");
            AjouterGroupe1Racine("18M11", "Autres maladies infectieuses ou parasitaires");
            AjouterGroupe1Racine("18M12", "Explorations et surveillance pour maladies infectieuses ou parasitaires");
            AjouterGroupe1Racine("18M13", "Affections de la CMD 18 avec décès : séjours de moins de 2 jours");
            AjouterGroupe1Racine("18M14", "Symptômes et autres recours aux soins de la CMD 18");
            AjouterGroupe1Racine("18M15", "Autres maladies infectieuses concernant majoritairement la petite enfance");

            // The "19" block has 17 calls and matches "Maladies et troubles mentaux". Its age
            // pairs 19M06/19M07 and 19M15/19M16 use the 79/80 limit seen in 01M07/01M08, not
            // 17/18.
            AjouterGroupe1Racine("19C02", "Interventions chirurgicales avec un diagnostic principal de maladie mentale");
            AjouterGroupe1Racine("19M02", "Troubles aigus de l'adaptation et du fonctionnement psychosocial");
            AjouterGroupe1Racine("19M06", "Troubles mentaux d'origine organique et retards mentaux, âge supérieur à 79 ans");
            AjouterGroupe1Racine("19M07", "Troubles mentaux d'origine organique et retards mentaux, âge inférieur à 80 ans");
            AjouterGroupe1Racine("19M10", "Névroses autres que les névroses dépressives");
            AjouterGroupe1Racine("19M11", "Névroses dépressives");
            AjouterGroupe1Racine("19M12", "Anorexie mentale et boulimie");
            AjouterGroupe1Racine("19M13", "Autres troubles de la personnalité et du comportement avec réactions impulsives");
            AjouterGroupe1Racine("19M14", "Troubles bipolaires et syndromes dépressifs sévères");
            AjouterGroupe1Racine("19M15", "Autres psychoses, âge supérieur à 79 ans");
            AjouterGroupe1Racine("19M16", "Autres psychoses, âge inférieur à 80 ans");
            AjouterGroupe1Racine("19M17", "Maladies et troubles du développement psychologiques de l'enfance");
            AjouterGroupe1Racine("19M18", "Autres maladies et troubles mentaux de l'enfance");
            AjouterGroupe1Racine("19M19", "Troubles de l'humeur");
            AjouterGroupe1Racine("19M20", "Autres troubles mentaux");
            AjouterGroupe1Racine("19M21", "Explorations et surveillance pour maladies et troubles mentaux");
            AjouterGroupe1Racine("19M22", "Symptômes et autres recours aux soins de la CMD 19");

            // The "20" prefix has only 5 calls, all with the letter Z, and shares this block with
            // the "21" calls that follow without a blank line.
            AjouterGroupe1Racine("20Z02", "Toxicomanies non éthyliques avec dépendance");
            AjouterGroupe1Racine("20Z03", "Abus de drogues non éthyliques sans dépendance");
            AjouterGroupe1Racine("20Z04", "Ethylisme avec dépendance");
            AjouterGroupe1Racine("20Z05", "Ethylisme aigu");
            AjouterGroupe1Racine("20Z06", "Troubles mentaux organiques induits par l'alcool ou d'autres substances");
            // The "21" prefix starts here with 16 calls and matches "Traumatismes, allergies et
            // empoisonnements". The toxic-effects pair is split far apart: 21M02 is under 18 and
            // 21M10 is over 17, while 21M04/21M05 and 21M06/21M07 are adjacent pairs.
            AjouterGroupe1Racine("21C04", "Interventions sur la main ou le poignet à la suite de blessures");
            AjouterGroupe1Racine("21C05", "Autres interventions pour blessures ou complications d'acte");
            AjouterGroupe1Racine("21C06", "Greffes de peau ou parages de plaies pour lésions autres que des brûlures");
            AjouterGroupe1Racine("21K02", "Traumatismes, allergies et empoisonnements sans acte opératoire, avec anesthésie, en ambulatoire");
            AjouterGroupe1Racine("21M02", "Effets toxiques des médicaments et substances biologiques, âge inférieur à 18 ans");
            AjouterGroupe1Racine("21M04", "Réactions allergiques non classées ailleurs, âge inférieur à 18 ans");
            AjouterGroupe1Racine("21M05", "Réactions allergiques non classées ailleurs, âge supérieur à 17 ans");
            AjouterGroupe1Racine("21M06", "Traumatismes imprécis, âge inférieur à 18 ans");
            AjouterGroupe1Racine("21M07", "Traumatismes imprécis, âge supérieur à 17 ans");
            AjouterGroupe1Racine("21M10", "Effets toxiques des médicaments et substances biologiques, âge supérieur à 17 ans");
            AjouterGroupe1Racine("21M11", "Effets toxiques des autres substances chimiques");
            AjouterGroupe1Racine("21M12", "Autres effets toxiques");
            AjouterGroupe1Racine("21M13", "Maltraitance");
            AjouterGroupe1Racine("21M14", "Autres traumatismes et effets nocifs autres que les intoxications");
            AjouterGroupe1Racine("21M15", "Rejets de greffe");
            AjouterGroupe1Racine("21M16", "Autres complications iatrogéniques non classées ailleurs");

            // The "22" prefix has 6 calls and matches "Brûlures"; the "23" calls follow in the
            // same block. 22Z03 puts its condition after a colon and contains no comma, so
            // SupprimerInfoNiveau leaves it whole.
            AjouterGroupe1Racine("22C02", "Brûlures non étendues avec greffe cutanée");
            AjouterGroupe1Racine("22C03", "Brûlures non étendues avec parages de plaie ou autres interventions chirurgicales");
            AjouterGroupe1Racine("22K02", "Brûlures sans acte opératoire, avec anesthésie, en ambulatoire");
            AjouterGroupe1Racine("22M02", "Brûlures et gelures non étendues sans intervention chirurgicale");
            AjouterGroupe1Racine("22Z02", "Brûlures étendues");
            AjouterGroupe1Racine("22Z03", "Brûlures avec transfert vers un autre établissement MCO : séjours de moins de 2 jours");
            // The "23" prefix has 17 calls and matches the label on factors influencing health
            // status. 23M07 and 23M08 lose ", en ambulatoire", and 23Z02 reduces to "Soins
            // Palliatifs", keeping its capital P.
            AjouterGroupe1Racine("23C02", "Interventions chirurgicales avec autres motifs de recours aux services de santé");
            AjouterGroupe1Racine("23K02", "Explorations nocturnes et apparentées : séjours de moins de 2 jours");
            AjouterGroupe1Racine("23K03", "Motifs de recours de la CMD 23 sans acte opératoire, avec anesthésie, en ambulatoire");
            AjouterGroupe1Racine("23M02", "Rééducation");
            AjouterGroupe1Racine("23M06", "Autres facteurs influant sur l'état de santé");
            AjouterGroupe1Racine("23M07", "Autres motifs de recours pour infection à VIH, en ambulatoire");
            AjouterGroupe1Racine("23M08", "Autres motifs de recours chez un patient diabétique, en ambulatoire");
            AjouterGroupe1Racine("23M09", "Chimiothérapie pour affections non tumorales");
            AjouterGroupe1Racine("23M10", "Soins de contrôle chirurgicaux");
            AjouterGroupe1Racine("23M11", "Autres motifs concernant majoritairement la petite enfance");
            AjouterGroupe1Racine("23M14", "Traitements prophylactiques");
            AjouterGroupe1Racine("23M15", "Actes non effectués en raison d'une contre-indication");
            AjouterGroupe1Racine("23M16", "Convalescences et autres motifs sociaux");
            AjouterGroupe1Racine("23M19", "Explorations et surveillance pour autres motifs de recours aux soins");
            AjouterGroupe1Racine("23M20", "Autres symptômes et motifs de recours aux soins de la CMD 23");
            AjouterGroupe1Racine("23M21", "Désensibilisations et tests allergologiques nécessitant une hospitalisation");
            AjouterGroupe1Racine("23Z02", "Soins Palliatifs, avec ou sans acte");

            // The "25" block has 4 calls and matches the CMList label on disease due to infection
            // by VIH. 25Z03 uses an age limit of 13 years, and no code in this block states the
            // matching upper side.
            AjouterGroupe1Racine("25C02", "Interventions pour maladie due au VIH");
            AjouterGroupe1Racine("25M02", "Autres maladies dues au VIH");
            AjouterGroupe1Racine("25Z02", "Maladies dues au VIH, avec décès");
            AjouterGroupe1Racine("25Z03", "Maladies dues au VIH, âge inférieur à 13 ans");

            // The "26" block has only 2 calls, 26C02 and 26M02, matching "Traumatismes multiples
            // graves".
            AjouterGroupe1Racine("26C02", "Interventions pour traumatismes multiples graves");
            AjouterGroupe1Racine("26M02", "Traumatismes multiples graves");

            // The "27" block has 9 calls and matches "Transplantations d'organes". Only 27Z04 has
            // a comma, so it is the only label here that SupprimerInfoNiveau changes, to "Greffes
            // de cellules souches hématopoïétiques".
            AjouterGroupe1Racine("27C02", "Transplantations hépatiques");
            AjouterGroupe1Racine("27C03", "Transplantations pancréatiques");
            AjouterGroupe1Racine("27C04", "Transplantations pulmonaires");
            AjouterGroupe1Racine("27C05", "Transplantations cardiaques");
            AjouterGroupe1Racine("27C06", "Transplantations rénales");
            AjouterGroupe1Racine("27C07", "Autres transplantations");
            AjouterGroupe1Racine("27Z02", "Allogreffes de cellules souches hématopoïétiques");
            AjouterGroupe1Racine("27Z03", "Autogreffes de cellules souches hématopoïétiques");
            AjouterGroupe1Racine("27Z04", "Greffes de cellules souches hématopoïétiques, en ambulatoire");

            // The "28" block has 19 calls, all with the letter Z, and matches "Séances". Most
            // labels end in ", en séances" and lose it in SupprimerInfoNiveau, but 28Z19 to 28Z22
            // contain no comma and stay whole. 28Z23 and 28Z24 stay distinct because "avec" and
            // "sans repositionnement" come before the comma.
            AjouterGroupe1Racine("28Z01", "Entraînements à la dialyse péritonéale automatisée, en séances");
            AjouterGroupe1Racine("28Z02", "Entraînements à la dialyse péritonéale continue ambulatoire, en séances");
            AjouterGroupe1Racine("28Z03", "Entraînements à l'hémodialyse, en séances");
            AjouterGroupe1Racine("28Z04", "Hémodialyse, en séances");
            AjouterGroupe1Racine("28Z07", "Chimiothérapie pour tumeur, en séances");
            AjouterGroupe1Racine("28Z10", "Curiethérapie, en séances");
            AjouterGroupe1Racine("28Z11", "Techniques spéciales d'irradiation externe, en séances");
            AjouterGroupe1Racine("28Z14", "Transfusions, en séances");
            AjouterGroupe1Racine("28Z15", "Oxygénothérapie hyperbare, en séances");
            AjouterGroupe1Racine("28Z16", "Aphérèses sanguines, en séances");
            AjouterGroupe1Racine("28Z17", "Chimiothérapie pour affection non tumorale, en séances");
            AjouterGroupe1Racine("28Z18", "Radiothérapie conformationnelle avec modulation d'intensité, en séances");
            AjouterGroupe1Racine("28Z19", "Préparations à une irradiation externe par RCMI ou techniques spéciales");
            AjouterGroupe1Racine("28Z20", "Préparations à une irradiation externe avec dosimétrie tridimensionnelle avec HDV");
            AjouterGroupe1Racine("28Z21", "Préparations à une irradiation externe avec dosimétrie tridimensionnelle sans HDV");
            AjouterGroupe1Racine("28Z22", "Autres préparations à une irradiation externe");
            AjouterGroupe1Racine("28Z23", "Techniques complexes d'irradiation externe avec repositionnement, en séances");
            AjouterGroupe1Racine("28Z24", "Techniques complexes d'irradiation externe sans repositionnement, en séances");
            AjouterGroupe1Racine("28Z25", "Autres techniques d'irradiation externe, en séances");

            // The final 5 calls use the prefix "90" with the letters H and Z. "90" has no key in
            // CMList or Groupe1RacineList, which both stop at "28". 90Z01 reduces to "Diagnostic
            // invalide comme diagnostic principal" in SupprimerInfoNiveau.
            AjouterGroupe1Racine("90H01", "Erreurs détectées dans les RSA par le logiciel de mesure de l'activité hospitalière");
            AjouterGroupe1Racine("90Z00", "Erreurs détectées par les contrôles effectués sur les RUM et leur séquencement");
            AjouterGroupe1Racine("90Z01", "Diagnostic invalide comme diagnostic principal, dans certaines circonstances");
            AjouterGroupe1Racine("90Z02", "Autres erreurs détectées dans le parcours de l'arbre de groupage");
            AjouterGroupe1Racine("90Z03", "Erreurs d'implémentation de la fonction groupage ou erreur d'exécution d'un programme");
        }
    }
}
