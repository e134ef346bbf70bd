using System;

namespace Quatevia.Lotas.Domaine
{
    /// <summary>
    /// Bean qui contient les informations du tra et du plus
    /// combinees
    /// </summary>
	public class TraPlus
	{
        /// <summary>
        /// Numero du sejour
        /// </summary>
		public string NoSejour { get; set; }
        /// <summary>
        /// Numero du sejour administratif
        /// </summary>
		public string NoSejourAdministratif { get; set; }
        /// <summary>
        /// Date d'entree du sejour
        /// </summary>
		public DateTime DateEntreeSejour { get; set; }
        /// <summary>
        /// Date de sortie du sejour
        /// </summary>
		public DateTime DateSortieSejour { get; set; }
        /// <summary>
        /// Numero de SequenceSoussequence minimale 
        /// s'il n'y a pas de plus alors ce champs a ete rempli 
        /// a partir du tra
        /// </summary>
		public int SequenceSoussequenceMin { get; set; }
        /// <summary>
        /// Numero de SequenceSoussequence maximale 
        /// s'il n'y a pas de plus alors ce champs a ete rempli 
        /// a partir du tra
        /// </summary>
		public int SequenceSoussequenceMax { get; set; }
        /// <summary>
        /// Duree du sejour en jour (Date_Sejour_FIN - Date_Sejour_DEB)
        /// </summary>
		public Double DureeSejour { get; set; }
	}
}
