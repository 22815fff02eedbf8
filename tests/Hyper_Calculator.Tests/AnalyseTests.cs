using System.Linq;
using Xunit;

namespace Hyper_Calculator.Tests
{
    public class AnalyseTests : Appareil
    {
        /// <summary>
        /// Each entry is the character followed by the id of its pad button. Any other character c
        /// taps "Button" + c, so '2' taps Button2 and '^' taps ButtonPuissance. Only characters
        /// that have a pad button may appear in an expression.
        /// </summary>
        static readonly string[] touchesDuPavé = { "+ButtonPlus", "-ButtonMoins", "*ButtonMulti", "/ButtonDiv", "(ButtonParOuvre", ")ButtonParFerme", ",ButtonVirgule", "^ButtonPuissance", "XButtonX" };

        /// <summary>Writes an expression into a field through the function pad, then "Valider".</summary>
        void Écrit(string champ, string expression)
        {
            appareil.Do("tap " + champ);
            foreach (char c in expression)
                appareil.Do("tap " + (touchesDuPavé.FirstOrDefault(t => t[0] == c)?.Substring(1) ?? "Button" + c));
            appareil.Do("tap ButtonValider");
        }

        /// <summary>The last row of the iteration table, trimmed cells joined by ';'.</summary>
        string DernièreLigne(string tableau)
        {
            // The table must have at least one row. With none, GetChildAt(-1) gives null and the
            // next line throws.
            var table = (Android.Widget.TableLayout)appareil.Find(tableau);
            var ligne = (Android.Widget.TableRow)table.GetChildAt(table.ChildCount - 1);
            return string.Join(";", Enumerable.Range(0, ligne.ChildCount).Select(j => ((Android.Widget.TextView)ligne.GetChildAt(j)).Text.Trim()));
        }

        [Fact]
        public void CalculDImageDeLaFonction()
        {
            Démarre("menu Affichage", "tap analyseBt", "tap algobt2");
            Touche("TextBoxOpération", "btnX", "btnFonct", "btnPuissance", "btnFonct", "btn2", "btnMoins", "btn2");
            Touche("textBoxX", "btnMoins", "btn1", "btnVirgule", "btn5", "btnEgal");

            Assert.Equal("X^2-2", Texte("TextBoxOpération"));
            // With X = -1,5: (-1,5)^2 - 2 = 2,25 - 2 = 0,25, written with a decimal comma.
            Assert.Equal("0,25", Texte("TextBoxReponse"));
        }

        [Fact]
        public void CalculDImageÉcritDansLExpressionAvantToutChoixDeCase()
        {
            Démarre("menu Affichage", "tap analyseBt", "tap algobt2", "tap btn2", "tap btnPlus", "tap btn3");

            Assert.Equal("2+3", Texte("TextBoxOpération"));
        }

        [Fact]
        public void CalculDImageRéclameLesChamps()
        {
            // Only the expression gets a value here; textBoxX stays empty.
            Démarre("menu Affichage", "tap analyseBt", "tap algobt2", "tap TextBoxOpération", "tap btnY", "tap btnEgal");

            Assert.Equal("ATTENTION: Remplez tous les champs", Dialogue);
        }

        [Fact]
        public void LePavéDeFonctionRefuseXDansUneValeurEtUneExpressionFausse()
        {
            Démarre("menu Affichage", "tap analyseBt", "tap algobt", "tap textBoxX1");
            Assert.False(appareil.Find("ButtonX").Enabled);

            // "2+" is an incomplete expression, so Valider must leave the field empty.
            Touche("Button2", "ButtonPlus", "ButtonValider");
            Assert.True(appareil.Find("textView1").IsShown);
            Assert.Equal("", appareil.Activity.FindViewById<Android.Widget.EditText>(Resource.Id.textBoxX1).Text);
        }

        [Fact]
        public void BissectionTrouveLaRacineÀEpsilonPrès()
        {
            Démarre("menu Affichage", "tap analyseBt", "tap algobt");
            Écrit("textBoxFonction", "X^2-2");
            Écrit("textBoxX1", "1");
            Écrit("textBoxX2", "2");
            appareil.Do("check checkboxArret", "type textBoxEpsilon 0,001", "tap buttonExecuter");

            // At row 10 the bounds are 1/512 ≈ 0,00195 apart, so the midpoint 1,4150390625 is
            // within 1/1024 ≈ 0,00098 of both. That is under epsilon = 0,001, and √2 ≈ 1,41421
            // lies between the bounds.
            Assert.StartsWith("10;1,4140625;1,416015625;1,4150390625", DernièreLigne("pageTab"));
            Assert.Equal("Vider les champs", Texte("buttonExecuter"));
        }

