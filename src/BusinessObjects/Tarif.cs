/*
 * Plain records stored through sqlite-net attributes: yearly MCO evolution rates, and tariff rows
 * whose base class SSR tariffs extend with their own amounts and fixed group titles. The empty
 * private and public subclasses only reuse their base's columns under a new class name.
 */
using SQLite;

namespace OTAH_MAUI.BusinessObjects
{
	public class TauxEvolMCO
	{
		/// <summary>
		/// AutoIncrement lets SQLite assign ID on insert.
		/// </summary>
		[PrimaryKey, AutoIncrement]
		public int ID { get; set; }
		public int Annee { get; set; }
		public string GHS { get; set; }
		public string GHM { get; set; }
		/// <summary>
		/// The rate columns are nullable, so a missing value stays null instead of becoming 0.
		/// </summary>
		public double? TauxEvolutionGlobale {  get; set; }
		public double? ReintegrationListeSus { get; set; }
		public double? MesuresSoutienSpe { get; set; }
		public double? AutresMesures { get; set; }
	}
	public class TauxEvolMCOPrive : TauxEvolMCO { }
	public class TauxEvolMCOPublic : TauxEvolMCO { }

	public class TarifSSR : Tarif
	{
		public string LibelleCM { get; set; }
		public string Racine { get; set; }
		public string LibelleRacine { get; set; }
		public double DZF { get; set; }
		public double FZF { get; set; }
		public double TZB { get; set; }
		public double SZB { get; set; }
		public double TZF1 { get; set; }
		public double TZF2 { get; set; }
		public double TZF3 { get; set; }
		public double SZH { get; set; }
		public bool LitDedie { get; set; }

		/// <summary>
		/// These are ordinary property sets, so a row loaded from storage can overwrite them.
		/// </summary>
		public TarifSSR()
		{
			Groupe1Title = "GME";
			Groupe2Title = "GMT";
		}
	}
	public class TarifSSRPrive : TarifSSR { }
	public class TarifSSRPublic : TarifSSR { }

	public class Tarif
	{
		[PrimaryKey, AutoIncrement]
		public int ID { get; set; }

		public string Groupe1 { get; set; }
		public string Groupe1Title { get; set; }
		public string Libelle { get; set; }

		public string Groupe2 { get; set; }
		public string Groupe2Title { get; set; }

		public string CMRel { get; set; }

		public string Groupe1Rel { get; set; }

		public int Annee { get; set; }

		/// <summary>
		/// Gives the last character, e.g. "A12" gives "2"; an empty Groupe1 throws because the
		/// start index is -1.
		/// </summary>
		public string Groupe1Group => Groupe1.Substring(Groupe1.Length - 1);
		
		/// <summary>
		/// Matches Comparison&lt;Tarif&gt;, so it can be passed to List.Sort. string.CompareTo
		/// compares by culture, and a null Groupe2 on t1 throws.
		/// </summary>
		public static int CompareByGroupe2(Tarif t1, Tarif t2)
		{
			return t1.Groupe2.CompareTo(t2.Groupe2);
		}
	}
}
