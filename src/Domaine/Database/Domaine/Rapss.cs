using QUATEVIA.UtilsLoTas;
using System;

namespace Quatevia.Lotas.Domaine
{
    /// <summary>
    /// Bean qui correspond au fichier .rss
    /// </summary>
    public class Rapss
    {
        /// <summary>
        /// Numero du sejour
        /// </summary>
        public string NumSejour { get; set; }
        /// <summary>
        /// Numero de sequenceSoussequence
        /// </summary>
        public int SequenceSoussequence { get; set; }
        /// <summary>
        /// Age du patient
        /// </summary>
        public int Age { get; set; }
        /// <summary>
        /// Indice Karnofsky
        /// </summary>
        public string IndiceKarnofsky { get; set; }
        /// <summary>
        /// Sexe du patient
        /// </summary>
        public string Sexe { get; set; }
        /// <summary>
        /// Type de lieu de domicile
        /// </summary>
        public string TypeLieuDomicile { get; set; }
       /// <summary>
       /// Mode d'entree
       /// </summary>
        public string ModeEntree { get; set; }
        /// <summary>
        /// Provenance
        /// </summary>
        public string Provenance { get; set; }
        /// <summary>
        /// Mode de sortie
        /// </summary>
        public string ModeSortie { get; set; }
        /// <summary>
        /// Destination
        /// </summary>
        public string Destination { get; set; }
        /// <summary>
        /// Mode de prise en charge principal
        /// </summary>
        public string ModePriseChargePrincipal { get; set; }
        /// <summary>
        /// Mode de prise en charge associe
        /// </summary>
        public string ModePriseChargeAssocie { get; set; }
        /// <summary>
        /// GHPC
        /// </summary>
        public string GHPC { get; set; }
        /// <summary>
        /// Delai entre la date d'entrer et la date premiere jour de la sequence
        /// </summary>
        public int DelaiSequenceEntree { get; set; }

        /// <summary>
        /// Perfome le parsing d'une chaine de caractere au format rss
        /// et retourne un bean Rapss la representant
        /// </summary>
        /// <param name="o">chaine de caractere correspond a une ligne d'un fichier rss</param>
        /// <returns>Bean de la classe Rapss qui represente la chaine de caractere en entree</returns>
        public static  Rapss Parse(string o)
        {
            // The record version at 9 selects the layout. For H30, every field after the header
            // sits 7 characters further right.
            int decalage = 0;

            // This only guards the fixed header. The later fixed and computed offsets can still
            // run past the end of the line, and Substring then throws instead of returning null.
            if(o.Length >= 135)
            {
                // Versions other than H29 and H30 are rejected with null.
                if(o.Substring(9,3) == "H29")
                {
                    decalage = 0;
                }else if (o.Substring(9, 3) == "H30")
                {
                    decalage = 7;
                }else{
                    return null;
                }

                int age = -1;
                string ageStr = o.Substring(26+decalage, 3).Trim();
                string ageMinStr = o.Substring(29 + decalage, 3).Trim();
                // Sequence and sub-sequence are each left-padded to 4 digits and concatenated, so
                // 2 and 15 give "00020015" = 20015. An unreadable value gives -1.
                int numSeqSousSeq = -1;

                try{
                    // If both age fields are blank, the age is -1. If only the field at 26 is
                    // blank while the one at 29 is filled, the age is 0. A non-numeric value also
                    // gives -1.
                    if(string.IsNullOrEmpty(ageStr) && string.IsNullOrEmpty(ageMinStr)){
                        age = -1;
                    }else if(string.IsNullOrEmpty(ageStr)){
                        age = 0;
                    }else{
                        age = Convert.ToInt32(ageStr);
                    }
                    
                }catch{
                    age = -1;
                }

                //remplace les valeurs null par des 0
                numSeqSousSeq = String.Format("{0}{1}", o.Substring(62 + decalage, 4).Trim().PadLeft(4, '0'), o.Substring(114 + decalage, 4).Trim().PadLeft(4, '0')).SafeConvert(-1);
                
                // The acts and diagnostics counts drive the variable-length offsets below. A
                // non-numeric count rejects the line, while a blank one counts as 0 after padding.
                int nbActes = o.Substring(106 + decalage, 2).Trim().PadLeft(2, '0').SafeConvert(-1);
                if (nbActes == -1)
                  return null;
                int nbDiagnostiquesEtAutreInfo = o.Substring(134 + decalage, 3).Trim().PadLeft(3, '0').SafeConvert(-1);
                if (nbDiagnostiquesEtAutreInfo == -1)
                  return null;

                // Unreadable event and AIO counts default to 0 rather than rejecting the line.
                int nbEvenements = o.Substring(104 + decalage, 1).Trim().PadLeft(1, '0').SafeConvert(0);
                int nbAIO = o.Substring(105 + decalage, 1).Trim().PadLeft(1, '0').SafeConvert(0);
                // The variable block starts at 143+decalage, with 6 characters per act, 19 per
                // diagnostic, 6 per event and 6 per AIO. The REA session count sits 12 after that
                // block. Example: H29 with 2 acts, 3 diagnostics and no events or AIO gives
                // 143+12+57+12 = 224.
                int nbSeancesREA = o.Substring(143 + decalage + nbActes * 6 + nbDiagnostiquesEtAutreInfo * 19 + nbEvenements * 6 + nbAIO * 6 + 12, 1).Trim().PadLeft(1, '0').SafeConvert(-1);
                if (nbSeancesREA == -1)
                  return null;
                // This skips the 1-character count (hence 13), then 5 characters per REA session,
                // then 5 more. Continuing the example with 1 session: 143+12+57+13+5+5 = 235.
                int ghm = 143 + decalage + nbActes * 6 + nbDiagnostiquesEtAutreInfo * 19 + nbEvenements * 6 + nbAIO * 6 + 13 + nbSeancesREA * 5 + 5;

                // NumSejour at 21 is read without decalage, unlike the other fields. Sexe "1" maps
                // to "m", and any other character, blank included, maps to "f". An unreadable
                // DelaiSequenceEntree becomes 9999.
                return new Rapss()
                {
                    NumSejour = o.Substring(21, 5),
                    SequenceSoussequence = numSeqSousSeq,
                    Age = age,
                    IndiceKarnofsky = o.Substring(95+decalage, 3).Trim().PadLeft(3, '0'),
                    Sexe = (o.Substring(32+decalage, 1) == "1" ? "m" : "f"),
                    TypeLieuDomicile = o.Substring(38+decalage, 1),
                    ModeEntree = o.Substring(52+decalage, 1),
                    Provenance = o.Substring(53+decalage, 1),
                    ModeSortie = o.Substring(54+decalage, 1),
                    Destination = o.Substring(55+decalage, 1),
                    //remplace les valeurs vides par des "0"
                    ModePriseChargePrincipal = o.Substring(81+decalage, 2).Trim().PadLeft(2, '0'),
                    ModePriseChargeAssocie = o.Substring(83+decalage, 2).Trim().PadLeft(2, '0'),
                    DelaiSequenceEntree = (o.Substring(66 + decalage, 4).Trim()).SafeConvert(9999),
                    GHPC = o.Substring(ghm, 4)
                };
            }
            return null;
        }


