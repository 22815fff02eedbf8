/*
 * Drives the simplex screen end to end. Each test enters a linear program through Problème,
 * presses a solve or dual button, then pages back with Résultats and compares the last table's
 * results row, written as a semicolon-terminated string, with the known optimum. Problème and
 * Résultats both depend on grid addresses in tableLayout1 and RatiosConteneur, so a change to the
 * screen's layout breaks them together. Decimal inputs are typed with a comma and are also checked
 * under an en-US culture.
 */
using Xunit;

namespace Hyper_Calculator.Tests
{
    public class SimplexeTests : Appareil
    {
        /// <summary>
        /// Enters the problem: the objective, then each constraint with its sign (0 ≤, 1 ≥, 2 =)
        /// and its right-hand side, cell by cell through the numeric pad.
        /// </summary>
        void Problème(bool minimiser, string[] objectif, params (string[] coefficients, int signe, string second)[] contraintes)
        {
            // The constraint and unknown counts are typed and validated first, because every cell
            // address below assumes a grid of that size.
            appareil.Do("menu Affichage", "tap optimisationBt", "tap simplexebt",
                "type textBoxContrainte " + contraintes.Length, "type textBoxInconnus " + objectif.Length, "tap buttonValider");
            if (minimiser)
                appareil.Do("pick tableLayout1/1/0 1");
            // Objective coefficients sit in row 1 at every other column from 2, so with two
            // unknowns they go to columns 2 and 4.
            for (int j = 0; j < objectif.Length; j++)
                Pavé("tableLayout1/1/" + (2 + 2 * j), objectif[j]);
            // Constraint k, counted from 1, uses row 1+2k. With two unknowns, constraint 1 puts
            // its coefficients in columns 2 and 4 of row 3, its sign picker in column 6 and its
            // right-hand side in column 7.
            for (int k = 1; k <= contraintes.Length; k++)
            {
                var (coefficients, signe, second) = contraintes[k - 1];
                for (int i = 0; i < coefficients.Length; i++)
                    Pavé("tableLayout1/" + (1 + 2 * k) + "/" + (2 + 2 * i), coefficients[i]);
                appareil.Do("pick tableLayout1/" + (1 + 2 * k) + "/" + (2 + 2 * objectif.Length) + " " + signe);
                Pavé("tableLayout1/" + (1 + 2 * k) + "/" + (3 + 2 * objectif.Length), second);
            }
        }

        /// <summary>Pages back to the last table and reads its results row.</summary>
        string Résultats(int pagesAvant = 3)
        {
            for (int k = 0; k < pagesAvant; k++)
                Touche("buttonGauche");
            // The results are the fourth child of the first table. Cell 0 is skipped, and each
            // later cell is trimmed and followed by ';', so two values and Z give a string such as
            // '2;6;36;'.
            var ligne = (Android.Widget.TableRow)appareil.Find("RatiosConteneur/0/3");
            string valeurs = "";
            for (int j = 1; j < ligne.ChildCount; j++)
                valeurs += ((Android.Widget.TextView)ligne.GetChildAt(j)).Text.Trim() + ";";
            return valeurs;
        }

        [Fact]
        public void RésoudreDonneLOptimum()
        {
            Démarre();
            // This maximises 3x1 + 5x2 under x1 ≤ 4, 2x2 ≤ 12 and 3x1 + 2x2 ≤ 18. The optimum is
            // x1 = 2, x2 = 6, Z = 6 + 30 = 36.
            Problème(false, new[] { "3", "5" }, (new[] { "1", "0" }, 0, "4"), (new[] { "0", "2" }, 0, "12"), (new[] { "3", "2" }, 0, "18"));
            Touche("buttonResoudre");

            Assert.Equal("Système standard", Texte("textNumTableau"));
            Assert.Equal("2;6;36;", Résultats());
        }

