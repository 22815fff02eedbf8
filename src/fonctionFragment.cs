/*
 * Runs a calculator screen whose expression may contain the variables X and Y. On-screen keys
 * build the expression and the X and Y values as text, and the equals key substitutes the values
 * and hands the string to Machines to evaluate. Tapping one of the three boxes makes it the
 * target, kept in the textbox field. Each input key then edits that box at the caret through
 * inputText, or through Deleting, which removes the character before the caret. The insertion
 * helpers for brackets, functions, X and Y add an implied "*" when the character before the caret
 * is a digit, X, Y, "!", ")" or "π". Pressing X or Y sets useX or useY, which Egal later uses to
 * require a value; Egal runs the expression through Machines.Recomposeur and Imageur, then shows
 * either the result or a dialog.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Hyper_Calculator
{
    /// <summary>
    /// Fragment showing the fonctionForm layout; its state is held in the fields below and wired up
    /// in OnCreateView.
    /// </summary>
    public class fonctionFragment : Android.App.Fragment
    {
        private Context cnt;

        /// <summary>
        /// Box that receives keypad input. A tap on the expression, X or Y box changes it, and CE
        /// sets it back to the expression box.
        /// </summary>
        EditText textbox;
        EditText textBoxOpération, textBoxRéponse;
        EditText textBoxX;
        EditText textBoxY;

        TextView labelY;

        /// <summary>
        /// Replaced by a new Machines in Egal and again in Imageur, so each evaluation works on
        /// fresh instances.
        /// </summary>
        Machines travail;

        /// <summary>
        /// Set when X or Y is inserted, after which Egal requires the matching value box to be
        /// filled. Only CE clears them; deleting the letter from the expression does not.
        /// </summary>
        bool useX, useY;

        /// <summary>
        /// Which pad is shown: 0, the default, for the digit pad and 1 for the function pad; bFonct
        /// switches between them.
        /// </summary>
        int pas;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, 
            Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fonctionForm, container, false);
            cnt = container.Context;

            // Keys pressed before any box is tapped go to the expression box, which has the focus.
            textbox = view.FindViewById<EditText>(Resource.Id.TextBoxOpération);

            textBoxOpération = view.FindViewById<EditText>(Resource.Id.TextBoxOpération);
            textBoxRéponse = view.FindViewById<EditText>(Resource.Id.TextBoxReponse);
            textBoxX = view.FindViewById<EditText>(Resource.Id.textBoxX);
            textBoxY = view.FindViewById<EditText>(Resource.Id.textBoxY);
            labelY = view.FindViewById<TextView>(Resource.Id.LabelY);

            // With the soft keyboard off on focus, these boxes change only through the pad keys,
            // which all insert or delete at the caret.
            textBoxX.ShowSoftInputOnFocus = false;
            textBoxY.ShowSoftInputOnFocus = false;
            textBoxOpération.ShowSoftInputOnFocus = false;
            textBoxOpération.RequestFocus();
            textBoxOpération.SetSelection(0);

            Button bPlus = view.FindViewById<Button>(Resource.Id.btnPlus);
            Button bMoins = view.FindViewById<Button>(Resource.Id.btnMoins);
            Button bMultip = view.FindViewById<Button>(Resource.Id.btnFois);
            Button bDiviser = view.FindViewById<Button>(Resource.Id.btnDiv);
            Button bParenOuv = view.FindViewById<Button>(Resource.Id.btnParenOuv);
            Button bParenFerm = view.FindViewById<Button>(Resource.Id.btnParenFerm);
            Button bExcla = view.FindViewById<Button>(Resource.Id.btnExcla);
            Button bVirgule = view.FindViewById<Button>(Resource.Id.btnVirgule);
            Button bX = view.FindViewById<Button>(Resource.Id.btnX);
            Button bY = view.FindViewById<Button>(Resource.Id.btnY);
            Button bSupr = view.FindViewById<Button>(Resource.Id.btnSupr);
            Button bFonct = view.FindViewById<Button>(Resource.Id.btnFonct);
            Button bZero = view.FindViewById<Button>(Resource.Id.btn0);
            Button bUn = view.FindViewById<Button>(Resource.Id.btn1);
            Button bDeux = view.FindViewById<Button>(Resource.Id.btn2);
            Button bTrois = view.FindViewById<Button>(Resource.Id.btn3);
            Button bQuatres = view.FindViewById<Button>(Resource.Id.btn4);
            Button bCinq = view.FindViewById<Button>(Resource.Id.btn5);
            Button bSix = view.FindViewById<Button>(Resource.Id.btn6);
            Button bSept = view.FindViewById<Button>(Resource.Id.btn7);
            Button bHuit = view.FindViewById<Button>(Resource.Id.btn8);
            Button bNeuf = view.FindViewById<Button>(Resource.Id.btn9);
            Button bEgal = view.FindViewById<Button>(Resource.Id.btnEgal);
            Button bCE = view.FindViewById<Button>(Resource.Id.btnCE);
            Button bExp = view.FindViewById<Button>(Resource.Id.btnExp);
            Button bLN = view.FindViewById<Button>(Resource.Id.btnLN);
            Button bLog = view.FindViewById<Button>(Resource.Id.btnLog);
            Button bCos = view.FindViewById<Button>(Resource.Id.btnCos);
            Button bSin = view.FindViewById<Button>(Resource.Id.btnSin);
            Button bTan = view.FindViewById<Button>(Resource.Id.btnTan);
            Button bArcCos = view.FindViewById<Button>(Resource.Id.btnArcCos);
            Button bArcSin = view.FindViewById<Button>(Resource.Id.btnArcSin);
            Button bArcTan = view.FindViewById<Button>(Resource.Id.btnArcTan);
            Button bCosH = view.FindViewById<Button>(Resource.Id.btnCosH);
            Button bSinH = view.FindViewById<Button>(Resource.Id.btnSinH);
            Button bTanH = view.FindViewById<Button>(Resource.Id.btnTanH);
            Button bPuissance = view.FindViewById<Button>(Resource.Id.btnPuissance);
            Button bRacine = view.FindViewById<Button>(Resource.Id.btnRacine);
            Button bPi = view.FindViewById<Button>(Resource.Id.btnPi);
            Button bExpo = view.FindViewById<Button>(Resource.Id.btnExpo);

            // Both pads share the screen area; the bFonct key shows one and hides the other.
            LinearLayout layoutButtonPad = view.FindViewById<LinearLayout>(Resource.Id.layoutButtonPad);
            RelativeLayout layoutFonctionsPad = view.FindViewById<RelativeLayout>(Resource.Id.layoutFonctionsPad);

            // Each box tap makes that box the target and gives it the TextBoxResultat drawable,
            // while the other two get TextBoxResultatFond as a highlight cue.
            textBoxOpération.Click += (sender, e) =>
            {
                textbox = textBoxOpération;
                textBoxOpération.SetBackgroundResource(Resource.Drawable.TextBoxResultat);
                textBoxX.SetBackgroundResource(Resource.Drawable.TextBoxResultatFond);
                textBoxY.SetBackgroundResource(Resource.Drawable.TextBoxResultatFond);
            };

            textBoxX.Click += (sender, e) =>
            {
                textbox = textBoxX;
                textBoxOpération.SetBackgroundResource(Resource.Drawable.TextBoxResultatFond);
                textBoxX.SetBackgroundResource(Resource.Drawable.TextBoxResultat);
                textBoxY.SetBackgroundResource(Resource.Drawable.TextBoxResultatFond);
            };

            textBoxY.Click += (sender, e) =>
            {
                textbox = textBoxY;
                textBoxOpération.SetBackgroundResource(Resource.Drawable.TextBoxResultatFond);
                textBoxX.SetBackgroundResource(Resource.Drawable.TextBoxResultatFond);
                textBoxY.SetBackgroundResource(Resource.Drawable.TextBoxResultat);
            };

            bPlus.Click += (sender, e) =>
            {
                Plus();
            };

            bMoins.Click += (sender, e) =>
            {
                Moins();
            };

            bMultip.Click += (sender, e) =>
            {
                Fois();
            };

            bDiviser.Click += (sender, e) =>
            {
                Diviser();
            };

            bParenOuv.Click += (sender, e) =>
            {
                ParenOuv();
            };

            bParenFerm.Click += (sender, e) =>
            {
                ParenFerm();
            };

            bExcla.Click += (sender, e) =>
            {
                Exclammation();
            };

            bVirgule.Click += (sender, e) =>
            {
                Virgule();
            };

            // X and Y are inserted into whichever box is active, so they can also land in the X or
            // Y value box.
            bX.Click += (sender, e) =>
            {
                UseX(textbox);
            };

            bY.Click += (sender, e) =>
            {
                UseY(textbox);
            };

            bSupr.Click += (sender, e) =>
            {
                Deleting(textbox);
            };

            // Only 0 and 1 are ever stored in pas. Any other value would match neither branch,
            // leaving the pads as they are.
            bFonct.Click += (sender, e) =>
            {
                if (pas == 0)
                {
                    layoutButtonPad.Visibility = ViewStates.Gone;
                    layoutFonctionsPad.Visibility = ViewStates.Visible;
                    pas = 1;
                }
                else if(pas == 1)
                {
                    layoutButtonPad.Visibility = ViewStates.Visible;
                    layoutFonctionsPad.Visibility = ViewStates.Gone;
                    pas = 0;
                }
            };

            bExpo.Click += (sender, e) =>
            {
                Expo();
            };

            bLN.Click += (sender, e) =>
            {
                LogNep();
            };

            bLog.Click += (sender, e) =>
            {
                LogDec();
            };

            // Function keys insert the name with its opening bracket, so the user types the
            // argument and then the closing bracket with ")".
            bCos.Click += (sender, e) =>
            {
                InsérerFonction(textbox, "Cos(");
            };

            bSin.Click += (sender, e) =>
            {
                InsérerFonction(textbox, "Sin(");
            };

            bTan.Click += (sender, e) =>
            {
                InsérerFonction(textbox, "Tan(");
            };

            bArcCos.Click += (sender, e) =>
            {
                InsérerFonction(textbox, "Arccos(");
            };

            bArcSin.Click += (sender, e) =>
            {
                InsérerFonction(textbox, "Arcsin(");
            };

            bArcTan.Click += (sender, e) =>
            {
                InsérerFonction(textbox, "Arctan(");
            };

            bCosH.Click += (sender, e) =>
            {
                InsérerFonction(textbox, "CosH(");
            };

            bSinH.Click += (sender, e) =>
            {
                InsérerFonction(textbox, "SinH(");
            };

            bTanH.Click += (sender, e) =>
            {
                InsérerFonction(textbox, "TanH(");
            };

            bPuissance.Click += (sender, e) =>
            {
                // Appends "^" at the end of the text rather than at the caret, and adds no implied
                // multiplication. The caret follows it, as setting the text moves it to 0.
                textbox.Text += "^";
                textbox.SetSelection(textbox.Text.Length);
            };

            bRacine.Click += (sender, e) =>
            {
                InsérerFonction(textbox, "√(");
            };

            // π uses InsérerFonction to get the implied "*". For example, "2" followed by π gives
            // "2*π".
            bPi.Click += (sender, e) =>
            {
                InsérerFonction(textbox, "π");
            };

            bExp.Click += (sender, e) =>
            {
                Exp();
            };

            // Digits go in with no implied sign, so ")" followed by "5" gives ")5".
            bZero.Click += (sender, e) =>
            {
                inputText(textbox, "0");
            };

            bUn.Click += (sender, e) =>
            {
                inputText(textbox, "1");
            };

            bDeux.Click += (sender, e) =>
            {
                inputText(textbox, "2");
            };

            bTrois.Click += (sender, e) =>
            {
                inputText(textbox, "3");
            };

            bQuatres.Click += (sender, e) =>
            {
                inputText(textbox, "4");
            };

            bCinq.Click += (sender, e) =>
            {
                inputText(textbox, "5");
            };

            bSix.Click += (sender, e) =>
            {
                inputText(textbox, "6");
            };

            bSept.Click += (sender, e) =>
            {
                inputText(textbox, "7");
            };

            bHuit.Click += (sender, e) =>
            {
                inputText(textbox, "8");
            };

            bNeuf.Click += (sender, e) =>
            {
                inputText(textbox, "9");
            };

            bEgal.Click += (sender, e) =>
            {
                Egal();
            };

            bCE.Click += (sender, e) =>
            {
                CE();
            };

            return view;
        }

        private void Plus()
        {
            InsérerOpérateur(textbox, "+");
        }

        /// <summary>
        /// Adds no check of its own. The operator goes at the caret whatever precedes it, so "+"
        /// straight after "-" is kept.
        /// </summary>
        private void InsérerOpérateur(EditText textBoxOpération, String signe)
        {
            inputText(textBoxOpération, signe);
        }

        private void Moins()
        {
            InsérerOpérateur(textbox, "-");
        }

        private void Fois()
        {
            InsérerOpérateur(textbox, "*");
        }

        private void Diviser()
        {
            InsérerOpérateur(textbox, "/");
        }

        private void ParenOuv()
        {
            InsérerParenthèse(textbox);
        }

        /// <summary>
        /// Inserts "(" at the caret, or "*(" when the previous character ends an operand. For
        /// example, "2" with the caret at its end becomes "2*(", while "2+" becomes "2+(".
        /// </summary>
        private void InsérerParenthèse(EditText textBoxOpération)
        {
            int selectPos = textBoxOpération.SelectionEnd;
            int posiEtape1 = selectPos - 1;

            // posiEtape1 < 0 means the caret is at position 0, where there is no previous
            // character to test.
            if (textBoxOpération.Text == "" || posiEtape1 < 0)
                inputText(textBoxOpération, "(");
            else if (textBoxOpération.Text[posiEtape1] == 'X' || textBoxOpération.Text[posiEtape1] == 'Y' ||
                textBoxOpération.Text[posiEtape1] == '!' || textBoxOpération.Text[posiEtape1] == ')' ||
                textBoxOpération.Text[posiEtape1] == '0' || textBoxOpération.Text[posiEtape1] == '1' ||
                textBoxOpération.Text[posiEtape1] == '2' || textBoxOpération.Text[posiEtape1] == '3' ||
                textBoxOpération.Text[posiEtape1] == '4' || textBoxOpération.Text[posiEtape1] == '5' ||
                textBoxOpération.Text[posiEtape1] == '6' || textBoxOpération.Text[posiEtape1] == '7' ||
                textBoxOpération.Text[posiEtape1] == '8' || textBoxOpération.Text[posiEtape1] == '9' ||
                textBoxOpération.Text[posiEtape1] == 'π')
                inputText(textBoxOpération, "*(");
            else
                inputText(textBoxOpération, "(");
        }

        private void ParenFerm()
        {
            InsérerSuffixe(textbox, ")");
        }

        /// <summary>
        /// Only an empty box is refused, with a dialog. If the box has text, the sign is inserted
        /// at the caret even when the caret is at position 0.
        /// </summary>
        private void InsérerSuffixe(EditText textBoxOpération, String signe)
        {
            if (textBoxOpération.Text == "")
                MessageBox("Pas de signe en début d'opérations");
            else
                inputText(textBoxOpération, signe);
        }

        /// <summary>
        /// Shows a titled alert with the MessageErr icon on the host activity.
        /// </summary>
        private void MessageBox(String texte)
        {
            Context activity = this.Activity;

            AlertDialog.Builder alert = new AlertDialog.Builder(activity);
            AlertDialog MessageBox = alert.Create();
            MessageBox.SetTitle("ATTENTION");
            MessageBox.SetIcon(Resource.Drawable.MessageErr);
            MessageBox.SetMessage(texte);
            // The OK handler dismisses the dialog that the local variable refers to. Show does not
            // wait for the user, so the caller's next steps run at once.
            MessageBox.SetButton("OK", (s, ev) => {
                MessageBox.Dismiss();
            });
            MessageBox.Show();
        }

        private void Exclammation()
        {
            InsérerSuffixe(textbox, "!");
        }

        private void Exp()
        {
            InsérerExposant(textbox);
        }

        private void InsérerExposant(EditText textBoxOpération)
        {
            // Like InsérerParenthèse and InsérerFonction, this tests the character before the
            // caret, where the text goes.
            int selectPos = textBoxOpération.SelectionEnd;
            int posiEtape1 = selectPos - 1;

            // An empty box, or the caret at its start, gets "1E", so the exponent always has a
            // mantissa in front of it.
            if (textBoxOpération.Text == "" || selectPos < 1)
                inputText(textBoxOpération, "1E");
            else if (textBoxOpération.Text[posiEtape1] == '!' ||
                textBoxOpération.Text[posiEtape1] == 'X' ||
                textBoxOpération.Text[posiEtape1] == 'Y' ||
                textBoxOpération.Text[posiEtape1] == '0' ||
                textBoxOpération.Text[posiEtape1] == '1' ||
                textBoxOpération.Text[posiEtape1] == '2' ||
                textBoxOpération.Text[posiEtape1] == '3' ||
                textBoxOpération.Text[posiEtape1] == '4' ||
                textBoxOpération.Text[posiEtape1] == '5' ||
                textBoxOpération.Text[posiEtape1] == '6' ||
                textBoxOpération.Text[posiEtape1] == '7' ||
                textBoxOpération.Text[posiEtape1] == '8' ||
                textBoxOpération.Text[posiEtape1] == '9' ||
                textBoxOpération.Text[posiEtape1] == 'π')
            {
                // After "!", "*1E" is added, so "3!" becomes "3!*1E". After a digit, X, Y or π
                // only "E" is added, so "5" becomes "5E". A ")" or any other character falls to
                // the final else and gets "1E".
                if (textBoxOpération.Text[posiEtape1] == '!')
                    inputText(textBoxOpération, "*1E");
                else
                    inputText(textBoxOpération, "E");
            }
            else
                inputText(textBoxOpération, "1E");
        }

        private void Virgule()
        {
            InsérerVirgule(textbox);
        }

        /// <summary>
        /// "," is the decimal separator. An empty box gets "0," so the number has an integer part.
        /// Only an empty box is tested: with text present and the caret at position 0, a bare ","
        /// is inserted.
        /// </summary>
        private void InsérerVirgule(EditText textBoxOpération)
        {
            if (textBoxOpération.Text == "")
                inputText(textBoxOpération, "0,");
            else
                inputText(textBoxOpération, ",");
        }

        private void UseX(EditText textBoxOpération)
        {
            // UseX, like UseY below, bases its implied-"*" test on the caret position.
            if (textBoxOpération.Text == "" || textBoxOpération.SelectionEnd < 1)
            {
                inputText(textBoxOpération, "X");
            }
            else
            {
                int selectPos = textBoxOpération.SelectionEnd;
                int posiEtape1 = selectPos - 1;

                // For example, "2" with the caret at its end becomes "2*X", "X" becomes "X*X", and
                // "2+" becomes "2+X".
                if (textBoxOpération.Text[posiEtape1] == 'X' || textBoxOpération.Text[posiEtape1] == 'Y' ||
                    textBoxOpération.Text[posiEtape1] == '!' || textBoxOpération.Text[posiEtape1] == ')' ||
                    textBoxOpération.Text[posiEtape1] == '0' || textBoxOpération.Text[posiEtape1] == '1' ||
                    textBoxOpération.Text[posiEtape1] == '2' || textBoxOpération.Text[posiEtape1] == '3' ||
                    textBoxOpération.Text[posiEtape1] == '4' || textBoxOpération.Text[posiEtape1] == '5' ||
                    textBoxOpération.Text[posiEtape1] == '6' || textBoxOpération.Text[posiEtape1] == '7' ||
                    textBoxOpération.Text[posiEtape1] == '8' || textBoxOpération.Text[posiEtape1] == '9' ||
                    textBoxOpération.Text[posiEtape1] == 'π')
                    inputText(textBoxOpération, "*X");
                else
                    inputText(textBoxOpération, "X");
            }

            // The flag and the enabled X box are set even when the letter went into the X or Y box
            // itself rather than the expression.
            useX = true;
            textBoxX.Enabled = true;
        }

        private void UseY(EditText textBoxOpération)
        {
            if (textBoxOpération.Text == "" || textBoxOpération.SelectionEnd < 1)
            {
                inputText(textBoxOpération, "Y");
            }
            else
            {
                // Tests the character before the caret, where Y goes.
                int selectPos = textBoxOpération.SelectionEnd;
                int posiEtape1 = selectPos - 1;

                if (textBoxOpération.Text[posiEtape1] == 'X' || textBoxOpération.Text[posiEtape1] == 'Y' ||
                    textBoxOpération.Text[posiEtape1] == '!' || textBoxOpération.Text[posiEtape1] == ')' ||
                    textBoxOpération.Text[posiEtape1] == '0' || textBoxOpération.Text[posiEtape1] == '1' ||
                    textBoxOpération.Text[posiEtape1] == '2' || textBoxOpération.Text[posiEtape1] == '3' ||
                    textBoxOpération.Text[posiEtape1] == '4' || textBoxOpération.Text[posiEtape1] == '5' ||
                    textBoxOpération.Text[posiEtape1] == '6' || textBoxOpération.Text[posiEtape1] == '7' ||
                    textBoxOpération.Text[posiEtape1] == '8' || textBoxOpération.Text[posiEtape1] == '9' ||
                    textBoxOpération.Text[posiEtape1] == 'π')
                    inputText(textBoxOpération, "*Y");
                else
                    inputText(textBoxOpération, "Y");
            }

            // The Y label and box stay hidden until Y is first used; CE hides them again.
            labelY.Visibility = Android.Views.ViewStates.Visible;
            textBoxY.Visibility = Android.Views.ViewStates.Visible;
            useY = true;
        }

        /// <summary>
        /// Returns the screen to its starting state: all boxes are emptied, the answer is set to
        /// "0", the X box is disabled, the Y box is hidden and both variable flags are cleared.
        /// </summary>
        private void CE()
        {
            textBoxOpération.Text = "";
            textBoxX.Text = "";
            textBoxY.Text = "";
            textBoxRéponse.Text = "0";
            textBoxY.Visibility = Android.Views.ViewStates.Invisible;
            labelY.Visibility = Android.Views.ViewStates.Invisible;
            // The X box stays disabled until X is pressed again, as UseX enables it.
            textBoxX.Enabled = false;
            textbox = textBoxOpération;
            textBoxOpération.RequestFocus();
            textBoxOpération.SetSelection(0);
            textBoxX.SetBackgroundResource(Resource.Drawable.TextBoxResultatFond);
            textBoxY.SetBackgroundResource(Resource.Drawable.TextBoxResultatFond);
            // All three boxes get the unhighlighted drawable here, including the expression box
            // that has just been made active. The highlight comes back only when a box is tapped.
            textBoxOpération.SetBackgroundResource(Resource.Drawable.TextBoxResultatFond);
            useX = false;
            useY = false;
        }

        /// <summary>
        /// Evaluates the expression only when each variable that was used has a value and the
        /// expression is not empty. Otherwise it shows a dialog; in both cases the caret returns to
        /// the start of the expression box.
        /// </summary>
        private void Egal()
        {
            bool arrêt = false;
            // For example, with useX set and the X box empty, arrêt becomes true and nothing is
            // evaluated.
            if (useX == true)
            {
                if (textBoxOpération.Text == "" || textBoxX.Text == "")
                    arrêt = true;
            }

            if (useY == true)
            {
                if (textBoxOpération.Text == "" || textBoxY.Text == "")
                    arrêt = true;
            }

            // When neither X nor Y was used, no box is checked, and even an empty expression is
            // passed on to Machines.
            if (arrêt == false)
            {

                // Recomposeur rewrites the typed expression first; Imageur then works on the
                // rewritten text, not on what the user sees.
                travail = new Machines();
                String fonction = travail.Recomposeur(textBoxOpération.Text);
                String X = textBoxX.Text;
                String Y = textBoxY.Text;
                textBoxRéponse.Text = Imageur(fonction, X, Y);
                // With the caret moved back to 0, the next key is inserted at the start of the
                // expression, not at its end.
                textBoxOpération.RequestFocus();
                textBoxOpération.SetSelection(0);
            }
            else
            {
                MessageBox("Remplez tous les champs");
                textBoxOpération.RequestFocus();
                textBoxOpération.SetSelection(0);
            }
        }

        /// <summary>
        /// Puts the X and Y values into the expression and evaluates it with a new Machines. It
        /// returns the result text, or "ERREUR !!" after showing the error log in a dialog.
        /// </summary>
        public String Imageur(String fonction, String X, String Y)
        {
            int longeur = fonction.Length;
            String resultat = "";
            String temp = fonction;
            String[] tabTemp = new String[longeur];
            String résultat = "";

            // Each character becomes its own string, so a variable entry can be widened to "(X)"
            // in place without shifting the other indices.
            for (int i = 0; i < longeur; i++)
                tabTemp[i] = "" + temp[i];

            temp = "";

            for (int i = 0; i < longeur; i++)
            {
                if (i > 0)
                {
                    // A variable right after "+" or "-" is wrapped, so a negative value stays
                    // grouped: "3-X" with X = "-2" becomes "3-(X)" and then "3-(-2)". A variable
                    // at index 0 or after any other character is not wrapped; for example, "3*X"
                    // gives "3*-2".
                    if (tabTemp[i] == "Y" || tabTemp[i] == "X")
                    {
                        if (tabTemp[i - 1] == "+" || tabTemp[i - 1] == "-")
                            tabTemp[i] = "(" + tabTemp[i] + ")";
                    }
                }
            }

            for (int i = 0; i < longeur; i++)
                temp += tabTemp[i];

            resultat = temp;

            // Every occurrence is replaced with the raw box text, so a value such as "2,5" goes in
            // exactly as it was typed.
            resultat = resultat.Replace("X", X);
            resultat = resultat.Replace("Y", Y);

            résultat = "";
            // setOpération must run before getErrorLog, which reports on the operation just set.
            travail = new Machines();
            travail.setOpération(resultat);

            // Calculateur runs only when the log is exactly "Zero Error". Any other text is shown
            // to the user as the message, and the result becomes "ERREUR !!".
            if (travail.getErrorLog() == "Zero Error")
            {
                travail.Calculateur();
                résultat = travail.getRésultat();
            }
            else
            {
                résultat = "ERREUR !!";
                MessageBox(travail.getErrorLog());
            }

            return résultat;
        }

        private void Expo()
        {
            InsérerFonction(textbox, "expo(");
        }

        /// <summary>
        /// Inserts signe at the caret, adding "*" first when the previous character is a digit, X,
        /// Y, "!", ")" or "π". For example, "2" followed by "Cos(" gives "2*Cos(". An empty box or
        /// a caret at position 0 gets signe alone.
        /// </summary>
        private void InsérerFonction(EditText te, String signe)
        {
            if (te.Text == "" || te.SelectionEnd < 1)
                inputText(te, signe);
            else
            {
                int selectPos = te.SelectionEnd;
                int posiEtape1 = selectPos - 1;

                if (te.Text[posiEtape1] == 'Y' || te.Text[posiEtape1] == 'X' || te.Text[posiEtape1] == '!' ||
                    te.Text[posiEtape1] == ')' || te.Text[posiEtape1] == '0' || te.Text[posiEtape1] == '1' ||
                    te.Text[posiEtape1] == '2' || te.Text[posiEtape1] == '3' || te.Text[posiEtape1] == '4' ||
                    te.Text[posiEtape1] == '5' || te.Text[posiEtape1] == '6' || te.Text[posiEtape1] == '7' ||
                    te.Text[posiEtape1] == '8' || te.Text[posiEtape1] == '9' || te.Text[posiEtape1] == 'π')
                    inputText(te, "*" + signe);
                else
                    inputText(te, signe);
            }
        }

        private void LogNep()
        {
            InsérerFonction(textbox, "ln(");
        }

        private void LogDec()
        {
            InsérerFonction(textbox, "log(");
        }

        /// <summary>
        /// Inserts text at the caret of textBox and places the caret right after the inserted text.
        /// Every key that adds characters goes through this method.
        /// </summary>
        void inputText(EditText textBox, String text)
        {
            // An empty box takes the other branch, which simply appends the text and moves the
            // caret to the end.
            if (textBox.Text.Length > 0)
            {
                int longeur = textBox.Text.Length;

                char[] TablDeChar = textBox.Text.ToCharArray();
                String résultat = "";
                // Insertion happens at SelectionEnd. If a range is selected, the text goes after
                // it and the selected characters are kept.
                int selectPos = textBox.SelectionEnd;

                int posiEtape1 = selectPos - 1;
                int posiEtape2 = selectPos;

                // Copies indices 0 to selectPos-1, the characters before the caret; the loop after
                // the inserted text copies the rest.
                for (int inti = 0; inti <= posiEtape1; inti++)
                {
                    résultat += TablDeChar[inti];
                }

                résultat += text;

                for (int inti = posiEtape2; inti < longeur; inti++)
                {
                    résultat += TablDeChar[inti];
                }

                textBox.Text = résultat;
                textBox.RequestFocus();
                // Assigning Text resets the caret, so it is set again here. For example, "12" with
                // the caret at 1 and "+" gives "1+2" with the caret at 2.
                textBox.SetSelection(selectPos + text.Length);
            }
            else
            {
                textBox.Text += text;
                textBox.RequestFocus();
                textBox.SetSelection(textBox.Text.Length);
            }
        }

        /// <summary>
        /// Removes the character just before the caret, like a backspace. For example, "1+2" with
        /// the caret at 3 becomes "1+" with the caret at 2.
        /// </summary>
        void Deleting(EditText textBox)
        {
            // With the caret at position 0, including an empty box, there is nothing before it and
            // the text is left unchanged.
            if(textBox.SelectionEnd >= 1)
            {
                int longeur = textBox.Text.Length;

                char[] TablDeChar = textBox.Text.ToCharArray();
                String résultat = "";
                int selectPos = textBox.SelectionEnd;

                int posiEtape1 = selectPos - 1;
                int posiEtape2 = selectPos;

                // Stops before index posiEtape1, so that character is left out; the next loop
                // copies everything from the caret onward.
                for (int inti = 0; inti < posiEtape1; inti++)
                {
                    résultat += TablDeChar[inti];
                }

                for (int inti = posiEtape2; inti < longeur; inti++)
                {
                    résultat += TablDeChar[inti];
                }

                textBox.Text = résultat;
                textBox.RequestFocus();
                // The caret moves back one place, to where the removed character was.
                textBox.SetSelection(posiEtape1);
            }
        }
    }
}
