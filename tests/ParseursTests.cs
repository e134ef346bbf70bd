/*
 * Each test builds a fixed-width line by placing fields on a blank background with Ligne, or
 * writes a semicolon-separated dpa line directly, then passes it to the matching parser and checks
 * the fields read back. The tests also check that a parser returns null for a line whose width or
 * version it does not accept, and that dates that are blank, unreadable or out of order are
 * replaced by the default dates from UtilsLoTas.
 */
using System;
using QUATEVIA.UtilsLoTas;
using Xunit;

namespace Quatevia.Lotas.Domaine.Tests
{
    /// <summary>
    /// Tests des parseurs de lignes des fichiers ano, rss, tra, sta et dpa
    /// </summary>
    public class ParseursTests
    {
        /// <summary>
        /// Construit une ligne de blancs de la largeur donnee, avec chaque champ a sa position
        /// </summary>
        private static string Ligne(int largeur, params (int position, string texte)[] champs)
        {
            // The line starts as all spaces, so any position no field covers reads as a blank
            // field.
            char[] ligne = new string(' ', largeur).ToCharArray();
            // Fields are copied in order, so a later field overwrites an earlier one that overlaps
            // it; a field that runs past the width makes CopyTo throw instead of growing the line.
            foreach (var (position, texte) in champs)
                texte.CopyTo(0, ligne, position, texte.Length);
            return new string(ligne);
        }

        private static string LigneAno(string delai, string dateDeb, string dateFin)
        {
            // The width of 873 is what Ano.Parse is expected to accept; the test that drops one
            // character uses it to get a rejected line.
            return Ligne(873, (30, "1  0 0000"), (39, "PATIENT0000000001"), (73, delai), (78, "00042"), (83, dateDeb), (91, dateFin));
        }

        private static string LigneTra114(string dateDeb, string dateFin)
        {
            // The values "   1" at 25 and "   2" at 29 are the ones expected to read back as
            // SequenceSoussequence 10002.
            return Ligne(114, (0, "ADM00000000000000001"), (20, "00042"), (25, "   1"), (29, "   2"), (61, dateDeb), (71, dateFin));
        }

        private static string LigneRssH29(string finess)
        {
            // Each field sits at the offset the H29 layout assertions expect, e.g. " 50" at 95 is
            // expected back as IndiceKarnofsky "050" and "1 " at 81 as "01".
            return Ligne(165, (9, "H29"), (12, finess), (21, "00007"), (26, "045"), (32, "1"), (38, "2"),
                (52, "8"), (53, "1"), (54, "9"), (55, "0"), (62, "   1"), (66, "  12"), (81, "1 "), (83, "  "),
                (95, " 50"), (114, "   2"), (161, "GH01"));
        }

        [Fact]
        public void AnoParseLitLesChampsDuSejour()
        {
            Ano ano = Ano.Parse(LigneAno("00012", "01022020", "05022020"));

            Assert.Equal("PATIENT0000000001", ano.NumPatient);
            Assert.Equal("00042", ano.NumSejour);
            Assert.Equal(12, ano.DelaiSejour);
            // The field "1  0 0000" is expected back as "100000000", with its blanks read as
            // zeros.
            Assert.Equal("100000000", ano.CodeRetour);
            Assert.Equal(new DateTime(2020, 2, 1), ano.DateEntreeSejour);
            Assert.Equal(new DateTime(2020, 2, 5), ano.DateSortieSejour);
            // 1 to 5 February gives 5, so both the entry day and the exit day are counted.
            Assert.Equal(5, ano.DureeSejour);
        }