        [Fact]
        public void UnAppareilÀPointDécimalLitLesSecondsMembresDécimaux()
        {
            Démarre();
            // The culture switches to en-US after start-up, and '1,5' must still read as one and a
            // half. That gives 3/2, 5/2 and Z = 4 as fractions.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            Problème(false, new[] { "1", "1" }, (new[] { "1", "0" }, 0, "1,5"), (new[] { "0", "1" }, 0, "2,5"));
            Touche("buttonResoudre");

            Assert.Equal("3/2;5/2;4;", Résultats());
        }

        [Fact]
        public void DualiserConstruitEtRésoutLeDual()
        {
            Démarre();
            // This maximises x1 + 3x2 with x1 + x2 ≤ 4. Its dual minimises 4y with y ≥ 1 and y ≥
            // 3, so y = 3 and the value is 12. The dual's results are read four pages back.
            Problème(false, new[] { "1", "3" }, (new[] { "1", "1" }, 0, "4"));
            Touche("buttonDual");
            Assert.True(appareil.Find("tableLayoutDual").IsShown);

            Touche("buttonDualResoudre");
            Assert.Equal("3;12;", Résultats(4));
        }

        [Fact]
        public void LesFlèchesParcourentLesTableauxEtRecommencerRepart()
        {
            Démarre();
            Problème(false, new[] { "1" }, (new[] { "1" }, 0, "4"));
            // The right arrow stays hidden until a problem is solved.
            Assert.False(appareil.Find("buttonDroit").IsShown);

            Touche("buttonResoudre", "buttonDroit");
            Assert.Equal("Tableau 1", Texte("textNumTableau"));
            Touche("buttonDroit", "buttonDroit");
            Assert.Equal("Premier tableau", Android.App.StandIn.LastToast);

            // buttonValider then resets the screen: its label returns to 'Continuer' and the
            // constraint count is emptied.
            Touche("buttonValider");
            Assert.Equal("Continuer", Texte("buttonValider"));
            Assert.Equal("", Texte("textBoxContrainte"));
        }

        /// <summary>
        /// In the first case, sign 2 makes x1 = 2 an equality. In the second, a negative cost gives
        /// Z = -4 at x1 = 4. In the third, 1,15 is kept exact as 23/20 for Z at x1 = 1.
        /// </summary>
        [Theory]
        [InlineData(true, "1", 2, "2", "2;2;")]                  // min x1, x1 = 2 : l'égalité tient
        [InlineData(true, "-1", 0, "4", "4;-4;")]                // min -x1, x1 ≤ 4 : Z négatif
        [InlineData(false, "1,15", 0, "1", "1;23/20;")]          // décimale sans troncature
        public void ContraintesSignesEtDécimales(bool minimiser, string coût, int signe, string second, string attendu)
        {
            Démarre();
            Problème(minimiser, new[] { coût }, (new[] { "1" }, signe, second));
            Touche("buttonResoudre");

            Assert.Equal(attendu, Résultats());
        }

        [Fact]
        public void LesColonnesÀÉgalitéEtLesTermesSansMSontDépartagés()
        {
            Démarre();
            // x1 and x3 have identical columns, so Z = 34 is reached with the 4 on either one. The
            // expected row fixes x3 = 4 with x2 = 6, and the ≥ row holds with equality: -6 + 12 =
            // 6.
            Problème(false, new[] { "1", "5", "1" }, (new[] { "3", "-1", "3" }, 1, "6"), (new[] { "1", "1", "1" }, 0, "10"));
            Touche("buttonResoudre");
            Assert.Equal("0;6;4;34;", Résultats());
        }

        [Fact]
        public void LeTestDArrêtVoitLesTermesSansM()
        {
            Démarre();
            // The two ≥ rows force x1 = x2, and x1 ≤ 5 then gives x1 = x2 = 5 with Z = 2·5 = 10.
            Problème(false, new[] { "0", "2" }, (new[] { "1", "-1" }, 1, "0"), (new[] { "-1", "1" }, 1, "0"), (new[] { "1", "0" }, 0, "5"));
            Touche("buttonResoudre");
            Assert.Equal("5;5;10;", Résultats());
        }
    }
}
