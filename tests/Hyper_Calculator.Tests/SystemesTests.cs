/*
 * Exercises the linear-system screens for Gauss elimination and LU factorisation. Each test picks
 * a method, types the number of unknowns, fills the coefficient grid with Remplit through the pad
 * and validates. It then reads the padded 'x_i = value' cells of the result table, whose rows sit
 * at odd indices. Cases cover an integer system, comma decimals under two cultures, exact
 * fractions, a singular system, a size of zero and a value with too many decimals.
 */
using Xunit;

namespace Hyper_Calculator.Tests
{
    public class SystemesTests : Appareil
    {
        /// <summary>
        /// Fills the grid built in the table: row i of the system is child 1+2i, its cell j child
        /// 1+2j, the right-hand side last.
        /// </summary>
        void Remplit(string tableau, params string[][] lignes)
        {
            // With three unknowns, row 0 of the system fills children 1, 3, 5 and 7 of grid row 1,
            // and the last of these is the right-hand side.
            for (int i = 0; i < lignes.Length; i++)
                for (int j = 0; j < lignes[i].Length; j++)
                    Pavé(tableau + "/" + (1 + 2 * i) + "/" + (1 + 2 * j), lignes[i][j]);
        }

        [Fact]
        public void GaussRésoutLeSystème()
        {
            Démarre("menu Affichage", "tap systemeBt", "tap gaussbt", "type edittext_inc 3", "tap button_valider");
            // The system 2x1 + x2 − x3 = 8, −3x1 − x2 + 2x3 = −11, −2x1 + x2 + 2x3 = −3 has the
            // single solution (2, 3, −1).
            Remplit("gauss_tableau1", new[] { "2", "1", "-1", "8" }, new[] { "-3", "-1", "2", "-11" }, new[] { "-2", "1", "2", "-3" });
            Touche("button_valider");

            Assert.Equal("  x1 = 2   ", Texte("gauss_tableau2/1/0"));
            Assert.Equal("  x2 = 3   ", Texte("gauss_tableau2/3/0"));
            Assert.Equal("  x3 = -1   ", Texte("gauss_tableau2/5/0"));
        }

        [Fact]
        public void GaussLitLesDécimalesEtLeZéroSansLesTronquer()
        {
            Démarre("menu Affichage", "tap systemeBt", "tap gaussbt", "type edittext_inc 2", "tap button_valider");
            // 0,29 x1 = 0,58 gives x1 = 2 when both decimals keep all their digits, and '0,0' must
            // read as zero.
            Remplit("gauss_tableau1", new[] { "0,29", "0,0", "0,58" }, new[] { "0", "1", "3" });
            Touche("button_valider");

            Assert.Equal("  x1 = 2   ", Texte("gauss_tableau2/1/0"));
            Assert.Equal("  x2 = 3   ", Texte("gauss_tableau2/3/0"));
        }

        [Fact]
        public void GaussNeDébordePasSurDesProduitsDeFractions()
        {
            Démarre("menu Affichage", "tap systemeBt", "tap gaussbt", "type edittext_inc 3", "tap button_valider");
            // These coefficients make elimination build large numerators and denominators, and x1
            // must still come out as exactly −3999/15200.
            Remplit("gauss_tableau1", new[] { "13", "28", "29", "-29" }, new[] { "24", "-13", "8", "12" }, new[] { "14", "-20", "14", "25" });
            Touche("button_valider");

            Assert.Equal("  x1 = -3999/15200   ", Texte("gauss_tableau2/1/0"));
        }

        [Fact]
        public void GaussSurUnSystèmeSingulierLaisseLaVariableLibreÀZéro()
        {
            Démarre("menu Affichage", "tap systemeBt", "tap gaussbt", "type edittext_inc 3", "tap button_valider");
            // x1 + 2x3 = 3 and x3 = 1, with an all-zero third row, leave x2 free. x2 is set to 0,
            // so x1 = 3 − 2 = 1.
            Remplit("gauss_tableau1", new[] { "1", "0", "2", "3" }, new[] { "0", "0", "1", "1" }, new[] { "0", "0", "0", "0" });
            Touche("button_valider");

            Assert.Equal("  x1 = 1   ", Texte("gauss_tableau2/1/0"));
            Assert.Equal("  x2 = 0   ", Texte("gauss_tableau2/3/0"));
            Assert.Equal("  x3 = 1   ", Texte("gauss_tableau2/5/0"));
        }

