/*
 * Exercises saving, listing and reusing formulas through the Outils menu. Enregistre opens the
 * save entry, types keys and confirms. Later steps read a saved formula back in three ways: from
 * formula.Rix in the per-test storage folder, from the Mes formules table, or by number in the
 * use-formula screen, where its variables get values before the calculation.
 */
using System.IO;
using Android.Widget;
using Xunit;

namespace Hyper_Calculator.Tests
{
    public class FormulesTests : Appareil
    {
        void Enregistre(params string[] touches)
        {
            appareil.Do("menu Outils");
            // The formula section toggles on each tap, so it is opened only when its save button
            // is hidden. Without this check, a second Enregistre in the same test would close the
            // section.
            if (!appareil.Find("enregistreformulebt").IsShown)
                Touche("formulaBt");
            Touche("enregistreformulebt", "B_G21");
            Touche(touches);
            Touche("B_G20");
            appareil.Do("tap \"OK\"");
        }

        [Fact]
        public void EnregistrerUneFormuleLAjouteAuFichier()
        {
            Démarre();
            Enregistre("B_G10", "buttonFois", "button2", "buttonPlus", "B_G11");

            Assert.Equal("M*2+N", Texte("textBoxOpération"));
            using var lecteur = new BinaryReader(File.OpenRead(Path.Combine(stockage, "formula.Rix")));
            // The file is read with BinaryReader.ReadString, a length-prefixed string. Its record
            // starts with the formula number, then the formula, each followed by &.
            Assert.StartsWith("1&M*2+N&", lecteur.ReadString());
        }

        [Fact]
        public void SansStockageEnregistrerLeDitSansConfirmer()
        {
            // Storage points at a folder where no file can be created. Device.Start is called
            // directly, so the temporary folder is never used.
            System.Environment.SetEnvironmentVariable("EXTERNAL_STORAGE", "/proc/sys"); // aucun fichier ne s'y crée
            appareil = Launcher.Device.Start();
            // The first OK dismisses the warning that appears at startup without storage.
            appareil.Do("tap \"OK\"", "menu Outils", "tap formulaBt", "tap enregistreformulebt", "tap \"OK\"", "tap B_G10", "tap B_G20");

            Assert.StartsWith("ATTENTION: ", Dialogue);
        }

        [Fact]
        public void UneFormuleVideEstRefusée()
        {
            Démarre("menu Outils", "tap formulaBt", "tap enregistreformulebt", "tap B_G20");

            Assert.Equal("ATTENTION: Aucune formule saisie. Réessayer", Dialogue);
        }

        [Fact]
        public void MesFormulesLesListeAvecLeurNuméro()
        {
            Démarre();
            Enregistre("button2", "buttonPlus", "button3");
            Enregistre("fonctionbuttonimage", "fonctionbuttonrac", "fonctionbuttonimage", "B_G16", "ParenFerm");
            appareil.Do("menu Outils", "tap mesformulesbt");

            // Row 3 holds the second saved formula, whose keys give √(X). Each cell is padded with
            // two spaces on each side.
            Assert.Equal("  2  ", Texte("tableLayoutmonrep/3/0"));
            Assert.Equal("  √(X)  ", Texte("tableLayoutmonrep/3/1"));
        }

        [Fact]
        public void UtiliserUneFormuleAvecSesVariables()
        {
            Démarre();
            Enregistre("B_G10", "buttonFois", "button2", "buttonPlus", "B_G11");
            Enregistre("button2", "buttonPlus", "button3");
            appareil.Do("menu Outils", "tap useformulebt", "type udf_num 1", "tap udf_okBtn",
                "type udf_Variables/0/1 3", "type udf_Variables/2/1 -1,5", "tap udf_Btn_Calcul");
            Assert.Equal("4,5", Texte("udf_Résultat"));

            // CLEAR lets a second number be loaded. Formula 2 is 2+3 with no variable, so no value
            // is typed.
            appareil.Do("tap udf_CLEAR", "type udf_num 2", "tap udf_okBtn", "tap udf_Btn_Calcul");
            Assert.Equal("5", Texte("udf_Résultat"));
        }

        [Fact]
        public void UnNuméroInconnuOuUneValeurFausseLeDisent()
        {
            Démarre();
            Enregistre("B_G16");
            // Only one formula exists, so number 7 is refused.
            appareil.Do("menu Outils", "tap useformulebt", "type udf_num 7", "tap udf_okBtn");
            Assert.Equal("ATTENTION: Entrez un nombre valide", Dialogue);

            // The letter value is refused only when Calcul is pressed.
            appareil.Do("tap \"OK\"", "type udf_num 1", "tap udf_okBtn", "type udf_Variables/0/1 abc", "tap udf_Btn_Calcul");
            Assert.Equal("ATTENTION: Valeurs erronées. Réessayer", Dialogue);
        }

        [Fact]
        public void FormuleGénéraleMontreChaqueFiche()
        {
            Démarre("menu Outils", "tap formulaBt", "tap formulegenebt", "tap Button3", "check radioButtonVec2");

            Assert.True(appareil.Find("layoutvecteurn").IsShown);
            Assert.Equal(Resource.Drawable.PointVecteur, ((ImageView)appareil.Find("imageVecteur")).ImageResource);

            // ButtonRetourUp goes back to the list of sheets, and the vector layout is hidden on
            // the limit sheet.
            appareil.Do("tap ButtonRetourUp", "tap Button5", "check radioButtonL1");
            Assert.False(appareil.Find("layoutvecteurn").IsShown);
            Assert.Equal(Resource.Drawable.DefLim, ((ImageView)appareil.Find("imageLim")).ImageResource);
        }

        [Fact]
        public void AideSOuvre()
        {
            Démarre("menu Paramètres", "tap aidebt");

            Assert.Equal("Aide", Titre);
            Assert.Equal("Aide", Texte("placeDaffichage/0/0"));
        }
    }
}
