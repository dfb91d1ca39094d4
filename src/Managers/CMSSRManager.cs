/*
 * Supplies the fixed SSR classification tables for a CMManager built on the public SSR tarif
 * manager and a given year. loadCMList fills CMList with fifteen two-digit category codes and
 * their labels, and loadGroupe1RacineList gives each of the same fifteen codes an empty collection
 * in Groupe1RacineList. BulkInsertData then registers every four-digit root code with its label
 * through AjouterGroupe1Racine. Each root code begins with the two-digit key of its category, so
 * the three tables line up only while those keys stay identical across the three methods.
 */
using OTAH_MAUI.BusinessObjects;
using OTAH_MAUI.Databases;
using OTAH_MAUI.Models;

namespace OTAH_MAUI.Managers
{
    /// <summary>
    /// CMSSRManager class
    /// </summary>
    public class CMSSRManager : CMManager<TarifSSRPublic, TarifSSRPublicInMemory>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="tpMgr">Le TarifManager</param>
        /// <param name="annee">L'année du prix</param>
        public CMSSRManager(TarifManager<TarifSSRPublic, TarifSSRPublicInMemory> tpMgr, int annee) : base(tpMgr, annee)
        {

        }

        /// <summary>
        /// Méthode de chargement du CMList <br/>
        /// </summary>
        public override void loadCMList()
        {
            // Keys are two-character strings with a leading zero, so lookups must use "01", not
            // "1". The set has gaps: 07, 12 to 15, 17, 20 to 22 and 24 to 26 have no entry. Any
            // code added here also needs a matching key in loadGroupe1RacineList and roots in
            // BulkInsertData.
            this.CMList.Add("01", "Affections du système nerveux");
            this.CMList.Add("02", "Affections de l'oeil");
            this.CMList.Add("03", "Affections des oreilles, du nez, de la gorge, de la bouche et des dents");
            this.CMList.Add("04", "Affections de l'appareil respiratoire");
            this.CMList.Add("05", "Affections de l'appareil circulatoire");
            this.CMList.Add("06", "Affections des organes digestifs");
            this.CMList.Add("08", "Affections et traumatismes du système ostéoarticulaire");
            this.CMList.Add("09", "Affections de la peau, des tissus sous-cutanés et des seins");
            this.CMList.Add("10", "Affections endocriniennes, métaboliques et nutritionnelles");
            this.CMList.Add("11", "Affections de l'appareil génito-urinaire");
            // This is the longest label in the table; it is stored exactly as written, commas
            // included.
            this.CMList.Add("16", "Affections du sang, des organes hématopoïétiques, du système immunitaire et tumeurs malignes de siège imprécis ou diffus");
            this.CMList.Add("18", "Certaines maladies infectieuses, virales et parasitaires");
            this.CMList.Add("19", "Troubles mentaux et du comportement");
            this.CMList.Add("23", "Autres motifs de recours aux services de santé");
            this.CMList.Add("27", "Posttransplantation d'organe");

        }
        /// <summary>
        /// Method to initialize Groupe1Racine
        /// </summary>
        public override void loadGroupe1RacineList()
        {
            // Each entry starts as an empty collection expression, whose concrete type comes from
            // the declared value type of Groupe1RacineList. The keys repeat those of loadCMList
            // one for one, in the same order.
            this.Groupe1RacineList.Add("01", []);
            this.Groupe1RacineList.Add("02", []);
            this.Groupe1RacineList.Add("03", []);
            this.Groupe1RacineList.Add("04", []);
            this.Groupe1RacineList.Add("05", []);
            this.Groupe1RacineList.Add("06", []);
            this.Groupe1RacineList.Add("08", []);
            this.Groupe1RacineList.Add("09", []);
            this.Groupe1RacineList.Add("10", []);
            this.Groupe1RacineList.Add("11", []);
            this.Groupe1RacineList.Add("16", []);
            this.Groupe1RacineList.Add("18", []);
            this.Groupe1RacineList.Add("19", []);
            this.Groupe1RacineList.Add("23", []);
            this.Groupe1RacineList.Add("27", []);
        }
        /// <summary>
        /// method to insert SSR data
        /// </summary>
        public override void BulkInsertData()
        {
            //CM01
            this.AjouterGroupe1Racine("0103", "Etats végétatifs chroniques - Etats pauci-relationnels");
            // Within each block the first two digits of the code repeat the CM key named in the
            // block comment above it ("0106" belongs to "01"), and the last two digits tell roots
            // apart; codes are written in ascending order.
            this.AjouterGroupe1Racine("0106", "Tumeurs malignes du système nerveux");
            this.AjouterGroupe1Racine("0109", "Lésions cérébrales traumatiques");
            this.AjouterGroupe1Racine("0115", "Certaines affections cérébrales");
            this.AjouterGroupe1Racine("0118", "Paralysies cérébrales");
            this.AjouterGroupe1Racine("0121", "Polyneuropathies");
            this.AjouterGroupe1Racine("0124", "Affections des nerfs (à l'exclusion des polyneuropathies)");
            this.AjouterGroupe1Racine("0127", "Maladies d'Alzheimer et démences apparentées");
            this.AjouterGroupe1Racine("0130", "Autres affections neuro-dégénératives (à l'exclusion des Maladies d'Alzheimer et démences apparentées)");
            // Codes are not evenly spaced: after steps of three up to 0130, this block goes 0134,
            // 0135, 0137, 0138, 0139, so a new root's code cannot be inferred from its neighbours.
            this.AjouterGroupe1Racine("0134", "Lésions médullaires traumatiques avec tétraplégie");
            this.AjouterGroupe1Racine("0135", "Affections médullaires non traumatiques  avec tétraplégie");
            this.AjouterGroupe1Racine("0137", "Lésions médullaires traumatiques avec paraplégie");
            this.AjouterGroupe1Racine("0138", "Affections médullaires non traumatiques avec paraplégie");
            this.AjouterGroupe1Racine("0139", "Autres affections médullaires");
            this.AjouterGroupe1Racine("0145", "Autres affections du système nerveux");
            this.AjouterGroupe1Racine("0146", "Accidents vasculaires cérébraux avec tétraplégie");
            this.AjouterGroupe1Racine("0147", "Accidents vasculaires cérébraux avec hémiplégie");
            // 0146 to 0148 close CM01, which holds eighteen roots; a new CM01 root needs an unused
            // code starting with "01".
            this.AjouterGroupe1Racine("0148", "Accidents vasculaires cérébraux autres");

            //CM02
            this.AjouterGroupe1Racine("0203", "Affections oculaires");

            //CM03
            this.AjouterGroupe1Racine("0303", "Tumeurs malignes des voies aérodigestives supérieures");
            // CM02 and CM03 hold only one and two roots, against eighteen for CM01, so the
            // per-category lists differ widely in length.
            this.AjouterGroupe1Racine("0306", "Affections non malignes des oreilles, du nez, de la gorge, de la bouche et des dents");

            //CM04
            this.AjouterGroupe1Racine("0403", "Tumeurs malignes de l'appareil respiratoire");
            // CM04 steps by three up to 0418, then jumps to 0424, leaving 0421 unassigned.
            this.AjouterGroupe1Racine("0406", "Insuffisances respiratoires chroniques et bronchopathies obstructives");
            this.AjouterGroupe1Racine("0409", "Asthmes");
            this.AjouterGroupe1Racine("0412", "Tuberculoses pulmonaires");
            this.AjouterGroupe1Racine("0415", "Infections broncho-pulmonaires (non tuberculeuses)");
            this.AjouterGroupe1Racine("0418", "Embolies pulmonaires");
            this.AjouterGroupe1Racine("0424", "Autres affections de l'appareil respiratoire");

            //CM05
            this.AjouterGroupe1Racine("0503", "Valvulopathies");
            // 0506 and 0509 separate coronary cases by the presence of a pontage; this split is
            // carried only by code and label, since AjouterGroupe1Racine receives nothing else.
            this.AjouterGroupe1Racine("0506", "Coronaropathies avec pontage");
            this.AjouterGroupe1Racine("0509", "Coronaropathies (à l'exclusion des coronaropathies avec pontage)");
            this.AjouterGroupe1Racine("0512", "Insuffisances cardiaques");
            this.AjouterGroupe1Racine("0515", "Artériopathies (à l'exclusion des amputations)");
            this.AjouterGroupe1Racine("0518", "Autres affections cardiaques");
            this.AjouterGroupe1Racine("0521", "Autres affections vasculaires");

            //CM06
            this.AjouterGroupe1Racine("0603", "Tumeurs malignes des organes digestifs");
            // CM06 goes from 0603 straight to 0612, and 0617 and 0618 sit one apart.
            this.AjouterGroupe1Racine("0612", "Affections non malignes du foie et du pancréas");
            this.AjouterGroupe1Racine("0615", "Affections non malignes des voies biliaires");
            this.AjouterGroupe1Racine("0617", "Occlusions, perforations et abcès du tube digestif");
            this.AjouterGroupe1Racine("0618", "Hernies pariétales non compliquées");
            this.AjouterGroupe1Racine("0621", "Autres affections des organes digestifs");

            //CM08
            this.AjouterGroupe1Racine("0803", "Amputations");
            // CM08 is the longest block, with twenty-three roots; codes 0869 to 0878 form a
            // consecutive run after 0843.
            this.AjouterGroupe1Racine("0818", "Infections ostéo-articulaires");
            this.AjouterGroupe1Racine("0821", "Tumeurs malignes des os et des tissus mous");
            this.AjouterGroupe1Racine("0827", "Complications mécaniques d'implants ostéo-articulaires");
            this.AjouterGroupe1Racine("0831", "Fractures de l'extrémité supérieure du fémur avec implant articulaire");
            this.AjouterGroupe1Racine("0833", "Fractures du membre inférieur");
            this.AjouterGroupe1Racine("0836", "Fractures du membre supérieur");
            this.AjouterGroupe1Racine("0837", "Autres lésions traumatiques ostéo-articulaires");
            this.AjouterGroupe1Racine("0838", "Lésions articulaires et ligamentaires de l'épaule");
            this.AjouterGroupe1Racine("0839", "Lésions articulaires et ligamentaires du genou");
            this.AjouterGroupe1Racine("0840", "Arthroses de la hanche avec implant articulaire");
            this.AjouterGroupe1Racine("0841", "Arthroses du genou avec implant articulaire");
            this.AjouterGroupe1Racine("0843", "Arthroses de l'épaule avec implant articulaire");
            this.AjouterGroupe1Racine("0869", "Autres affections du système ostéo-articulaire");
            this.AjouterGroupe1Racine("0870", "Fractures compliquées");
            this.AjouterGroupe1Racine("0871", "Fractures multiples");
            // By its own wording, 0872's label excludes the implant cases listed under 0831, so
            // those fractures are split between the two codes according to whether an implant is
            // present.
            this.AjouterGroupe1Racine("0872", "Fractures de l'extrémité supérieure du fémur (à l'exclusion des FESF avec implant articulaire)");
            this.AjouterGroupe1Racine("0873", "Lésions traumatiques sévères de la colonne vertébrale");
            this.AjouterGroupe1Racine("0874", "Lésions traumatiques de la colonne vertébrale et du bassin (à l'exclusion des LT sévères de la colonne vertébrale)");
            this.AjouterGroupe1Racine("0875", "Affections du rachis (à l'exclusion des scolioses et hernies discales)");
            this.AjouterGroupe1Racine("0876", "Scolioses, hernies discales et autres dorsalgies");
            this.AjouterGroupe1Racine("0877", "Arthropathies (à l'exclusion des arthropathies infectieuses)");
            this.AjouterGroupe1Racine("0878", "Ostéopathies");

            //CM09
            this.AjouterGroupe1Racine("0903", "Brûlures");
            // CM09 steps by three except for the jump from 0912 to 0918.
            this.AjouterGroupe1Racine("0906", "Ulcères de décubitus");
            this.AjouterGroupe1Racine("0909", "Ulcères chroniques (à l'exclusion des ulcères de décubitus)");
            this.AjouterGroupe1Racine("0912", "Tumeurs malignes de la peau et des seins");
            this.AjouterGroupe1Racine("0918", "Infections et traumatismes cutanés");
            this.AjouterGroupe1Racine("0921", "Autres affections de la peau, des tissus sous cutanés et des seins");

            //CM10
            this.AjouterGroupe1Racine("1003", "Diabètes");
            // 1006 and 1007 are adjacent, so CM10 codes do not follow a fixed step either.
            this.AjouterGroupe1Racine("1006", "Obésités");
            this.AjouterGroupe1Racine("1007", "Malnutritions et malabsorptions intestinales");
            this.AjouterGroupe1Racine("1012", "Autres affections endocriniennes, métaboliques et nutritionnelles");

            //CM11
            this.AjouterGroupe1Racine("1103", "Tumeurs malignes du tractus génito-urinaire");
            // CM11 jumps from 1103 to 1112 and ends with 1123, two after 1121.
            this.AjouterGroupe1Racine("1112", "Affections non malignes de l'appareil génital féminin");
            this.AjouterGroupe1Racine("1115", "Affections non malignes de l'appareil génital masculin");
            this.AjouterGroupe1Racine("1118", "Insuffisances rénales");
            this.AjouterGroupe1Racine("1121", "Néphropathies et infections génito-urinaires");
            this.AjouterGroupe1Racine("1123", "Autres affections de l'appareil génito-urinaire");

            //CM16
            this.AjouterGroupe1Racine("1603", "Tumeurs malignes des tissus lymphoides, hématopoïétiques et tumeurs malignes de siège imprécis");
            // CM16 keeps two roots: one for malignant tumours and one for the rest of the
            // category.
            this.AjouterGroupe1Racine("1606", "Autres affections du sang, des organes hématopoïétiques et du système immunitaire");

            //CM18
            this.AjouterGroupe1Racine("1803", "Infections par VIH");
            // CM18 splits its two roots on whether the infection is by VIH.
            this.AjouterGroupe1Racine("1806", "Infections autres que par VIH");

            //CM19
            this.AjouterGroupe1Racine("1903", "Toxicomanies avec dépendance");
            // CM19 has three roots, the last a catch-all for other disorders.
            this.AjouterGroupe1Racine("1906", "Troubles dépressifs et anxieux");
            this.AjouterGroupe1Racine("1909", "Autres troubles psycho-comportementaux");

            //CM23
            this.AjouterGroupe1Racine("2303", "Soins palliatifs");
            // CM23 goes 2303, 2309, 2315, 2318, so the codes in between stay unassigned.
            this.AjouterGroupe1Racine("2309", "Autres motifs de prise en charge");
            this.AjouterGroupe1Racine("2315", "Troubles de la marche (non rattachés à une étiologie)");
            this.AjouterGroupe1Racine("2318", "Autres états et symptômes (non rattachés à une étiologie)");

            //CM27
            this.AjouterGroupe1Racine("2703", "Posttransplantation d organe");

        }
    }
}
