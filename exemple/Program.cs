using System;
using System.IO;
using System.Linq;
using QUATEVIA.UtilsLoTas;
using Quatevia.Lotas.Domaine;

namespace Quatevia.Lotas.Exemple
{
    /// <summary>
    /// Exemple : passe chaque ligne d'un fichier au parseur du type donne
    /// et affiche le bean obtenu, ou le rejet de la ligne
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Point d'entree : TYPE FICHIER [FINESS], TYPE parmi ano, rss, tra, sta, dpa
        /// </summary>
        public static int Main(string[] args)
        {
            Func<string, object> parseur = null;
            if (args.Length == 2 || args.Length == 3)
            {
                switch (args[0])
                {
                    case "ano": parseur = Ano.Parse; break;
                    // With a FINESS argument, only lines of that establishment give a bean; lines
                    // of other establishments come back null and print as rejected.
                    case "rss": parseur = args.Length == 3 ? (ligne => Rapss.Parse(args[2], ligne)) : Rapss.Parse; break;
                    case "tra": parseur = Tra.Parse; break;
                    case "sta": parseur = Sta.Parse; break;
                    case "dpa": parseur = StaDATA.ParseLignedpa; break;
                }
            }
            // Null when the argument count is not 2 or 3, or when the type is not one of the five
            // listed.
            if (parseur == null)
            {
                Console.Error.WriteLine("Usage : exemple ano|rss|tra|sta|dpa FICHIER [FINESS]");
                return 1;
            }

            int numLigne = 0;
            // Lines are read one at a time and numbered from 1.
            foreach (string ligne in File.ReadLines(args[1]))
            {
                numLigne++;
                object bean = parseur(ligne);
                Console.WriteLine("ligne {0} : {1}", numLigne, bean == null ? "rejetee" : Decrire(bean));
            }
            return 0;
        }

        /// <summary>
        /// Decrit les proprietes d'un bean sous la forme Nom=valeur
        /// </summary>
        private static string Decrire(object bean)
        {
            return string.Join(" | ", bean.GetType().GetProperties().Select(p =>
            {
                object valeur = p.GetValue(bean);
                // Dates print as dd/MM/yyyy in the invariant culture; other values use their
                // default text, and a null value prints nothing after the equals sign.
                return p.Name + "=" + (valeur is DateTime date ? date.ToString(UtilsLoTas.DATE_FORMAT, UtilsLoTas.DATE_PROVIDER) : valeur);
            }));
        }
    }
}
