/*
 * Drives the scientific keypad. Keys build the text in textBoxOpération, and the equal key writes
 * "= " and the value to textBoxRéponse. Errors turn the fields red and raise a warning dialog;
 * EnRouge checks this by comparing the current text color with red. Further tests cover the cursor
 * position for inserted functions, the angle unit recalculating the expression, Fix rounding, Ans,
 * and the history file save.Calc in the per-test storage folder.
 */
using System.IO;
using Android.App;
using Android.Graphics;
using Android.Widget;
using Xunit;

namespace Hyper_Calculator.Tests
{
    public class ScientifiqueTests : Appareil
    {
        bool EnRouge(string id) => ((TextView)appareil.Find(id)).CurrentTextColor == Color.Red.ToArgb();

        [Fact]
        public void LesTouchesCalculentLExpression()
        {
            Démarre();
            // The keys give 2+3*(4-1), so add is +, przu is *, opback opens a parenthesis and
            // brace closes one.
            Touche("btn2", "add", "btn3", "przu", "opback", "btn4", "moins", "btn1", "brace", "bouton_egal");

            Assert.Equal("2+3*(4-1)", Texte("textBoxOpération"));
            Assert.Equal("= 11", Texte("textBoxRéponse"));
        }

        [Fact]
        public void LesFonctionsEtLeursMultiplicationsImplicites()
        {
            Démarre();
            // trigger is tapped before each function key. A * is inserted between 2, π and √, and
            // ! applies to √(9) = 3, so 2*π*6 ≈ 37,699.
            Touche("btn2", "trigger", "pi", "racine", "trigger", "btn9", "brace", "trigger", "factoriel", "bouton_egal");

            Assert.Equal("2*π*√(9)!", Texte("textBoxOpération"));
            Assert.StartsWith("= 37,699", Texte("textBoxRéponse"));
        }

        [Fact]
        public void UneFonctionOuEAvecLeCurseurAuDébut()
        {
            Démarre("tap btn2");
            var boîte = (EditText)appareil.Find("textBoxOpération");
            boîte.SetSelection(0);
            // With the cursor at the start, the function goes before 2 with no closing
            // parenthesis.
            Touche("trigger", "btncos", "trigger");
            Assert.Equal("Cos(2", boîte.Text);

            boîte.SetSelection(0);
            // E typed at the start gets a leading 1.
            Touche("E");
            Assert.Equal("1ECos(2", boîte.Text);
        }

        [Fact]
        public void SansStockageLaCalculatriceDémarreEtCalcule()
        {
            System.Environment.SetEnvironmentVariable("EXTERNAL_STORAGE", "/proc/sys"); // aucun fichier ne s'y crée
            appareil = Launcher.Device.Start();
            Assert.StartsWith("ATTENTION: ", Dialogue);

            appareil.Do("tap \"OK\"", "tap btn2", "tap add", "tap btn3", "tap bouton_egal");
            Assert.Equal("= 5", Texte("textBoxRéponse"));
            // The calculation still shows 5, and then a new warning appears.
            Assert.StartsWith("ATTENTION: ", Dialogue);
        }

        [Fact]
        public void UneExpressionFausseEstEnRougeAvecSonMessage()
        {
            Démarre();
            Touche("btn2", "add", "przu", "btn3", "bouton_egal");

            Assert.Equal("ERREUR", Texte("textBoxRéponse"));
            Assert.True(EnRouge("textBoxOpération") && EnRouge("textBoxRéponse"));
            Assert.Equal("ATTENTION: ERREUR !!!!! Il y a une erreur dans votre calcul", Dialogue);
        }

        [Fact]
        public void UneDivisionParZéroDonneErreur()
        {
            Démarre();
            // On screen, division by zero shows Erreur in red, where the evaluator alone gives
            // +Infini.
            Touche("btn1", "division", "btn0", "bouton_egal");

            Assert.Equal("Erreur", Texte("textBoxRéponse"));
            Assert.True(EnRouge("textBoxRéponse"));
        }

        [Fact]
        public void UneToucheQuiNePeutPasCommencerLeDit()
        {
            Démarre("tap brace");
            Assert.Equal("ATTENTION: Erreur, pas de signe en début d'opérations", Dialogue);

            // pgcd at the start gives a toast rather than a dialog, and nothing is added.
            appareil.Do("tap \"OK\"", "tap trigger", "tap btnpgcd");
            Assert.Equal("ERREUR !!! Pas de signe en début d'opération", StandIn.LastToast);
            Assert.Equal("", Texte("textBoxOpération"));
        }

        [Fact]
        public void LUnitéDAngleRecalculeLExpression()
        {
            Démarre();
            // The first btndrg tap gives Deg and recalculates Sin(30) as 0,5.
            Touche("trigger", "btnsin", "trigger", "btn3", "btn0", "brace", "btndrg");

            Assert.Equal("Deg", Texte("labelDRG"));
            Assert.Equal("= 0,5", Texte("textBoxRéponse"));

            // The second tap gives Rad. The trailing minus leaves the expression incomplete, so
            // the recalculation gives Erreur.
            Touche("moins", "btndrg");
            Assert.Equal("Rad", Texte("labelDRG"));
            Assert.Equal("= Erreur", Texte("textBoxRéponse"));
        }

        [Fact]
        public void FixArrondiLaRéponseEtAnsLaReprend()
        {
            Démarre();
            // fixe then 2 rounds 2/3 to two decimals, shown without "= ".
            Touche("btn2", "division", "btn3", "bouton_egal", "fixe", "btn2");
            Assert.Equal("0,67", Texte("textBoxRéponse"));

            // fixe again restores full precision, and Ans also copies the answer into the
            // operation box.
            Touche("fixe", "btnans");
            Assert.Equal("= 0,666666666666667", Texte("textBoxRéponse"));
            Assert.Equal("0,666666666666667", Texte("textBoxOpération"));
        }

        [Fact]
        public void LHistoriqueSeLitDansMémoireEtSeSupprime()
        {
            Démarre();
            Touche("btn6", "przu", "btn7", "bouton_egal");
            appareil.Do("menu Outils", "tap algobt7");

            Assert.Equal("Mémoire", Titre);
            // Row 2 holds the first entry: its number, expression and result, each padded with two
            // spaces.
            Assert.Equal("  1  ", Texte("tableM/2/0"));
            Assert.Equal("  6*7  ", Texte("tableM/2/1"));
            Assert.Equal("  = 42  ", Texte("tableM/2/2"));

            // algobt8 deletes the history and its file.
            appareil.Do("menu Outils", "tap algobt8");
            Assert.Equal("INFORMATION: Sauvegarde correctement supprimée", Dialogue);
            Assert.False(File.Exists(Path.Combine(stockage, "save.Calc")));
        }
    }
}
