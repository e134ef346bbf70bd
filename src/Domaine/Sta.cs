using System;

namespace Quatevia.Lotas.Domaine
{
    public class Sta
    {
        /// <summary>
        /// Numéro d'Identification permanent du site (9 caractères)
        /// </summary>
        public string Finess { get; set; }

        /// <summary>
        /// Numéro séquentiel de génération du STA par 9eme+ 4eme + 3eme Finess (5 caractères)
        /// </summary>
        public string NumSequencielSejour { get; set; }

        /// <summary>
        ///  numéro séquentiel attribué au FG (5 caractères)
        /// </summary>
        public string SignatureFG { get; set; }
        
        /// <summary>
        ///  numero séquentiel RPSS (5 caractères)+ numero étalonnage (15 caractères)
        /// </summary>
        public string SignatureRPSS { get; set; }
        
        /// <summary>
        /// Jour des signtaures (8 caractères)
        /// </summary>
        public string SignatureControle { get; set; }
        /// <summary>
        /// toutes le signature (30 caractères)
        /// </summary>
        public string SignatureSta { get; set; }

        public static Sta Parse(string o)
        {
            // The last fixed slice ends at 60 (52 + 8), so a shorter line returns null instead of
            // throwing. A null line still throws.
            if (o.Length >= 60)
            {
                // Characters 14 to 26 are never read. SignatureSta runs from 27 to the end of the
                // line, so a 60-character line gives 33 characters, and longer lines give more.
                return new Sta
                {
                    Finess = o.Substring(0, 9),
                    NumSequencielSejour = o.Substring(9, 5),
                    SignatureFG = o.Substring(27, 5),
                    SignatureRPSS = o.Substring(32, 20),
                    SignatureControle = o.Substring(52, 8),
                    SignatureSta = o.Substring(27),
                };
            }
            else { return null; }
        }
    }
}
// LIGNE dpa
// 1er elt   : FinessPMSI
// 2eme elt  : FinessIPE (le finess du prestataire )
// 3eme elt  : COSSAIFieldValue
// 4eme elt  : COSSAPrfBlockValue
// 5eme elt  : COSSASoinsIntBlockValue
// 6eme elt  : COSSACodePDE
// 7eme elt  : Signature (25)
//    - 07 caractères QUATEVIA_ETALONNAGE
//    - 08 caractères : date yyyymmdd
//    - 10 caractères : xxxx et yyyy : numéros d'odre    
//

namespace Quatevia.Lotas.Domaine
{
    public class StaDATA
    {
        public string FinessPMSI { get; set; }

        public string FinessIPE { get; set; }

        public string Signature { get; set; }
        
        public static StaDATA ParseLignedpa(string o)
        {
            var items = o.Split(';');
            // Seven fields are needed because Signature is index 6. Fields 2 to 5 and any beyond 6
            // are ignored, and fewer fields return null.
            if (items.Length > 6)
            {
                return new StaDATA
                {
                    FinessPMSI = items[0],
                    FinessIPE = items[1],
                    Signature = items[6]
                };
            }
            else { return null; }
        }
    }
}