        [Fact]
        public void RapssParseLitUneLigneH29()
        {
            Rapss rss = Rapss.Parse(LigneRssH29("123456789"));

            Assert.Equal("00007", rss.NumSejour);
            Assert.Equal(10002, rss.SequenceSoussequence);
            Assert.Equal(45, rss.Age);
            Assert.Equal("m", rss.Sexe);
            Assert.Equal("2", rss.TypeLieuDomicile);
            // The four single characters at 52 to 55 are joined here so that one assertion covers
            // entry mode, provenance, exit mode and destination.
            Assert.Equal("8190", rss.ModeEntree + rss.Provenance + rss.ModeSortie + rss.Destination);
            Assert.Equal("01", rss.ModePriseChargePrincipal);
            Assert.Equal("00", rss.ModePriseChargeAssocie);
            Assert.Equal("050", rss.IndiceKarnofsky);
            Assert.Equal(12, rss.DelaiSequenceEntree);
            Assert.Equal("GH01", rss.GHPC);
        }

        [Fact]
        public void RapssParseLitUneLigneH30DecaleeAvecActesDiagnosticsEtSeancesRea()
        {
            // age vide et age en jours renseigne : age 0 ; delai vide : 9999
            string ligne = Ligne(202, (9, "H30"), (12, "123456789"), (21, "00008"), (36, "003"), (39, "2"),
                (69, "   3"), (113, "01"), (121, "   1"), (141, "001"), (187, "1"), (198, "GH02"));

            Rapss rss = Rapss.Parse(ligne);

            Assert.Equal("00008", rss.NumSejour);
            Assert.Equal(30001, rss.SequenceSoussequence);
            Assert.Equal(0, rss.Age);
            // The value "2" placed at 39 is expected to give "f", as "1" at 32 gives "m" in the
            // H29 test.
            Assert.Equal("f", rss.Sexe);
            Assert.Equal(9999, rss.DelaiSequenceEntree);
            Assert.Equal("GH02", rss.GHPC);
        }

        [Fact]
        public void RapssParseAvecFinessNeGardeQueLEtablissementDemande()
        {
            Rapss rss = Rapss.Parse("123456789", LigneRssH29("123456789"));

            Assert.Equal("00007", rss.NumSejour);
            Assert.Equal("GH01", rss.GHPC);
            // With a FINESS argument, a line from another establishment gives null, not a bean.
            Assert.Null(Rapss.Parse("987654321", LigneRssH29("123456789")));
        }

        [Fact]
        public void TraParseLitUneLigneDe114()
        {
            Tra tra = Tra.Parse(LigneTra114("01022020", "03022020"));

            Assert.Equal("ADM00000000000000001", tra.NoSejourAdministratif);
            Assert.Equal("00042", tra.NoSejour);
            Assert.Equal(10002, tra.SequenceSoussequence);
            Assert.Equal(new DateTime(2020, 2, 1), tra.DateEntreeSejour);
            Assert.Equal(new DateTime(2020, 2, 3), tra.DateSortieSejour);
            Assert.Equal(3, tra.DureeSejour);
        }

        [Fact]
        public void TraParseLitUneLigneDe117()
        {
            string ligne = Ligne(117, (0, "ADM000001"), (18, "00043"), (28, "   4"), (32, "   5"), (64, "10032021"), (74, "10032021"));

            Tra tra = Tra.Parse(ligne);

            Assert.Equal("ADM000001", tra.NoSejourAdministratif);
            Assert.Equal("00043", tra.NoSejour);
            // As with 1 and 2 giving 10002, the fields 4 and 5 are expected as 40005; an entry and
            // exit on the same day give a stay of 1 day.
            Assert.Equal(40005, tra.SequenceSoussequence);
            Assert.Equal(new DateTime(2021, 3, 10), tra.DateEntreeSejour);
            Assert.Equal(1, tra.DureeSejour);
        }

