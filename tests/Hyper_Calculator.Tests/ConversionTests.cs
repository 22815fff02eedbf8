/*
 * Drives the unit converter screen through the shared device harness. Each test starts the app and
 * opens the converter from the Affichage menu. Convertit then picks a category and the two units
 * by list position, types digit keys, presses equal and reads textResul. Each result is checked as
 * the shown text with its unit name, so rounding and the decimal separator are checked as well.
 */
using Xunit;

namespace Hyper_Calculator.Tests
{
    public class ConversionTests : Appareil
    {
        // Positions in the unit arrays of Resources/values/arrays.xml.
        string Convertit(string catégorie, int départ, int arrivée, params string[] touches)
        {
            appareil.Do("tap " + catégorie, "pick comboSystDep " + départ, "pick comboSystAriv " + arrivée);
            Touche(touches);
            Touche("buttonEgale");
            string résultat = Texte("textResul");
            // buttonON is tapped only after the result is read, so the chained calls in
            // LesTablesDeFacteurs each start from the state this leaves.
            Touche("buttonON");
            return résultat;
        }

        [Fact]
        public void LesTablesDeFacteurs()
        {
            Démarre("menu Affichage", "tap conversorbt");

            Assert.Equal("907,184 Gramme", Convertit("buttonMasse", 12, 6, "button2"));
            Assert.Equal("100 Litre", Convertit("buttonVolume", 1, 3, "button1"));
            Assert.Equal("10 Litre", Convertit("buttonVolume", 2, 3, "button1"));
            Assert.Equal("2,54 Centimètre", Convertit("buttonLongueur", 13, 5, "button1"));
            // Two keys build the input: button3 then button6 enter 36, which converts to 1,5
            // Jours.
            Assert.Equal("1,5 Jours", Convertit("buttonTemps", 3, 2, "button3", "button6"));
        }

        [Fact]
        public void UnAppareilÀPointDécimalLitLaVirguleDesTouches()
        {
            Démarre("menu Affichage", "tap conversorbt");
            // The culture changes only after startup. The keys button1, buttonPoint and button5
            // enter 1.5, and the expected 680.388 carries a point.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-US");

            Assert.Equal("680.388 Gramme", Convertit("buttonMasse", 12, 6, "button1", "buttonPoint", "button5"));
        }

        [Fact]
        public void LaTempérature()
        {
            Démarre("menu Affichage", "tap conversorbt");

            Assert.Equal("212 Fahrenheit", Convertit("buttonTempé", 0, 1, "button1", "button0", "button0"));
            // The sign key comes first, before the digits 4 and 0.
            Assert.Equal("-40 Fahrenheit", Convertit("buttonTempé", 0, 1, "buttonPlsMns", "button4", "button0"));
        }

        [Fact]
        public void LesAngles()
        {
            Démarre("menu Affichage", "tap conversorbt");

            // 180 from position 0 gives pi to six decimals, so the shown result is rounded.
            Assert.Equal("3,141593 Radians", Convertit("buttonAngle", 0, 1, "button1", "button8", "button0"));
            Assert.Equal("90 Degré", Convertit("buttonAngle", 2, 0, "button1", "button0", "button0"));
        }

        [Fact]
        public void UnSecondEgalReconvertitLaMêmeValeur()
        {
            Démarre("menu Affichage", "tap conversorbt", "tap buttonMasse", "pick comboSystDep 6", "pick comboSystAriv 3", "tap button1", "tap buttonEgale");
            Assert.Equal("0,001 Kilogramme", Texte("textResul"));

            // Only the arrival unit changes. The 1 typed earlier is kept after equal, so 0,001
            // Kilogramme becomes 1000 Milligramme.
            appareil.Do("pick comboSystAriv 9", "tap buttonEgale");
            Assert.Equal("1000 Milligramme", Texte("textResul"));
        }

        [Fact]
        public void UneSaisieVideEstRefusée()
        {
            Démarre("menu Affichage", "tap conversorbt", "tap buttonPression", "tap buttonEgale");

            // Equal with no digit typed raises the warning dialog instead of a result.
            Assert.Equal("ATTENTION: Saisie incorrecte, réessayez SVP", Dialogue);
        }
    }
}
