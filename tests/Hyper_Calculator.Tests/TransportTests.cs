/*
 * Tests the project-scheduling screen reached through transportbt. Projet types the task count and
 * then one row per task, and validates the grid. Dates and margins are read from tableau2, and a
 * second tap on buttonValider shows the critical path, levels and total duration. Invalid input
 * raises a warning dialogue, after which one cell is corrected and the grid validated again.
 */
using Xunit;

namespace Hyper_Calculator.Tests
{
    public class TransportTests : Appareil
    {
        /// <summary>Types the tasks "name:duration:predecessors" into rows 1.. of the grid.</summary>
        void Projet(params string[] tâches)
        {
            // Task k fills row k + 2 of tableau1, columns 0 to 2. 'A:3:' splits into three parts
            // with an empty last one, so a task with no predecessors types an empty cell.
            appareil.Do("type textBoxIncrement " + tâches.Length, "tap buttonOk");
            for (int k = 0; k < tâches.Length; k++)
            {
                string[] t = tâches[k].Split(':');
                for (int c = 0; c < 3; c++)
                    appareil.Do("type tableau1/" + (k + 2) + "/" + c + " " + t[c]);
            }
            Touche("buttonValider");
        }

        [Fact]
        public void LeProjetDonneSesDatesSesMargesEtSonCheminCritique()
        {
            Démarre("menu Affichage", "tap optimisationBt", "tap transportbt");
            // Tasks are A 3, B 2, C 4 after A, D 2 after A and B, and E 3 after C and D. D starts
            // at max(3, 2) = 3 and must start by 7 − 2 = 5, a margin of 2, while A − C − E lasts 3
            // + 4 + 3 = 10. Result rows follow the input order, so D is row 5 and the end task α
            // is row 7.
            Projet("A:3:", "B:2:", "C:4:A", "D:2:A,B", "E:3:C,D");

            Assert.Equal("3", Texte("tableau2/5/4"));     // début au plus tôt de D
            Assert.Equal("5", Texte("tableau2/5/5"));     // début au plus tard de D
            Assert.Equal("2", Texte("tableau2/5/9"));     // marge totale de D
            Assert.Equal("10", Texte("tableau2/7/7"));    // fin au plus tard de α
            Touche("buttonValider");
            Assert.Equal("A - C - E - α avec 'α' une tâche de fin", Texte("labelChemin"));
            Assert.Equal("10", Texte("labelDurée"));
        }

        [Fact]
        public void EffacerPermetUnSecondProjetSansPrécédents()
        {
            Démarre("menu Affichage", "tap optimisationBt", "tap transportbt");
            Projet("A:3:", "B:2:A");
            Touche("buttonValider", "buttonEffacer");
            // After buttonEffacer, two independent tasks end at max(3, 5) = 5 on row 4, and the
            // critical path runs through B alone.
            Projet("A:3:", "B:5:");

            Assert.Equal("5", Texte("tableau2/4/7"));
            Touche("buttonValider");
            Assert.Equal("B - α avec 'α' une tâche de fin", Texte("labelChemin"));
        }

        [Fact]
        public void SansTâcheInitialeLeMessageSuffitEtLaCorrectionEstValidée()
        {
            Démarre("menu Affichage", "tap optimisationBt", "tap transportbt");
            // With '0' as A's predecessor, no task is free to start. Typing '-' in that cell
            // leaves A with no predecessor, and A then B ends at 3 + 2 = 5.
            Projet("A:3:0", "B:2:A");

            Assert.StartsWith("ATTENTION: Saisie erronée. RECOMMENCER.", Dialogue);
            appareil.Do("tap \"OK\"", "type tableau1/2/2 -", "tap buttonValider");
            Assert.Equal("5", Texte("tableau2/4/7"));
        }

        [Fact]
        public void UneBoucleEntrePrécédentsEstSignaléeEtLaCorrectionValidée()
        {
            Démarre("menu Affichage", "tap optimisationBt", "tap transportbt");
            // B and C wait on each other. Pointing B at A gives the chain A, B, C, which ends at 3
            // + 2 + 4 = 9.
            Projet("A:3:", "B:2:C", "C:4:B");

            Assert.StartsWith("ATTENTION: Saisie erronée. RECOMMENCER.", Dialogue);
            appareil.Do("tap \"OK\"", "type tableau1/3/2 A", "tap buttonValider");
            Assert.Equal("9", Texte("tableau2/5/7"));
        }

        [Fact]
        public void LePointVirguleEtLeTiretSéparentLesPrécédents()
        {
            Démarre("menu Affichage", "tap optimisationBt", "tap transportbt");
            // 'A;B' and 'A-B' each list two predecessors, so C follows the longer of A and B and
            // the project lasts 5 + 2 = 7.
            Projet("A:3:", "B:5:", "C:2:A;B");
            Touche("buttonValider");

            Assert.Equal("Niveau 0 : A,B     Niveau 1 : C     ", Texte("labelNiveau"));
            Assert.Equal("7", Texte("labelDurée"));

            Touche("buttonEffacer");
            Projet("A:3:", "B:5:", "C:2:A-B");
            Touche("buttonValider");
            Assert.Equal("7", Texte("labelDurée"));
        }

        [Fact]
        public void UnNombreDeTâchesInvalideEstRefusé()
        {
            Démarre("menu Affichage", "tap optimisationBt", "tap transportbt", "type textBoxIncrement deux", "tap buttonOk");

            Assert.EndsWith("Veuillez vérifier votre entrée", Dialogue);
        }
    }
}