        /// <summary>
        /// Perfome le parsing d'une chaine de caractere au format rss
        /// et retourne un bean Rapss la representant
        /// </summary>
        /// <param name="sFinessGeo">Finess de l'etblissement</param>
        /// <param name="o">chaine de caractere correspond a une ligne d'un fichier rss</param>
        /// <returns>Bean de la classe Rapss qui represente la chaine de caractere en entree</returns>
        public static  Rapss Parse(string sFinessGeo, string o)
        {
            // The offsets repeat those of Parse(string), so both overloads must be changed
            // together.
            int decalage = 0;

            if(o.Length >= 135)
            {
                if(o.Substring(9,3) == "H29")
                {
                    decalage = 0;
                }else if (o.Substring(9, 3) == "H30")
                {
                    decalage = 7;
                }else{
                    return null;
                }
                // The 9 characters at 12 must equal sFinessGeo exactly, with no trimming. Any
                // other establishment gives null.
                if (o.Substring(12, 9) != sFinessGeo)
                  return null;

                int age = -1;
                string ageStr = o.Substring(26+decalage, 3).Trim();
                string ageMinStr = o.Substring(29 + decalage, 3).Trim();
                int numSeqSousSeq = -1;

                try{
                    if(string.IsNullOrEmpty(ageStr) && string.IsNullOrEmpty(ageMinStr)){
                        age = -1;
                    }else if(string.IsNullOrEmpty(ageStr)){
                        age = 0;
                    }else{
                        age = Convert.ToInt32(ageStr);
                    }
                    
                }catch{
                    age = -1;
                }

                //remplace les valeurs null par des 0
                numSeqSousSeq = String.Format("{0}{1}", o.Substring(62 + decalage, 4).Trim().PadLeft(4, '0'), o.Substring(114 + decalage, 4).Trim().PadLeft(4, '0')).SafeConvert(-1);


                int nbActes = o.Substring(106 + decalage, 2).Trim().PadLeft(2, '0').SafeConvert(-1);
                if (nbActes == -1)
                  return null;
                int nbDiagnostiquesEtAutreInfo = o.Substring(134 + decalage, 3).Trim().PadLeft(3, '0').SafeConvert(-1);
                if (nbDiagnostiquesEtAutreInfo == -1)
                  return null;

                int nbEvenements = o.Substring(104 + decalage, 1).Trim().PadLeft(1, '0').SafeConvert(0);
                int nbAIO = o.Substring(105 + decalage, 1).Trim().PadLeft(1, '0').SafeConvert(0);
                int nbSeancesREA = o.Substring(143 + decalage + nbActes * 6 + nbDiagnostiquesEtAutreInfo * 19 + nbEvenements * 6 + nbAIO * 6 + 12, 1).Trim().PadLeft(1, '0').SafeConvert(-1);
                if (nbSeancesREA == -1)
                  return null;
                int ghm = 143 + decalage + nbActes * 6 + nbDiagnostiquesEtAutreInfo * 19 + nbEvenements * 6 + nbAIO * 6 + 13 + nbSeancesREA * 5 + 5;

                return new Rapss()
                {
                    NumSejour = o.Substring(21, 5),
                    SequenceSoussequence = numSeqSousSeq,
                    Age = age,
                    IndiceKarnofsky = o.Substring(95+decalage, 3).Trim().PadLeft(3, '0'),
                    Sexe = (o.Substring(32+decalage, 1) == "1" ? "m" : "f"),
                    TypeLieuDomicile = o.Substring(38+decalage, 1),
                    ModeEntree = o.Substring(52+decalage, 1),
                    Provenance = o.Substring(53+decalage, 1),
                    ModeSortie = o.Substring(54+decalage, 1),
                    Destination = o.Substring(55+decalage, 1),
                    //remplace les valeurs vides par des "0"
                    ModePriseChargePrincipal = o.Substring(81+decalage, 2).Trim().PadLeft(2, '0'),
                    ModePriseChargeAssocie = o.Substring(83+decalage, 2).Trim().PadLeft(2, '0'),
                    DelaiSequenceEntree = (o.Substring(66 + decalage, 4).Trim()).SafeConvert(9999),
                    GHPC = o.Substring(ghm, 4)
                };
            }
            return null;
        }

  
    }
}
