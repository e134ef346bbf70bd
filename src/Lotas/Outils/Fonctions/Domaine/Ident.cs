namespace Quatevia.Lotas.Domaine
{
	/// <summary>
	/// Bean de la table ident
	/// </summary>
	public class Ident
	{
		/// <summary>
		/// Finess geographique de l'etablissement
		/// </summary>
		public string Finess { get; set; }
		/// <summary>
		/// Statut de l'etablissement
		/// </summary>
		public string StatutEtablissement { get; set; }


        /// <summary>
        /// Constructeur par defaut
        /// </summary>
        public Ident() { }
	}
}
