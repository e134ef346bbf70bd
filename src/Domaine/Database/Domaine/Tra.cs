using QUATEVIA.UtilsLoTas;
using System;

namespace Quatevia.Lotas.Domaine
{
    /// <summary>
    /// Bean qui correspond au fichier .tra
    /// </summary>
    public class Tra
    {
        /// <summary>
        /// Numero du sejour administratif
        /// </summary>
        public string NoSejourAdministratif { get; set; }
        /// <summary>
        /// Numero du sejour medical
        /// </summary>
        public string NoSejour { get; set; }
        /// <summary>
        /// Date d'entree du sejour
        /// </summary>
        public DateTime DateEntreeSejour { get; set; }
        /// <summary>
        /// Date de sortie du sejour
        /// </summary>
        public DateTime DateSortieSejour { get; set; }
        /// <summary>
        /// Numero de sequenceSoussequence
        /// </summary>
        public int SequenceSoussequence { get; set; }
        /// <summary>
        /// Duree du sejour en jour (Date_Sejour_FIN - Date_Sejour_DEB)
        /// </summary>
        public Double DureeSejour { get; set; }

       /// <summary>
       /// Perfome le parsing d'une chaine de caractere au format tra
       /// et retourne un bean Tra la representant
       /// </summary>
       /// <param name="o">chaine de caractere correspond a une ligne d'un fichier tra</param>
       /// <returns>Bean de la classe Tra qui represente la chaine de caractere en entree</returns>
       public static Tra Parse(string o)
       {
            DateTime dateDeb = UtilsLoTas.DATE_DEB_DEFAUT;
            DateTime dateFin = UtilsLoTas.DATE_FIN_DEFAUT;
            int decalage = 0;
            int numSeqSousSeq = -1;

            // The line length selects the layout. With 117 characters, the date and sequence
            // fields shift by 3, and any length other than 114 or 117 returns null.
            if(o.Length == 114){
               decalage = 0;
            }else if(o.Length == 117){
               decalage = 3;
            }else{
              return null;
            }
            string textDate = "";

            // A blank date is not tested first, as it is in Ano. ParseExact fails on it and the
            // catch applies the default.
            try{
                textDate = o.Substring(61 + decalage, 8);
                dateDeb = DateTime.ParseExact(string.Format("{0}/{1}/{2}", textDate.Substring(0, 2), textDate.Substring(2, 2), textDate.Substring(4, 4)), UtilsLoTas.DATE_FORMAT, UtilsLoTas.DATE_PROVIDER);
            }
            catch
            {
                dateDeb = UtilsLoTas.DATE_DEB_DEFAUT;
            }
            try
            {
                textDate = o.Substring(71 + decalage, 8);
                dateFin = DateTime.ParseExact(string.Format("{0}/{1}/{2}", textDate.Substring(0, 2), textDate.Substring(2, 2), textDate.Substring(4, 4)), UtilsLoTas.DATE_FORMAT, UtilsLoTas.DATE_PROVIDER);
            }
            catch
            {
                dateFin = UtilsLoTas.DATE_FIN_DEFAUT;
            }

            // Both dates are reset together, so DureeSejour never comes from a reversed range.
            if (dateFin < dateDeb)
            {
                dateDeb = UtilsLoTas.DATE_DEB_DEFAUT;
                dateFin = UtilsLoTas.DATE_FIN_DEFAUT;

            }

            // Two 4-digit parts are padded and concatenated, e.g. 3 and 1 give 30001. Non-numeric
            // text gives -1.
            try
            {
                //remplace les valeurs null par des 0
                numSeqSousSeq = Convert.ToInt32( (o.Substring(25 + decalage, 4).Trim().PadLeft(4, '0') + o.Substring(29 + decalage, 4).Trim().PadLeft(4, '0')));
            }
            catch{
                numSeqSousSeq = -1;
            }


            // In the 114 layout, the administrative number takes 20 characters and NoSejour
            // follows at 20. In the 117 layout they are read at 0 (9 characters) and 18, with no
            // decalage.
            string nosejouradm =  decalage == 0 ? o.Substring(0, 20) :  o.Substring(0, 9);
            string nosejour = decalage == 0 ? o.Substring(20, 5) : o.Substring(18, 5);
            // The duration includes both ends, so a same-day stay gives 1.
            return new Tra()
            {
                 NoSejourAdministratif = nosejouradm,              
                 NoSejour = nosejour,
                 DateEntreeSejour = dateDeb,
                 DateSortieSejour = dateFin,
                 SequenceSoussequence = numSeqSousSeq ,
                 DureeSejour = (dateFin.Subtract(dateDeb).TotalDays + 1)
            };
       }


    }
}
