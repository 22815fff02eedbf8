/*
 * Checks the statistics screen reached through Affichage and statbt. Values are entered one at a
 * time through the numeric pad and buttonOK, and the result boxes are read after each addition,
 * deletion or list edit.
 */
using Android.App;
using Xunit;

namespace Hyper_Calculator.Tests
{
    public class StatistiqueTests : Appareil
    {
        /// <summary>
        /// Each value is typed through the pad into textBoxValeurs and recorded when buttonOK is
        /// tapped.
        /// </summary>
        void Enregistre(string valeur)
        {
            Pavé("textBoxValeurs", valeur);
            Touche("buttonOK");
        }

        [Fact]
        public void LesValeursDonnentLesRésultats()
        {
            Démarre("menu Affichage", "tap statbt");
            Enregistre("2");
            Assert.Equal("0", Texte("textBoxEtendue"));

            // With 2 and 4 the sum is 6 and the squares total 4 + 16 = 20. The mean is 3, the
            // variance is 20/2 − 3² = 1, the range is 4 − 2 = 2, and textBoxMém shows 4.
            Enregistre("4");
            Assert.Equal("2", Texte("textBoxN"));
            Assert.Equal("4", Texte("textBoxMém"));
            Assert.Equal("6", Texte("textBoxSomme"));
            Assert.Equal("20", Texte("textBoxCarré"));
            Assert.Equal("3", Texte("textBoxMoyenne"));
            Assert.Equal("1", Texte("textBoxVariance"));
            Assert.Equal("1", Texte("textBoxEcart"));
            Assert.Equal("2", Texte("textBoxEtendue"));
        }

        [Fact]
        public void UnAppareilÀPointDécimalLitLaVirguleDuPavé()
        {
            Démarre("menu Affichage", "tap statbt");
            // The comma typed on the pad is read as a decimal separator even under en-US, and the
            // mean is displayed with a point.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            Enregistre("1,5");

            Assert.Equal("1.5", Texte("textBoxMoyenne"));
        }

        [Fact]
        public void LePavéDesStatistiquesNaNiMoinsNiDivision()
        {
            Démarre("menu Affichage", "tap statbt", "tap textBoxValeurs");

            Assert.False(appareil.Find("btnFsoustraire").Enabled);
            Assert.False(appareil.Find("btnFdiviser").Enabled);
        }

        [Fact]
        public void SupprimerEtViderRetirentLesValeurs()
        {
            Démarre("menu Affichage", "tap statbt");
            Enregistre("2");
            Enregistre("4");

            // buttonSupprimer drops the most recent value, so N falls to 1 and the sum to 2.
            // Deleting once the list is empty shows a message instead.
            Touche("buttonSupprimer");
            Assert.Equal("1", Texte("textBoxN"));
            Assert.Equal("2", Texte("textBoxSomme"));

            Touche("buttonSupprimer", "buttonSupprimer");
            Assert.Equal("Plus aucun élément en mémoire", StandIn.LastToast);

            Enregistre("5");
            Touche("buttonVider");
            Assert.Equal("", Texte("textBoxN"));
        }

        [Fact]
        public void LaListeSeModifieEtSeRelit()
        {
            Démarre("menu Affichage", "tap statbt");
            Enregistre("2");
            Enregistre("4");
            // In the list, row 3 holds the second value and row 1 the first. Changing 4 to 6 and
            // then deleting 2 leaves a single value of 6.
            appareil.Do("tap buttonVoir", "tap Tableau/3/0", "menu Modifier", "tap \"6\"", "tap \"OK\"",
                "tap Tableau/1/0", "menu Supprimer", "tap buttonVoir");

            Assert.Equal("1", Texte("textBoxN"));
            Assert.Equal("6", Texte("textBoxSomme"));

            appareil.Do("tap buttonVoir", "tap Tableau/1/0", "menu Supprimer", "tap buttonVoir");
            Assert.Equal("", Texte("textBoxN"));
            Assert.Equal("", Texte("textBoxSomme"));
        }
    }
}
