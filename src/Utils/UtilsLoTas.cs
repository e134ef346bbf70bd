using System;
using System.Globalization;

namespace QUATEVIA.UtilsLoTas
{
    /// <summary>
    /// Constantes et methodes utilitaires communes aux parseurs de loTas
    /// </summary>
    public static class UtilsLoTas
    {
        /// <summary>
        /// Date de debut donnee a un sejour dont la date d'entree est vide ou illisible
        /// </summary>
        public static readonly DateTime DATE_DEB_DEFAUT = new DateTime(1900, 1, 1);
        /// <summary>
        /// Date de fin donnee a un sejour dont la date de sortie est vide ou illisible
        /// </summary>
        public static readonly DateTime DATE_FIN_DEFAUT = new DateTime(9999, 12, 31);
        /// <summary>
        /// Format des dates reconstruites a partir du jjmmaaaa des fichiers
        /// </summary>
        public const string DATE_FORMAT = "dd/MM/yyyy";
        /// <summary>
        /// Culture utilisee pour lire les dates
        /// </summary>
        public static readonly CultureInfo DATE_PROVIDER = CultureInfo.InvariantCulture;

        /// <summary>
        /// Convertit une chaine de caractere en entier
        /// </summary>
        /// <param name="texte">chaine de caractere a convertir</param>
        /// <param name="defaut">valeur retournee si la chaine n'est pas un nombre entier</param>
        /// <returns>l'entier lu, sinon la valeur par defaut</returns>
        public static int SafeConvert(this string texte, int defaut)
        {
            int valeur;
            // Leading and trailing blanks and a leading sign are accepted, so "   1" gives 1 and "
            // 50" gives 50; null, "1 2AB" or a value beyond int range give defaut instead of
            // throwing.
            return int.TryParse(texte, NumberStyles.Integer, CultureInfo.InvariantCulture, out valeur) ? valeur : defaut;
        }
    }
}