        [Fact]
        public void BissectionÀEpsilonAprèsUnEssaiSansRacineNEstPasBornéeParN()
        {
            Démarre("menu Affichage", "tap analyseBt", "tap algobt");
            Écrit("textBoxFonction", "X^2+1");
            Écrit("textBoxX1", "0");
            Écrit("textBoxX2", "2");
            // X^2+1 never changes sign on [0;2], so this run ends in two dialogs. textBoxX2 keeps
            // 2 for the next run, which must give the same 10 rows as a clean run rather than stop
            // at N = 3.
            appareil.Do("type textBoxN 3", "tap buttonExecuter", "tap \"OK\"", "tap \"OK\"");
            Écrit("textBoxFonction", "X^2-2");
            Écrit("textBoxX1", "1");
            appareil.Do("check checkboxArret", "type textBoxEpsilon 0,001", "tap buttonExecuter");

            Assert.StartsWith("10;1,4140625;1,416015625;1,4150390625", DernièreLigne("pageTab"));
        }

        [Fact]
        public void BissectionGardeUneRacineAtteinteExactement()
        {
            Démarre("menu Affichage", "tap analyseBt", "tap algobt");
            Écrit("textBoxFonction", "X-1");
            Écrit("textBoxX1", "0");
            Écrit("textBoxX2", "2");
            appareil.Do("type textBoxN 2", "tap buttonExecuter");

            // Row 1 bisects [0;2] at 1, where X-1 is exactly 0. Row 2 must then work on [0;1],
            // with midpoint 0,5.
            Assert.StartsWith("2;0;1;0,5", DernièreLigne("pageTab"));
        }

        [Fact]
        public void BissectionRefuseUnEpsilonNulEtSArrêteÀLaPrécisionDeLaMachine()
        {
            Démarre("menu Affichage", "tap analyseBt", "tap algobt");
            Écrit("textBoxFonction", "X^2-2");
            Écrit("textBoxX1", "1");
            Écrit("textBoxX2", "2");
            appareil.Do("check checkboxArret", "type textBoxEpsilon 0", "tap buttonExecuter");
            Assert.Equal("ATTENTION: Saisie incorrecte. Vérifier toutes vos entrées SVP", Dialogue);

            // Near √2, doubles lie about 2,2E-16 apart. The interval therefore cannot shrink to
            // 1E-300.
            appareil.Do("tap \"OK\"", "type textBoxEpsilon 1E-300", "tap buttonExecuter");
            Assert.Equal("ATTENTION: L'algorithme ne converge pas. Vérifier toutes vos entrées SVP", Dialogue);
        }

        [Fact]
        public void BissectionÀNAprèsUnEssaiÀEpsilonSansRacineFaitSesNPas()
        {
            Démarre("menu Affichage", "tap analyseBt", "tap algobt");
            Écrit("textBoxFonction", "X^2+1");
            Écrit("textBoxX1", "0");
            Écrit("textBoxX2", "2");
            appareil.Do("check checkboxArret", "type textBoxEpsilon 10", "tap buttonExecuter", "tap \"OK\"", "tap \"OK\"");
            Assert.True(appareil.Find("textBoxEpsilon").Enabled);

            Écrit("textBoxFonction", "X^2-2");
            Écrit("textBoxX1", "1");
            // "check" toggles the box again, so this run must stop after the 5 steps of textBoxN.
            appareil.Do("check checkboxArret", "type textBoxN 5", "tap buttonExecuter");
            Assert.StartsWith("5;", DernièreLigne("pageTab"));
        }

        [Fact]
        public void LesMéthodesQuiDivergentLeDisent()
        {
            const string message = "ATTENTION: L'algorithme ne converge pas. Vérifier toutes vos entrées SVP";
            Démarre("menu Affichage", "tap analyseBt", "tap algobt3");
            // With G(x) = 2x from 1 the fixed point iterates go 1, 2, 4, 8…
            Écrit("textBoxFonctionF", "X");
            Écrit("textBoxFonctionG", "2*X");
            Écrit("textBoxX0", "1");
            appareil.Do("check checkBoxDérivée", "type textBoxÉpsilon 0,001", "tap buttonExécuter");
            Assert.Equal(message, Dialogue);

            appareil.Do("tap \"OK\"", "menu Affichage", "tap algobt5");
            Écrit("txtNewtonFonctionF", "X");
            // A derivative of 0 leaves Newton no step to take.
            Écrit("txtNewtonFonctionG", "0");
            Écrit("txtNewtonX0", "1");
            appareil.Do("check checkBoxNewtonStopC", "type txtNewtonIterateur 0,001", "tap btnNewtonExecuter");
            Assert.Equal(message, Dialogue);

            appareil.Do("tap \"OK\"", "menu Affichage", "tap algobt6");
            Écrit("textBoxFonctionF", "X^2-1");
            // X^2-1 equals 3 at both -2 and 2, so the first secant is flat.
            Écrit("textBoxX0", "0-2");
            Écrit("textBoxX1", "2");
            appareil.Do("check checkBoxArret", "type textBoxEpsilon 0,001", "tap buttonExécuter");
            Assert.Equal(message, Dialogue);

            appareil.Do("tap \"OK\"", "menu Affichage", "tap algobt4");
            Écrit("textBox_steffenson_functionF", "X");
            // X+1 has no fixed point, and the Aitken denominator x - 2(x+1) + (x+2) is always 0.
            Écrit("textBox_steffenson_functionG", "X+1");
            Écrit("textBox_steffenson_valueX0", "1");
            appareil.Do("check checkbox_steffenson_arret", "type textBox_steffenson_valueEpsilon 0,001", "tap button_Executer_steffenson");
            Assert.Equal(message, Dialogue);
        }

