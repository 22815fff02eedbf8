/*
 * Checks the programmer screen. Calcule resets, chooses the word size, start base and arrival base
 * by spinner position, types keys and presses result, then reads the answer line with its "= "
 * prefix. The word size sets padding and how a full-width number is read as signed. Errors show
 * Erreur and a warning dialog.
 */
using Android.Widget;
using Xunit;

namespace Hyper_Calculator.Tests
{
    public class ProgrammeurTests : Appareil
    {
        // Items of the spinners: Bits 8, 16, 32, 64; Base 10, 2, 8, 16.
        string Calcule(string bits, string départ, string arrivée, params string[] touches)
        {
            // buttonReset comes first, so each call starts from an empty operation.
            appareil.Do("tap buttonReset", "pick spinnerBit " + bits, "pick spinnerBaseDep " + départ, "pick spinnerBaseAriv " + arrivée);
            Touche(touches);
            Touche("buttonResult");
            return Texte("editTextReponse");
        }

        [Fact]
        public void UnNombreSeConvertitDUneBaseÀLAutre()
        {
            Démarre("menu Affichage", "tap proBt");

            // On 8 bits, 255 gives 11111111 in base 2, 11 is padded to the two hex digits 0B, and
            // 0 in base 2 is padded to 00000000. On 32 bits, FFFFFFFF reads as 4294967295.
            Assert.Equal("= 11111111", Calcule("0", "0", "1", "button2", "button5", "button5"));
            Assert.Equal("= 0B", Calcule("0", "0", "3", "button1", "button1"));
            Assert.Equal("= 377", Calcule("0", "0", "2", "button2", "button5", "button5"));
            Assert.Equal("= 00000000", Calcule("0", "0", "1", "button0"));
            Assert.Equal("= 4294967295", Calcule("3", "3", "0", "buttonF", "buttonF", "buttonF", "buttonF", "buttonF", "buttonF", "buttonF", "buttonF"));
        }

        [Fact]
        public void LaPlusPetiteValeurDUnMotSeLit()
        {
            Démarre("menu Affichage", "tap proBt");

            // A set top bit reads as negative: binary 10000000 on 8 bits is -128, and hex 8000 on
            // 16 bits is -32768.
            Assert.Equal("= -128", Calcule("0", "1", "0", "button1", "button0", "button0", "button0", "button0", "button0", "button0", "button0"));
            Assert.Equal("= -32768", Calcule("1", "3", "0", "button8", "button0", "button0", "button0"));
        }

        [Fact]
        public void UnOctalNégatifSurNeufChiffresTientDansLeMot()
        {
            Démarre("menu Affichage", "tap proBt");

            // Octal 144 is 100, so -144 gives -100.
            Assert.Equal("= -100", Calcule("0", "2", "0", "buttonMoins", "button1", "button4", "button4"));
        }

        [Fact]
        public void LesChiffresQueLaBaseNAPasSontDésactivés()
        {
            // Start base position 1 is base 2, so only 0 and 1 stay enabled.
            Démarre("menu Affichage", "tap proBt", "pick spinnerBaseDep 1");

            Assert.True(appareil.Find("button1").Enabled);
            Assert.False(appareil.Find("button2").Enabled);
            Assert.False(appareil.Find("buttonA").Enabled);
        }

        [Fact]
        public void LesOpérationsAvecParenthèses()
        {
            Démarre("menu Affichage", "tap proBt");

            // 3-(1-3) = 5, the doubled sign in 5+-3 gives 2, hex (F)+1 = 16, octal (3)+1 = 4, and
            // -1 on 8 bits shown in hex gives FF.
            Assert.Equal("= 5", Calcule("0", "0", "0", "button3", "buttonMoins", "buttonParenth", "button1", "buttonMoins", "button3", "buttonParenth2"));
            Assert.Equal("= 2", Calcule("0", "0", "0", "button5", "buttonPlus", "buttonMoins", "button3"));
            Assert.Equal("= 16", Calcule("0", "3", "0", "buttonParenth", "buttonF", "buttonParenth2", "buttonPlus", "button1"));
            Assert.Equal("= 4", Calcule("0", "2", "0", "buttonParenth", "button3", "buttonParenth2", "buttonPlus", "button1"));
            Assert.Equal("= FF", Calcule("0", "0", "3", "buttonMoins", "button1"));
        }

        [Fact]
        public void LesErreursSontSignalées()
        {
            Démarre("menu Affichage", "tap proBt");

            Assert.Equal("Erreur", Calcule("0", "0", "0", "button5", "buttonPlus"));
            Assert.Equal("ATTENTION: There is error in your operation. Please correct", Dialogue);

            appareil.Do("tap \"OK\"");
            // 1FF needs 9 bits, more than the 8-bit word holds.
            Assert.Equal("Erreur", Calcule("0", "3", "0", "button1", "buttonF", "buttonF"));
            Assert.StartsWith("ATTENTION: Représentation du nombre sur 8 bits impossible", Dialogue);

            // OK dismisses each dialog before the next step.
            appareil.Do("tap \"OK\"", "tap buttonReset", "tap buttonMultiply");
            Assert.Equal("ATTENTION: Pas de MULTIPLICATION en début d'opération", Dialogue);
        }
    }
}
