/*
 * Checks navigation of the main screen: the startup screen, sections that toggle, and menu panels
 * that close back onto the current screen and restore its title. It also covers the exit dialog,
 * closed options that show an information dialog, and the site button handing a view intent to the
 * system.
 */
using Android.App;
using Android.Views;
using Xunit;

namespace Hyper_Calculator.Tests
{
    public class MainActivityTests : Appareil
    {
        [Fact]
        public void LeDémarrageOuvreLaCalculatriceScientifique()
        {
            Démarre();

            Assert.Equal("GarvirixCalc", Titre);
            Assert.True(appareil.Find("textBoxOpération").IsShown);
        }

        [Fact]
        public void UneSectionSOuvreEtSeReferme()
        {
            Démarre("menu Affichage", "tap analyseBt");
            Assert.True(appareil.Find("algobt5").IsShown);

            // A second tap on the same section button closes it.
            appareil.Do("tap analyseBt");
            Assert.False(appareil.Find("algobt5").IsShown);
        }

        [Fact]
        public void UnPanneauSeRefermeSurLeTitreDeLEcranCourant()
        {
            // systemeBt then lubt open the LU screen before the Outils panel covers it.
            Démarre("menu Affichage", "tap systemeBt", "tap lubt", "menu Outils");
            Assert.Equal("Outils", Titre);
            Assert.False(appareil.Find("placeDaffichage").IsShown);

            // Choosing the open panel's menu again closes the panel and restores the title of the
            // screen below.
            appareil.Do("menu Outils");
            Assert.Equal("Décomposition LU", Titre);
            Assert.True(appareil.Find("txt1").IsShown);
        }

        [Fact]
        public void UnPanneauOuvertParDessusUnAutreSeReferme()
        {
            // Opening Affichage over Outils and then Outils again leaves only Outils open.
            Démarre("menu Outils", "menu Affichage", "menu Outils");
            Assert.True(appareil.Find("outilsPanel").IsShown);
            Assert.False(appareil.Find("affichagePanel").IsShown);

            appareil.Do("menu Outils");
            Assert.False(appareil.Find("affichagePanel").IsShown);
            Assert.True(appareil.Find("placeDaffichage").IsShown);
        }

        [Fact]
        public void RetourDemandeSiLOnQuitte()
        {
            Démarre("back");
            // The exit dialog has a title and an empty message.
            Assert.Equal("Voulez-vous quitter Hyper_Calculator ?: ", Dialogue);

            // Non only dismisses the dialog. A second back followed by Oui finishes the activity.
            appareil.Do("tap \"Non\"", "back", "tap \"Oui\"");
            Assert.True(appareil.Activity.IsFinishing);
        }

        [Theory]
        [InlineData("menu Affichage", "tap optimisationBt", "tap combinatoirebt", "Oups. Obtenez la version professionnelle")]
        [InlineData("menu Affichage", "tap analyseBt", "tap logiquebt", "Oups. Obtenez la version professionnelle")]
        [InlineData("menu Outils", "tap formulaBt", "tap formuleoption1bt", "Option disponible à la prochaine mise à jour")]
        [InlineData("menu Outils", "tap formulaBt", "tap formuleoption2bt", "Option disponible à la prochaine mise à jour")]
        public void LesOptionsFerméesLeDisent(string panneau, string section, string bouton, string message)
        {
            Démarre(panneau, section, bouton);

            // StartsWith is used, so the message may continue after the given text.
            Assert.StartsWith("INFORMATION: " + message, Dialogue);
        }

        [Fact]
        public void LeSiteEstConfiéAuSystème()
        {
            Démarre("menu Paramètres", "tap sitebt");

            // Exactly one intent is started, an ActionView intent carrying the site address.
            var intention = Assert.Single(StandIn.StartedIntents);
            Assert.Equal(Android.Content.Intent.ActionView, intention.Action);
            Assert.Equal("http://www.telvivio.com", intention.Data.ToString());
        }
    }
}
