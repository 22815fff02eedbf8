/*
 * Runs a programmer's calculator screen. Keypad buttons insert characters at the cursor of an
 * operation field, and three spinners set the bit width, the source base and the target base held
 * in fields. The result button reads those fields at click time and passes the text and settings
 * to Baseur. Machines checks the same text, and the answer field then shows either the result or
 * an error with a dialog. Choosing a source base also enables only the digit buttons valid in that
 * base, using the view stored when the layout was inflated.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Java.IO;

namespace Hyper_Calculator
{
    public class programmeurFragment : Android.App.Fragment
    {
        /// <summary>
        /// Bit width handed to Baseur; only the bits spinner changes it, to 8, 16, 32 or 64.
        /// </summary>
        int bit = 8;
        /// <summary>
        /// Source and target bases start at 10 and change only when a spinner label matches one of
        /// "Base 2", "Base 8", "Base 10" or "Base 16".
        /// </summary>
        int BaseDepart = 10;
        int BaseArrivée = 10;
        /// <summary>
        /// Holds the text of the last successful result; an error leaves the previous value in
        /// place.
        /// </summary>
        string résultat = "0";
        /// <summary>
        /// Context for dialogs, taken from the container on inflation or replaced through
        /// getContext.
        /// </summary>
        Context cnt;
        private bool useStand;
        private bool isNegatif;
        View view;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflate the layout for this fragment
            var view = inflater.Inflate(Resource.Layout.programmeurForm, container, false);

            // Stored so the source-base handler can look up the digit buttons after this method
            // has returned.
            this.view = view;

            cnt = container.Context;

            // Get our button from the layout resource,
            // and attach an event to it
            Spinner spinnerBits = view.FindViewById<Spinner>(Resource.Id.spinnerBit);
            Spinner spinnerBaseDep = view.FindViewById<Spinner>(Resource.Id.spinnerBaseDep);
            Spinner spinnerBaseAriv = view.FindViewById<Spinner>(Resource.Id.spinnerBaseAriv);

            // Each handler is attached before its adapter is set. The handlers compare item
            // labels, so an entry whose text matches none of their cases leaves the field at its
            // previous value.
            spinnerBits.ItemSelected += spinnerBits_ItemSelected;
            var adapterSpinner = ArrayAdapter.CreateFromResource(container.Context, Resource.Array.Bits, Android.Resource.Layout.SimpleSpinnerItem);
            adapterSpinner.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinnerBits.Adapter = adapterSpinner;

            // This spinner also drives which digit buttons are enabled, besides setting
            // BaseDepart.
            spinnerBaseDep.ItemSelected += spinnerBaseDep_ItemSelected;
            var adapterSpinner5 = ArrayAdapter.CreateFromResource(container.Context, Resource.Array.Base, Android.Resource.Layout.SimpleSpinnerItem);
            adapterSpinner5.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinnerBaseDep.Adapter = adapterSpinner5;

            spinnerBaseAriv.ItemSelected += spinnerBaseAriv_ItemSelected;
            var adapterSpinner4 = ArrayAdapter.CreateFromResource(container.Context, Resource.Array.BaseArrivee, Android.Resource.Layout.SimpleSpinnerItem);
            adapterSpinner4.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinnerBaseAriv.Adapter = adapterSpinner4;

            EditText textBoxOpération = view.FindViewById<EditText>(Resource.Id.editTextOperation);
            // The system keyboard is suppressed so input comes only from the on-screen buttons.
            // Focus and selection still give a cursor, which inputText and Deleting use as the
            // edit point.
            textBoxOpération.ShowSoftInputOnFocus = false;
            textBoxOpération.RequestFocus();
            textBoxOpération.SetSelection(0);

            EditText textBoxRéponse = view.FindViewById<EditText>(Resource.Id.editTextReponse);

            Button btnParenth = view.FindViewById<Button>(Resource.Id.buttonParenth);
            Button btnParenth2 = view.FindViewById<Button>(Resource.Id.buttonParenth2);
            Button button1 = view.FindViewById<Button>(Resource.Id.button1);
            Button button2 = view.FindViewById<Button>(Resource.Id.button2);
            Button button3 = view.FindViewById<Button>(Resource.Id.button3);
            Button button4 = view.FindViewById<Button>(Resource.Id.button4);
            Button button5 = view.FindViewById<Button>(Resource.Id.button5);
            Button button6 = view.FindViewById<Button>(Resource.Id.button6);
            Button button7 = view.FindViewById<Button>(Resource.Id.button7);
            Button button8 = view.FindViewById<Button>(Resource.Id.button8);
            Button button9 = view.FindViewById<Button>(Resource.Id.button9);
            Button button0 = view.FindViewById<Button>(Resource.Id.button0);
            Button buttonA = view.FindViewById<Button>(Resource.Id.buttonA);
            Button buttonB = view.FindViewById<Button>(Resource.Id.buttonB);
            Button buttonC = view.FindViewById<Button>(Resource.Id.buttonC);
            Button buttonD = view.FindViewById<Button>(Resource.Id.buttonD);
            Button buttonE = view.FindViewById<Button>(Resource.Id.buttonE);
            Button buttonF = view.FindViewById<Button>(Resource.Id.buttonF);
            Button buttonPlus = view.FindViewById<Button>(Resource.Id.buttonPlus);
            Button buttonMoins = view.FindViewById<Button>(Resource.Id.buttonMoins);
            Button buttonMultiply = view.FindViewById<Button>(Resource.Id.buttonMultiply);
            Button buttonDivide = view.FindViewById<Button>(Resource.Id.buttonDivide);
            Button buttonDelete = view.FindViewById<Button>(Resource.Id.buttonDelete);
            Button buttonReset = view.FindViewById<Button>(Resource.Id.buttonReset);
            Button buttonResult = view.FindViewById<Button>(Resource.Id.buttonResult);

            // Every digit and hex-letter button inserts its one character at the cursor through
            // inputText.
            button0.Click += delegate {
                inputText(textBoxOpération, "0");
            };

            button1.Click += delegate {
                inputText(textBoxOpération, "1");
            };

            button2.Click += delegate {
                inputText(textBoxOpération, "2");
            };

            button3.Click += delegate {
                inputText(textBoxOpération, "3");
            };

            button4.Click += delegate {
                inputText(textBoxOpération, "4");
            };

            button5.Click += delegate {
                inputText(textBoxOpération, "5");
            };

            button6.Click += delegate {
                inputText(textBoxOpération, "6");
            };

            button7.Click += delegate {
                inputText(textBoxOpération, "7");
            };

            button8.Click += delegate {
                inputText(textBoxOpération, "8");
            };

            button9.Click += delegate {
                inputText(textBoxOpération, "9");
            };

            buttonA.Click += delegate {
                inputText(textBoxOpération, "A");
            };

            buttonB.Click += delegate {
                inputText(textBoxOpération, "B");
            };

            buttonC.Click += delegate {
                inputText(textBoxOpération, "C");
            };

            buttonD.Click += delegate {
                inputText(textBoxOpération, "D");
            };

            buttonE.Click += delegate {
                inputText(textBoxOpération, "E");
            };

            buttonF.Click += delegate {
                inputText(textBoxOpération, "F");
            };

            // A plus or minus is inserted whether or not the field is empty, so an operation may
            // begin with a sign, unlike multiply and divide below.
            buttonPlus.Click += delegate {
                if (textBoxOpération.Text != "")
                {
                    inputText(textBoxOpération, "+");
                }
                else
                {
                    inputText(textBoxOpération, "+");
                }
            };

            buttonMoins.Click += delegate {
                if (textBoxOpération.Text != "")
                {
                    inputText(textBoxOpération, "-");
                }
                else
                {
                    inputText(textBoxOpération, "-");
                }
            };

            // Multiply and divide are refused on an empty field with a warning dialog instead of
            // being inserted.
            buttonMultiply.Click += delegate {
                if (textBoxOpération.Text != "")
                {
                    inputText(textBoxOpération, "*");
                }
                else
                {
                    MessageBox01("Pas de MULTIPLICATION en début d'opération", cnt);
                }
            };

            buttonDivide.Click += delegate {
                if (textBoxOpération.Text != "")
                {
                    inputText(textBoxOpération, "/");
                }
                else
                {
                    MessageBox01("Pas de DIVISION en début d'opération", cnt);
                }
            };

            // Black text undoes the red error colouring before the character left of the cursor is
            // removed.
            buttonDelete.Click += delegate {
                textBoxOpération.SetTextColor(Android.Graphics.Color.Black);
                textBoxRéponse.SetTextColor(Android.Graphics.Color.Black);
                Deleting(textBoxOpération);
            };

            // Clears the operation, shows "= 0" and puts the cursor at the start of the now empty
            // field.
            buttonReset.Click += delegate {
                textBoxOpération.SetTextColor(Android.Graphics.Color.Black);
                textBoxRéponse.SetTextColor(Android.Graphics.Color.Black);
                textBoxOpération.Text = "";
                textBoxRéponse.Text = "= 0";
                textBoxOpération.RequestFocus();
                textBoxOpération.SetSelection(textBoxOpération.Text.Length);
            };

            // Both Baseur and Machines must report exactly "Zero Error" before Calculateur runs.
            // After it runs, an empty conPossible string means success; any other string is the
            // message shown to the user.
            buttonResult.Click += delegate {

                // A fresh converter per click, so nothing from an earlier calculation carries
                // over.
                Baseur convert = new Baseur();

                // The operation text is passed with the current source base, target base and bit
                // width, read from the fields at this moment.
                convert.setOperation(textBoxOpération.Text, BaseDepart, BaseArrivée, bit);

                Machines logerreur = new Machines();
                logerreur.setOpération(textBoxOpération.Text);
                string log = logerreur.getErrorLog();

                if (convert.getErrorLog() == "Zero Error" && log == "Zero Error")
                {
                    convert.Calculateur();
                    // conPossible is called again in the error branch to supply the dialog text.
                    if (convert.conPossible() == "")
                    {
                        // The answer is prefixed with "= " to match the format set by reset.
                        textBoxRéponse.Text = "= " + convert.getResultat();
                        résultat = convert.getResultat();
                        textBoxOpération.RequestFocus();
                        textBoxOpération.SetSelection(textBoxOpération.Text.Length);
                    }
                    else
                    {
                        // Red stays on both fields until Delete or Reset sets them back to black.
                        textBoxRéponse.Text = "Erreur";
                        textBoxOpération.SetTextColor(Android.Graphics.Color.Red);
                        textBoxRéponse.SetTextColor(Android.Graphics.Color.Red);
                        MessageBox01(convert.conPossible(), container.Context);
                        textBoxOpération.RequestFocus();
                        textBoxOpération.SetSelection(textBoxOpération.Text.Length);
                    }
                }
                else
                {
                    textBoxRéponse.Text = "Erreur";
                    textBoxOpération.SetTextColor(Android.Graphics.Color.Red);
                    textBoxRéponse.SetTextColor(Android.Graphics.Color.Red);
                    MessageBox01("There is error in your operation. Please correct", cnt);
                    textBoxOpération.RequestFocus();
                    textBoxOpération.SetSelection(textBoxOpération.Text.Length);
                }

            };

            btnParenth.Click += delegate {
                // Index of the character just left of the cursor; it is -1 when the cursor is at
                // the start.
                int funcPos = textBoxOpération.SelectionEnd - 1;

                //If its the first button text then must be using regulare '('
                if (textBoxOpération.Text == "" || funcPos < 0)
                {
                    inputText(textBoxOpération, "(");
                }
                //if already somthing in the edit text then a check must be done to see if the last charater is a digit or a closing bracket
                else
                {
                    // The cursor is at position 1 or later here, so funcPos is a valid index. For
                    // "12" with the cursor at the end, lastCharacter is '2' and "*(" is inserted,
                    // giving "12*(".
                    char lastCharacter = textBoxOpération.Text[funcPos];
                    // The list also holds '!', but not the hex letters A–F. After "A" a plain "("
                    // is inserted, with no implied multiplication.
                    if (lastCharacter == '!' || lastCharacter == ')' || lastCharacter == '0' || lastCharacter == '1' ||
                        lastCharacter == '2' || lastCharacter == '3' || lastCharacter == '4' || lastCharacter == '5' ||
                        lastCharacter == '6' || lastCharacter == '7' || lastCharacter == '8' || lastCharacter == '9')
                    {
                        inputText(textBoxOpération, "*(");
                    }
                    else
                    {
                        inputText(textBoxOpération, "(");
                    }
                }
            };

            btnParenth2.Click += delegate {
                // Only emptiness is checked; any non-empty text gets ")" at the cursor.
                if (textBoxOpération.Text != "")
                {
                    inputText(textBoxOpération, ")");
                }
                else
                {
                    MessageBox01("Erreur, pas de signe en début d'opérations", cnt);
                }
            };

            return view;
        }

        /// <summary>
        /// Replaces the context taken from the container in OnCreateView.
        /// </summary>
        public void getContext(Context cc)
        {
            cnt = cc;
        }

        /// <summary>
        /// The passed context is overwritten with the fragment's Activity, so every dialog is built
        /// on the Activity whatever caller passes.
        /// </summary>
        private void MessageBox01(string texte, Context cc)
        {
            cc = this.Activity;
            AlertDialog.Builder alert = new AlertDialog.Builder(cc);
            AlertDialog MessageBox = alert.Create();
            MessageBox.SetTitle("ATTENTION");
            MessageBox.SetIcon(Resource.Drawable.warning);
            MessageBox.SetMessage(texte);
            // The single OK button only dismisses the dialog.
            MessageBox.SetButton("OK", (s, ev) =>
            {
                MessageBox.Dismiss();
            });
            MessageBox.Show();
        }

        /// <summary>
        /// Matches the displayed label text exactly, so the labels in the Bits array must read "8
        /// bits", "16 bits", "32 bits" or "64 bits" to have an effect.
        /// </summary>
        private void spinnerBits_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;

            if (spinner.GetItemAtPosition(e.Position).ToString() == "8 bits")
            {
                bit = 8;
            }
            if (spinner.GetItemAtPosition(e.Position).ToString() == "16 bits")
            {
                bit = 16;
            }
            if (spinner.GetItemAtPosition(e.Position).ToString() == "32 bits")
            {
                bit = 32;
            }
            if (spinner.GetItemAtPosition(e.Position).ToString() == "64 bits")
            {
                bit = 64;
            }
        }

        /// <summary>
        /// For a recognised base, enables the digit buttons whose value is below the base and
        /// disables the rest. For example, "Base 8" enables 0–7 and disables 8, 9 and A–F.
        /// Characters already typed are left in the field. Any other label changes neither the base
        /// nor the buttons.
        /// </summary>
        private void spinnerBaseDep_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            // Buttons are looked up again through the stored view on each selection, since the
            // locals in OnCreateView are out of scope.
            Button button1 = view.FindViewById<Button>(Resource.Id.button1);
            Button button2 = view.FindViewById<Button>(Resource.Id.button2);
            Button button3 = view.FindViewById<Button>(Resource.Id.button3);
            Button button4 = view.FindViewById<Button>(Resource.Id.button4);
            Button button5 = view.FindViewById<Button>(Resource.Id.button5);
            Button button6 = view.FindViewById<Button>(Resource.Id.button6);
            Button button7 = view.FindViewById<Button>(Resource.Id.button7);
            Button button8 = view.FindViewById<Button>(Resource.Id.button8);
            Button button9 = view.FindViewById<Button>(Resource.Id.button9);
            Button button0 = view.FindViewById<Button>(Resource.Id.button0);
            Button buttonA = view.FindViewById<Button>(Resource.Id.buttonA);
            Button buttonB = view.FindViewById<Button>(Resource.Id.buttonB);
            Button buttonC = view.FindViewById<Button>(Resource.Id.buttonC);
            Button buttonD = view.FindViewById<Button>(Resource.Id.buttonD);
            Button buttonE = view.FindViewById<Button>(Resource.Id.buttonE);
            Button buttonF = view.FindViewById<Button>(Resource.Id.buttonF);

            if (spinner.GetItemAtPosition(e.Position).ToString() == "Base 2")
            {
                BaseDepart = 2;
                button0.Enabled = true;
                button1.Enabled = true;
                button2.Enabled = false;
                button3.Enabled = false;
                button4.Enabled = false;
                button5.Enabled = false;
                button6.Enabled = false;
                button7.Enabled = false;
                button8.Enabled = false;
                button9.Enabled = false;
                buttonA.Enabled = false;
                buttonB.Enabled = false;
                buttonC.Enabled = false;
                buttonD.Enabled = false;
                buttonE.Enabled = false;
                buttonF.Enabled = false;
            }
            if (spinner.GetItemAtPosition(e.Position).ToString() == "Base 8")
            {
                BaseDepart = 8;
                button0.Enabled = true;
                button1.Enabled = true;
                button2.Enabled = true;
                button3.Enabled = true;
                button4.Enabled = true;
                button5.Enabled = true;
                button6.Enabled = true;
                button7.Enabled = true;
                button8.Enabled = false;
                button9.Enabled = false;
                buttonA.Enabled = false;
                buttonB.Enabled = false;
                buttonC.Enabled = false;
                buttonD.Enabled = false;
                buttonE.Enabled = false;
                buttonF.Enabled = false;
            }
            if (spinner.GetItemAtPosition(e.Position).ToString() == "Base 10")
            {
                BaseDepart = 10;
                button0.Enabled = true;
                button1.Enabled = true;
                button2.Enabled = true;
                button3.Enabled = true;
                button4.Enabled = true;
                button5.Enabled = true;
                button6.Enabled = true;
                button7.Enabled = true;
                button8.Enabled = true;
                button9.Enabled = true;
                buttonA.Enabled = false;
                buttonB.Enabled = false;
                buttonC.Enabled = false;
                buttonD.Enabled = false;
                buttonE.Enabled = false;
                buttonF.Enabled = false;
            }
            if (spinner.GetItemAtPosition(e.Position).ToString() == "Base 16")
            {
                BaseDepart = 16;
                button0.Enabled = true;
                button1.Enabled = true;
                button2.Enabled = true;
                button3.Enabled = true;
                button4.Enabled = true;
                button5.Enabled = true;
                button6.Enabled = true;
                button7.Enabled = true;
                button8.Enabled = true;
                button9.Enabled = true;
                buttonA.Enabled = true;
                buttonB.Enabled = true;
                buttonC.Enabled = true;
                buttonD.Enabled = true;
                buttonE.Enabled = true;
                buttonF.Enabled = true;
            }
        }

        /// <summary>
        /// Sets only the target base; unlike the source spinner it does not touch the keypad.
        /// </summary>
        private void spinnerBaseAriv_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;

            if (spinner.GetItemAtPosition(e.Position).ToString() == "Base 2")
            {
                BaseArrivée = 2;
            }
            if (spinner.GetItemAtPosition(e.Position).ToString() == "Base 8")
            {
                BaseArrivée = 8;
            }
            if (spinner.GetItemAtPosition(e.Position).ToString() == "Base 10")
            {
                BaseArrivée = 10;
            }
            if (spinner.GetItemAtPosition(e.Position).ToString() == "Base 16")
            {
                BaseArrivée = 16;
            }
        }

        /// <summary>
        /// Rebuilds the text with the new string placed at SelectionEnd. It copies characters
        /// 0..x-1, then the new text, then the rest. For "12" with the cursor at 1, inserting "+"
        /// gives "1+2" with the cursor at 2. A selected range is not replaced; the insert goes at
        /// its end.
        /// </summary>
        private void inputText(EditText textBox, string text)
        {
            if (textBox.Text.Length > 0)
            {
                int length = textBox.Text.Length;
                char[] output = textBox.Text.ToCharArray();
                string nowText = "";
                // x is both the insertion index and, plus the inserted length, the new cursor
                // position.
                int x = textBox.SelectionEnd;
                int y = x - 1;

                for (int i = 0; i <= y; i++)
                {
                    nowText = nowText + output[i].ToString();
                }
                nowText = nowText + text;
                for (int i = y + 1; i < length; i++)
                {
                    nowText = nowText + output[i].ToString();
                }

                textBox.Text = nowText;
                textBox.RequestFocus();
                // The cursor is placed right after the inserted text so consecutive presses type
                // in order.
                textBox.SetSelection(x + text.Length);
            }
            else
            {
                // On an empty field the text is simply appended and the cursor moved to the end.
                textBox.Text = textBox.Text + text;
                textBox.RequestFocus();
                textBox.SetSelection(textBox.Text.Length);
            }
        }

        /// <summary>
        /// Removes the single character just left of the cursor, as a backspace does. For "1+2"
        /// with the cursor at 3, the result is "1+" with the cursor at 2. With the cursor at 0,
        /// nothing changes.
        /// </summary>
        private void Deleting(EditText textBox)
        {
            if (textBox.SelectionEnd >= 1)
            {
                int length = textBox.Text.Length;
                char[] output = textBox.Text.ToCharArray();
                string nowText = "";
                int x = textBox.SelectionEnd;
                int y = x - 1; //begine of cursor to delete

                // The loop stops before y, skipping the character at y, which is the one removed.
                for (int i = 0; i < y; i++)
                {
                    nowText = nowText + output[i].ToString();
                }

                for (int i = y + 1; i < length; i++)
                {
                    nowText = nowText + output[i].ToString();
                }
                textBox.Text = nowText;
                textBox.RequestFocus();
                // The cursor goes to y, where the removed character stood.
                textBox.SetSelection(y);
            }
        }

    }
}
