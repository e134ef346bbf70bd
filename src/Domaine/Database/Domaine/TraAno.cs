using System;

/// <summary>
/// Namespace qui contient les beans de l'application loTas
/// </summary>
namespace Quatevia.Lotas.Domaine
{
    /// <summary>
    /// Bean qui contient les informations des fichiers .tra, .ano, .rss combinees
    /// </summary>
	public class TraAno
	{
        /// <summary>
        /// Type du sejour MCO|SSR|REA|PSY|HAD
        /// </summary>
		public string TypeTas { get; set; }
        /// <summary>
        /// Numero du fichier ncpro pour comprendre quel fichier 
        /// est traite dans cet objet
        /// </summary>
        public int NTas { get; set; }
        /// <summary>
        /// Numero du sejour
        /// </summary>
		public string NoSejour { get; set; }
        /// <summary>
        /// Numero du sejour Administratif
        /// </summary>
		public string NoSejourAdministratif { get; set; }
        /// <summary>
        /// Date Sejour Debut
        /// </summary>
		public DateTime DateEntreeSejour { get; set; }
        /// <summary>
        /// Date Sejour Fin
        /// </summary>
		public DateTime DateSortieSejour { get; set; }
        /// <summary>
        /// Sequence Soussequence minimale
        /// </summary>
		public int SequenceSoussequenceMin { get; set; }
        /// <summary>
        /// Sequence Soussequence maximale
        /// </summary>
		public int SequenceSoussequenceMax { get; set; }
        /// <summary>
        /// Duree du sejour (Date_Sejour_FIN - Date_Sejour_DEB) en jour
        /// </summary>
		public Double DureeSejour { get; set; }
        /// <summary>
        /// Numero du patient
        /// </summary>
		public string NoPatient { get; set; }
        /// <summary>
        /// code retour indicant l'état du séjour
        /// </summary>
		public string CodeRetour { get; set; }
        /// <summary>
        /// Age
        /// </summary>
		public int Age { get; set; }
        /// <summary>
        /// GHPC
        /// </summary>
		public string GHPC { get; set; }
        /// <summary>
        /// Indice Karnofsky (en PSY)
        /// </summary>
		public string IndiceKarnofsky { get; set; }
        /// <summary>
        /// Sexe du patient
        /// </summary>
		public string Sexe { get; set; }
        /// <summary>
        /// Suppplement de facturation urgences
        /// </summary>
        public Boolean SP { get; set; }
        /// <summary>
        /// OBSTE : obstetrique
        /// </summary>
        public Boolean OBSTE { get; set; }
        /// <summary>
        /// Etablissement Hospitalier pour personnes âgées
        /// </summary>
        public Boolean EHPA { get; set; }
        /// <summary>
        /// Mode Entree
        /// </summary>
		public string ModeEntree { get; set; }
        /// <summary>
        /// Provenance
        /// </summary>
		public string Provenance { get; set; }
        /// <summary>
        /// Mode de Sortie
        /// </summary>
		public string ModeSortie { get; set; }
        /// <summary>
        /// Destination
        /// </summary>
		public string Destination { get; set; }
        /// <summary>
        /// Finess Geographique de l'etablissement
        /// </summary>
        public string FinessGeo { get; set; }

		
	}
}