        [Fact]
        public void GaussRefuseUnNombreDInconnuesNul()
        {
            Démarre("menu Affichage", "tap systemeBt", "tap gaussbt", "type edittext_inc 0", "tap button_valider");

            // A count of zero unknowns is refused with a warning dialogue.
            Assert.Equal("ATTENTION:  Vérifier votre saisie", Dialogue);
        }

        [Fact]
        public void LUDonneLUEtLaSolution()
        {
            Démarre("menu Affichage", "tap systemeBt", "tap lubt", "type txt1 2", "tap but1");
            // For [[2, 1], [1, −1]] the multiplier is 1/2, and the pivot left in the second row is
            // −1 − (1/2)·1 = −3/2. With right-hand sides 5 and 1, x1 = 2 and x2 = 1.
            Remplit("tableau1", new[] { "2", "1", "5" }, new[] { "1", "-1", "1" });
            Touche("but1", "but2");

            Assert.Equal("  -3/2      ", Texte("tableau2/2/1"));
            Touche("but3");
            Assert.Equal("  1/2      ", Texte("tableau3/1/1"));
            Touche("but4");
            Assert.Equal("  x1 = 2   ", Texte("tableau4/1/0"));
        }

        [Fact]
        public void LUDUneMatriceUnParUn()
        {
            // For the 1×1 system 4x = 8, the factor shows 4 as its only entry.
            Démarre("menu Affichage", "tap systemeBt", "tap lubt", "type txt1 1", "tap but1");
            Remplit("tableau1", new[] { "4", "8" });
            Touche("but1", "but2");

            Assert.Equal("  4      ", Texte("tableau2/1/0"));
        }

        [Fact]
        public void UnAppareilÀPointDécimalLitLaVirguleDuPavé()
        {
            Démarre("menu Affichage", "tap systemeBt", "tap gaussbt", "type edittext_inc 1", "tap button_valider");
            // The culture changes after the screen opens, and 0,5 x1 = 1 must still give 2 in both
            // Gauss and LU.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            Remplit("gauss_tableau1", new[] { "0,5", "1" });
            Touche("button_valider");
            Assert.Equal("  x1 = 2   ", Texte("gauss_tableau2/1/0"));

            appareil.Do("menu Affichage", "tap lubt", "type txt1 1", "tap but1");
            Remplit("tableau1", new[] { "0,5", "1" });
            Touche("but1", "but4");
            Assert.Equal("  x1 = 2   ", Texte("tableau4/1/0"));
        }

        [Fact]
        public void UneCaseIllisibleArrêteLeCalculSansPlanter()
        {
            Démarre("menu Affichage", "tap systemeBt", "tap gaussbt", "type edittext_inc 1", "tap button_valider");
            // A decimal with a 1 in the 33rd place cannot be read, so the calculation stops, the
            // button turns to 'Recommencer' and a warning appears. The LU screen reacts the same
            // way once the dialogue is closed.
            Remplit("gauss_tableau1", new[] { "0," + new string('0', 31) + "1", "5" });
            Touche("button_valider");
            Assert.Equal("Recommencer", Texte("button_valider"));
            Assert.StartsWith("ATTENTION: ", Dialogue);

            appareil.Do("tap \"OK\"", "menu Affichage", "tap lubt", "type txt1 1", "tap but1");
            Remplit("tableau1", new[] { "0," + new string('0', 31) + "1", "5" });
            Touche("but1");
            Assert.Equal("Recommencer", Texte("but1"));
        }

        [Fact]
        public void InfoSOuvre()
        {
            // The info page is reached from Paramètres and shows the application name in its first
            // cell.
            Démarre("menu Paramètres", "tap infobt");

            Assert.Equal("Info", Titre);
            Assert.Equal("Hyper_Calculator", Texte("placeDaffichage/0/0"));
        }
    }
}
