/*
 * Plain data holder for one GHS and GHM pair, carrying counts, DMS values, AgeMoyen values and
 * Pourcent values grouped by the suffixes ExDGF, ExOQN, CHU, CH, ESPIC, CLCC and SSA. It has no
 * logic besides CompareByGHS, which orders instances by their GHS string so a list of them can be
 * sorted.
 */
using System;

namespace OTAH_MAUI.BusinessObjects
{
    public class Activite
    {
        public string GHS { get; set; }
        public string GHM { get; set; }

        /// <summary>
        /// The ExDGF block and the ExOQN block below hold the same kinds of integer counts plus one
        /// DMS value, and differ only in suffix; in the ExOQN block two of the names also carry
        /// General.
        /// </summary>
        public int NbEtabExDGF { get; set; }
        public int NbSejoursExDGF { get; set; }
        public int NbESansNuiteeExDGF { get; set; }
        public double DMSExDGF { get; set; }
        public int NbJourneesBassesExDGF { get; set; }
        public int NbSejoursBasExDGF { get; set; }
        public int NbJourneesHautesExDGF { get; set; }

        public int NbGeneralEtabExOQN { get; set; }
        public int NbSejoursExOQN { get; set; }
        public int NbESansNuiteeExOQN { get; set; }
        public double DMSGeneralExOQN { get; set; }
        public int NbJourneesBassesExOQN { get; set; }
        public int NbSejoursBasExOQN { get; set; }
        public int NbJourneesHautesExOQN { get; set; }

        /// <summary>
        /// From here on each measure is repeated once per suffix CHU, CH, ESPIC, CLCC, SSA and
        /// ExOQN, so adding a suffix means adding one property to every group below.
        /// </summary>
        public int NbEtabCHU { get; set; }
        public int NbEtabCH { get; set; }
        public int NbEtabESPIC { get; set; }
        public int NbEtabCLCC { get; set; }
        public int NbEtabSSA { get; set; }
        public int NbEtabExOQN { get; set; }

        public int NbSejourCHU { get; set; }
        public int NbSejourCH { get; set; }
        public int NbSejourESPIC { get; set; }
        public int NbSejourCLCC { get; set; }
        public int NbSejourSSA { get; set; }
        public int NbSejourExOQN { get; set; }

        public double DMSCHU { get; set; }
        public double DMSCH { get; set; }
        public double DMSESPIC { get; set; }
        public double DMSCLCC { get; set; }
        public double DMSSSA { get; set; }
        public double DMSExOQN { get; set; }

        public double AgeMoyenCHU { get; set; }
        public double AgeMoyenCH { get; set; }
        public double AgeMoyenESPIC { get; set; }
        public double AgeMoyenCLCC { get; set; }
        public double AgeMoyenSSA { get; set; }
        public double AgeMoyenExOQN { get; set; }

        public double PourcentHommesCHU { get; set; }
        public double PourcentHommesCH { get; set; }
        public double PourcentHommesESPIC { get; set; }
        public double PourcentHommesCLCC { get; set; }
        public double PourcentHommesSSA { get; set; }
        public double PourcentHommesExOQN { get; set; }

        public double PourcentFemmesCHU { get; set; }
        public double PourcentFemmesCH { get; set; }
        public double PourcentFemmesESPIC { get; set; }
        public double PourcentFemmesCLCC { get; set; }
        public double PourcentFemmesSSA { get; set; }
        public double PourcentFemmesExOQN { get; set; }
        public double PourcentDecesCHU { get; set; }
        public double PourcentDecesCH { get; set; }
        public double PourcentDecesESPIC { get; set; }
        public double PourcentDecesCLCC { get; set; }
        public double PourcentDecesSSA { get; set; }
        public double PourcentDecesExOQN { get; set; }

        /// <summary>
        /// Matches Comparison&lt;Activite&gt;, so it can be passed straight to
        /// List&lt;Activite&gt;.Sort. It uses culture-sensitive string.CompareTo: a null GHS on a1
        /// throws NullReferenceException, while a null GHS on a2 only sorts a1 after it.
        /// </summary>
        public static int CompareByGHS(Activite a1, Activite a2)
        {
            return a1.GHS.CompareTo(a2.GHS);
        }
    }
}
