using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Widget;
using Launcher;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Hyper_Calculator.Tests
{
    /// <summary>
    /// Starts the app as the launcher does, with its external storage in a new temporary folder,
    /// and drives it with the launcher's commands.
    /// </summary>
    public abstract class Appareil : IDisposable
    {
        protected readonly string stockage = Path.Combine(Path.GetTempPath(), "hc-tests-" + Guid.NewGuid().ToString("N"));
        protected Device appareil;

        protected Device Démarre(params string[] commandes)
        {
            Environment.SetEnvironmentVariable("EXTERNAL_STORAGE", stockage);
            appareil = Device.Start();
            return appareil.Do(commandes);
        }

        /// <summary>Touche chaque vue nommée, dans l'ordre.</summary>
        protected void Touche(params string[] ids) => appareil.Do(ids.Select(id => "tap " + id).ToArray());

        /// <summary>Ouvre un pavé sur la case, y tape la valeur touche par touche, puis "OK".</summary>
        protected void Pavé(string caseDuTableau, string valeur, string valider = "OK")
        {
            appareil.Do("tap " + caseDuTableau);
            appareil.Do(valeur.Select(c => "tap \"" + c + "\"").ToArray());
            appareil.Do("tap \"" + valider + "\"");
        }

        protected string Texte(string chemin) => ((TextView)appareil.Find(chemin)).Text;

        /// <summary>Le titre et le message du dialogue du dessus, ou null.</summary>
        protected string Dialogue => StandIn.Dialogs.LastOrDefault() is AlertDialog d ? d.Title + ": " + d.Message : null;

        protected string Titre => appareil.Activity.ActionBar.Title;

        public void Dispose()
        {
            if (Directory.Exists(stockage))
                Directory.Delete(stockage, true);
        }
    }
}
