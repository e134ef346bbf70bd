using System;
using QUATEVIA.UtilsLoTas;

namespace Quatevia.Lotas.Domaine
{
    /// <summary>
    /// Bean qui correspond au fichier .ANO
    /// </summary>
	public class Ano
	{
        /// <summary>
        /// Numero du patient
        /// </summary>
		public string NumPatient { get; set; }
        /// <summary>
        /// Numero du sejour
        /// </summary>
		public string NumSejour { get; set; }
        /// <summary>
        /// Delai entre la date d'entree et la date de debut
        /// </summary>
		public int DelaiSejour { get; set; }
        /// <summary>
        /// Code retour qui donne l'etat du sejour
        /// </summary>
        public string CodeRetour { get; set; }
        /// <summary>
        /// Date d'entree du sejour
        /// </summary>
        public DateTime DateEntreeSejour { get; set; }
        /// <summary>
        /// Date de sortie du sejour
        /// </summary>
        public DateTime DateSortieSejour { get; set; }
        /// <summary>
        /// Duree du sejour en jour (Date_Sejour_FIN - Date_Sejour_DEB)
        /// </summary>
		public double DureeSejour { get; set; }

        /// <summary>
        /// Parse une chaine de caractere au format Ano
        /// </summary>
        /// <param name="o">chaine du fichier Ano</param>
        /// <returns>bean de la classe Ano</returns>
        public static Ano Parse(string o)
        {
            // Only records of exactly 873 characters are parsed. Any other length, including a
            // line that still has its line break, returns null instead of being read at shifted
            // offsets.
            if(o.Length == 873){
              DateTime dateDeb = UtilsLoTas.DATE_DEB_DEFAUT;
              DateTime dateFin = UtilsLoTas.DATE_FIN_DEFAUT;
              string textDate = "";

                try{
                    textDate = o.Substring(83, 8);
                    if (!string.IsNullOrWhiteSpace(textDate))
                    {
                        // The eight characters are split 2+2+4 and joined with slashes before
                        // ParseExact with DATE_FORMAT, e.g. "01022020" becomes "01/02/2020". A
                        // value that cannot be parsed falls back to the default in the catch.
                        dateDeb = DateTime.ParseExact(string.Format("{0}/{1}/{2}", textDate.Substring(0, 2), textDate.Substring(2, 2), textDate.Substring(4, 4)), UtilsLoTas.DATE_FORMAT, UtilsLoTas.DATE_PROVIDER);
                    }
                    else
                    {
                        dateDeb = UtilsLoTas.DATE_DEB_DEFAUT;
                    }
                }
                catch
                {
                    dateDeb = UtilsLoTas.DATE_DEB_DEFAUT;
                }
                try{
                    textDate = o.Substring(91, 8);
                    if (!string.IsNullOrWhiteSpace(textDate))
                    {
                        dateFin = DateTime.ParseExact(string.Format("{0}/{1}/{2}", textDate.Substring(0, 2), textDate.Substring(2, 2), textDate.Substring(4, 4)), UtilsLoTas.DATE_FORMAT, UtilsLoTas.DATE_PROVIDER);
                    }
                    else
                    {
                        dateFin = UtilsLoTas.DATE_FIN_DEFAUT;
                    }
                }
                catch
                {
                    dateFin = UtilsLoTas.DATE_FIN_DEFAUT;
                }

                // An inverted pair resets both dates, not just one, so DureeSejour is never
                // computed from a reversed range.
                if (dateFin < dateDeb)
                {
                    dateDeb = UtilsLoTas.DATE_DEB_DEFAUT;
                    dateFin = UtilsLoTas.DATE_FIN_DEFAUT;

                }

                // A delay that cannot be converted becomes -999, not 0.
                int delaiSej = o.Substring(73, 5).SafeConvert(-999);
                  // DureeSejour counts both ends, so an entry and exit on the same day gives 1.
                  // Spaces in CodeRetour are replaced by '0'.
                  return new Ano()
                  {
                    NumPatient = o.Substring(39, 17),
                    NumSejour = o.Substring(78, 5),
                    DateEntreeSejour = dateDeb,
                    DateSortieSejour = dateFin,
                    DureeSejour = (dateFin.Subtract(dateDeb).TotalDays + 1),
                    DelaiSejour = delaiSej,
                    CodeRetour = o.Substring(30, 9).Replace(" ", "0")
                  };
              }
              return null;
        }

    }
}