        [Fact]
        public void SteffensonPartantDUnPointFixeYReste()
        {
            Démarre("menu Affichage", "tap analyseBt", "tap algobt4");
            Écrit("textBox_steffenson_functionF", "X");
            Écrit("textBox_steffenson_functionG", "2-X");
            Écrit("textBox_steffenson_valueX0", "1");
            appareil.Do("check checkbox_steffenson_arret", "type textBox_steffenson_valueEpsilon 0,001", "tap button_Executer_steffenson");

            // G(1) = 2-1 = 1, so every value stays 1 and both differences are 0.
            Assert.Equal("1;1;1;1;1;0;0", DernièreLigne("steffenson_table"));
        }

        [Fact]
        public void ViderLesChampsGardeLeTypeDErreur()
        {
            Démarre("menu Affichage", "tap analyseBt", "tap algobt5");
            Écrit("txtNewtonFonctionF", "X^2-2");
            Écrit("txtNewtonFonctionG", "2*X");
            Écrit("txtNewtonX0", "1");
            appareil.Do("check checkBoxNewtonStopC", "type txtNewtonIterateur 0,001", "tap btnNewtonExecuter");
            // 1,4142156862745099 is 577/408, the third Newton step from 1 (1, 3/2, 17/12,
            // 577/408).
            Assert.StartsWith("4;1,4142156862745099", DernièreLigne("begenResultNewton"));

            appareil.Do("tap newtonBtnPrecedant", "tap btnNewtonExecuter");
            Écrit("txtNewtonFonctionF", "X^2-2");
            Écrit("txtNewtonFonctionG", "2*X");
            Écrit("txtNewtonX0", "1");
            appareil.Do("check checkBoxNewtonStopC", "type txtNewtonIterateur 0,001", "tap btnNewtonExecuter");
            // The refilled run must give the same 4 rows, so clearing the fields keeps the kind of
            // error chosen before.
            Assert.StartsWith("4;", DernièreLigne("begenResultNewton"));
        }

        [Fact]
        public void PointFixe()
        {
            Démarre("menu Affichage", "tap analyseBt", "tap algobt3");
            Écrit("textBoxFonctionF", "X");
            Écrit("textBoxFonctionG", "1+1/(1+X)");
            Écrit("textBoxX0", "1");
            appareil.Do("type textBoxN 5", "tap buttonExécuter");

            // G(x) = 1+1/(1+x) has √2 as fixed point. From 1 it gives 1,5; 1,4; 17/12; 41/29 ≈
            // 1,41379; 99/70 ≈ 1,41429.
            Assert.StartsWith("5;1,41379310344828;1,41428571428571", DernièreLigne("tabTableauFixe"));
        }

        [Fact]
        public void Sécantes()
        {
            Démarre("menu Affichage", "tap analyseBt", "tap algobt6");
            Écrit("textBoxFonctionF", "X^2-2");
            Écrit("textBoxX0", "1");
            Écrit("textBoxX1", "2");
            appareil.Do("check checkBoxArret", "type textBoxEpsilon 0,001", "pick comboBoxCritère 1", "tap buttonExécuter");

            // From 1 and 2 the secants give 4/3, 7/5, 58/41 ≈ 1,41463 and 816/577 ≈ 1,41421.
            Assert.StartsWith("4;1,4000000000000001;1,4146341463414633;1,41421143847487", DernièreLigne("pageTab"));
        }

        [Fact]
        public void Steffenson()
        {
            Démarre("menu Affichage", "tap analyseBt", "tap algobt4");
            Écrit("textBox_steffenson_functionF", "X");
            Écrit("textBox_steffenson_functionG", "1+1/(1+X)");
            Écrit("textBox_steffenson_valueX0", "1");
            appareil.Do("type textBox_steffenson_valueN 2", "tap button_Executer_steffenson");

            // The Aitken step from 1 (values 1; 1,5; 1,4) gives 1 - 0,25/(-0,6) = 17/12. Row 2
            // starts there, with G giving 41/29 and then 99/70.
            Assert.StartsWith("2;1,4166666666666665;1,41379310344828;1,41428571428571;1,4142136248948676", DernièreLigne("steffenson_table"));
        }

        [Fact]
        public void UneSaisieIncorrecteEstSignalée()
        {
            Démarre("menu Affichage", "tap analyseBt", "tap algobt5");
            Écrit("txtNewtonFonctionF", "X");
            Écrit("txtNewtonFonctionG", "1");
            Écrit("txtNewtonX0", "1");
            appareil.Do("type txtNewtonN 0", "tap btnNewtonExecuter");

            // N = 0 is refused as an incorrect input.
            Assert.Equal("ATTENTION: Saisie incorrecte. Vérifier toutes vos entrées SVP", Dialogue);
        }
    }
}
