using System.Collections.Generic;

namespace Quatevia.Lotas.Domaine
{
    /// <summary>
    /// Classe qui contient les informations sur l'echantillon
    /// </summary>
    public class Echantillon
    {
        /// <summary>
        /// Constructeur par defaut
        /// </summary>
        public Echantillon() { }

        /// <summary>
        /// Liste des differents TraAno pour tout l'echantillon
        /// </summary>
        public List<TraAno> ListEchantillon {
            // This is null until assigned, since the default constructor does not initialise it.
            // The counts below are plain values set by the caller and are not derived from this
            // list.
            get;
            set;
        }

        /// <summary>
        /// Nombre d'echantillon en pourcentage par rapport au nombre de TraAno a envoyer
        /// </summary>
        public int NbEchantillonPourcentage {
            get;
            set;
        }

        /// <summary>
        /// Pourcentage du nombre d'echantillon par rapport au nb total de TraAno
        /// </summary>
        public int Pourcentage {
            get;
            set;
        }

        /// <summary>
        /// Nombre total d'echantillon
        /// </summary>
        public int NbTotalEchantillon {
            get;
            set;
        }

        /// <summary>
        /// Nombre total d'echantillon restant
        /// </summary>
        public int NbEchantillonRestant {
            get;
            set;
        }

        /// <summary>
        /// Caracteristique de la stratification
        /// </summary>
        public string Stratification {
            get;
            set;
        }

    }
}
