using System;

namespace Quatevia.Lotas.Domaine
{
    /// <summary>
    /// Classe specifique à l'IHM.<br/>
    /// Elle contient des informations supplementaires qui ne sont 
    /// pas affichees dans le LOF afin de faciliter l'identification 
    /// entre les differentes phases du taitement
    /// </summary>
    public class InfoAffichageLof
    {
        /// <summary>
        /// Numero finess de l'etablissement
        /// </summary>
        public string Finess;

        /// <summary>
        /// Date de traitement du lof
        /// </summary>
        public DateTime DateTt;

        /// <summary>
        /// Constructeur par defaut
        /// </summary>
        /// <param name="f">Numero finess de l'etablissement</param>
        /// <param name="dt">Date de traitement du lof</param>
        public InfoAffichageLof(string f, DateTime dt)
        {
            // Both fields are public and stored as given, with no check on f, so they can be
            // changed after construction.
            Finess = f;
            DateTt = dt;
        }
    }
}