        [Fact]
        public void StaParseLitLesSignatures()
        {
            Sta sta = Sta.Parse(Ligne(60, (0, "123456789"), (9, "00001"), (27, "00002"), (32, "00003ETALON000000001"), (52, "20200201")));

            Assert.Equal("123456789", sta.Finess);
            Assert.Equal("00001", sta.NumSequencielSejour);
            Assert.Equal("00002", sta.SignatureFG);
            Assert.Equal("00003ETALON000000001", sta.SignatureRPSS);
            Assert.Equal("20200201", sta.SignatureControle);
            // SignatureSta is expected to be SignatureFG, SignatureRPSS and SignatureControle
            // joined in that order: "00002" + "00003ETALON000000001" + "20200201".
            Assert.Equal("0000200003ETALON00000000120200201", sta.SignatureSta);
        }

        [Fact]
        public void StaDataParseLignedpaLitLesFinessEtLaSignature()
        {
            StaDATA dpa = StaDATA.ParseLignedpa("123456789;987654321;A;B;C;D;QUATEVI20200201000100020");

            Assert.Equal("123456789", dpa.FinessPMSI);
            Assert.Equal("987654321", dpa.FinessIPE);
            Assert.Equal("QUATEVI20200201000100020", dpa.Signature);
            // A line with only six fields has no signature field and is expected to be rejected.
            Assert.Null(StaDATA.ParseLignedpa("123456789;987654321;A;B;C;D"));
        }

        [Fact]
        public void LigneDeMauvaiseLargeurOuDeVersionInconnueDonneNull()
        {
            // Each line is one character off its accepted width (872, 115, 134, 59) or has an
            // unknown version, so every parse must return null.
            Assert.Null(Ano.Parse(LigneAno("00012", "01022020", "05022020").Substring(1)));
            Assert.Null(Tra.Parse(LigneTra114("01022020", "03022020") + " "));
            Assert.Null(Rapss.Parse(LigneRssH29("123456789").Replace("H29", "H31")));
            Assert.Null(Rapss.Parse(LigneRssH29("123456789").Substring(0, 134)));
            Assert.Null(Sta.Parse(new string('0', 59)));
        }

        [Fact]
        public void DateVideOuIllisibleDonneLaDateParDefaut()
        {
            // A blank entry date gives DATE_DEB_DEFAUT and the invalid "32132020" gives
            // DATE_FIN_DEFAUT.
            Ano ano = Ano.Parse(LigneAno("00012", "        ", "32132020"));
            Tra tra = Tra.Parse(LigneTra114("0102AAAA", "03022020"));

            Assert.Equal(UtilsLoTas.DATE_DEB_DEFAUT, ano.DateEntreeSejour);
            Assert.Equal(UtilsLoTas.DATE_FIN_DEFAUT, ano.DateSortieSejour);
            Assert.Equal(UtilsLoTas.DATE_DEB_DEFAUT, tra.DateEntreeSejour);
            // Only the unreadable date is replaced; the valid exit date is kept.
            Assert.Equal(new DateTime(2020, 2, 3), tra.DateSortieSejour);
        }

        [Fact]
        public void SortieAvantEntreeDonneLesDeuxDatesParDefaut()
        {
            // Entry after exit replaces both dates with the defaults, not just the wrong one.
            Ano ano = Ano.Parse(LigneAno("00012", "05022020", "01022020"));
            Tra tra = Tra.Parse(LigneTra114("05022020", "01022020"));

            Assert.Equal(UtilsLoTas.DATE_DEB_DEFAUT, ano.DateEntreeSejour);
            Assert.Equal(UtilsLoTas.DATE_FIN_DEFAUT, ano.DateSortieSejour);
            Assert.Equal(UtilsLoTas.DATE_DEB_DEFAUT, tra.DateEntreeSejour);
            Assert.Equal(UtilsLoTas.DATE_FIN_DEFAUT, tra.DateSortieSejour);
        }

        [Fact]
        public void DelaiQuiNEstPasUnNombreDonneMoins999()
        {
            // A delay field that is not an integer gives -999 rather than an exception.
            Assert.Equal(-999, Ano.Parse(LigneAno("1 2AB", "01022020", "05022020")).DelaiSejour);
        }
    }
}
