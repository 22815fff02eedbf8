/*
 * A dialog keypad for entering a number into another EditText. Before the dialog is shown, the
 * caller passes the target box with getTextBox and the restriction flag with getStat. Key taps
 * edit a private box at its cursor through inputText and Deleting. The validate key copies that
 * text to the target box and closes the dialog, but only if Machines reports no error for it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Hyper_Calculator
{
    public class numericPadFragment : Android.App.DialogFragment
    {
        EditText textBox;
        /// <summary>
        /// When true, the minus and slash keys are disabled, leaving only the digits and the
        /// decimal comma.
        /// </summary>
        bool stat;

        //autres fonction ////////////////////////////////////////////////////
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        //creer mon fragment
        public static numericPadFragment NewInstace(Bundle bundle)
        {
            numericPadFragment fragment = new numericPadFragment();
            fragment.Arguments = bundle;
            return fragment;
        }

        //recuperer le textBox
        public void getTextBox(EditText tt)
        {
            textBox = tt;
        }

        //recuperer le type de Pad
        public void getStat(bool s)
        {
            stat = s;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)//fonction permettant de creer un fragment
        {
            View view = inflater.Inflate(Resource.Layout.numericPad, container, false);//nous retourne "cette" vue en infalatant le layout

            //definition des objets
            //textbox
            EditText textBoxOpération = view.FindViewById<EditText>(Resource.Id.txtOpéra);
            textBoxOpération.ShowSoftInputOnFocus = false;
            //debut
            textBoxOpération.RequestFocus();
            textBoxOpération.SetSelection(0);

            //button numeric 
            Button button1 = view.FindViewById<Button>(Resource.Id.btnFn2);
            Button button2 = view.FindViewById<Button>(Resource.Id.btnFn1);
            Button button3 = view.FindViewById<Button>(Resource.Id.btnFn3);
            Button button4 = view.FindViewById<Button>(Resource.Id.btnFn4);
            Button button5 = view.FindViewById<Button>(Resource.Id.btnFn5);
            Button button6 = view.FindViewById<Button>(Resource.Id.btnFn6);
            Button button7 = view.FindViewById<Button>(Resource.Id.btnFn7);
            Button button8 = view.FindViewById<Button>(Resource.Id.btnNewtonExecuter);
            Button button9 = view.FindViewById<Button>(Resource.Id.btnFn8);
            Button button14 = view.FindViewById<Button>(Resource.Id.btnFn9);
            Button button13 = view.FindViewById<Button>(Resource.Id.btnFvirgule);
            Button button10 = view.FindViewById<Button>(Resource.Id.btnFsoustraire);
            Button button11 = view.FindViewById<Button>(Resource.Id.btnFdiviser);
            Button button15 = view.FindViewById<Button>(Resource.Id.newtonBtnExecuter);
            Button button12 = view.FindViewById<Button>(Resource.Id.btndel);

            // stat is read while the view is built, so getStat must be called before the dialog is
            // shown.
            if (stat == true)
            {
                button10.Enabled = false;
                button11.Enabled = false;
            }

            //enlever le titre
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);

            //enlever possibilite de fermer
            Dialog.SetCanceledOnTouchOutside(false);

            //definir les evenements
            button1.Click += delegate
            {
                inputText(textBoxOpération, "0");
            };

            button2.Click += delegate
            {
                inputText(textBoxOpération, "1");
            };

            button3.Click += delegate
            {
                inputText(textBoxOpération, "2");
            };

            button4.Click += delegate
            {
                inputText(textBoxOpération, "3");
            };

            button5.Click += delegate
            {
                inputText(textBoxOpération, "4");
            };

            button6.Click += delegate
            {
                inputText(textBoxOpération, "5");
            };

            button7.Click += delegate
            {
                inputText(textBoxOpération, "6");
            };

            button8.Click += delegate
            {
                inputText(textBoxOpération, "7");
            };

            button9.Click += delegate
            {
                inputText(textBoxOpération, "8");
            };

            button14.Click += delegate
            {
                inputText(textBoxOpération, "9");
            };

            // A minus is accepted only in an empty box, as a leading sign.
            button10.Click += delegate//-
            {
                if (textBoxOpération.Text == "")
                {
                    inputText(textBoxOpération, "-");
                }
            };

            // A slash is refused in an empty box.
            button11.Click += delegate//slash
            {
                if (textBoxOpération.Text != "")
                {
                    inputText(textBoxOpération, "/");
                }

            };

            button12.Click += delegate
            {
                textBoxOpération.SetTextColor(Android.Graphics.Color.Black);
                Deleting(textBoxOpération);
            };

            button13.Click += delegate
            {
                // In an empty box the comma is entered as "0," so that the value starts with a
                // digit.
                if (textBoxOpération.Text == "")
                {
                    inputText(textBoxOpération, "0,");
                }
                else
                { inputText(textBoxOpération, ","); }
            };

            button15.Click += delegate
            {
                // Nothing happens when the box is empty or when the error log is not "Zero Error".
                // In that case the pad stays open for correction.
                if (textBoxOpération.Text != "")
                {
                    //instanciation d'objets
                    Machines pont01 = new Machines();

                    //test la validite
                    pont01.setOpération(textBoxOpération.Text);
                    if (pont01.getErrorLog() == "Zero Error")
                    {
                        //renvoyer le textbox
                        textBox.Text = textBoxOpération.Text;

                        //fermer le dialog
                        Dismiss();
                    }
                }
            };

            return view;

        }//fin create

        /// <summary>
        /// Inserts text at the end of the selection in the box passed in (this parameter hides the
        /// textBox field) and moves the cursor past the inserted text; a selected range is kept,
        /// not replaced. Example: "12" with the cursor after the 1, inserting "5", gives "152" with
        /// the cursor at 2. An empty box simply receives text, with the cursor placed at its end.
        /// </summary>
        private void inputText(EditText textBox, string text)///////////fonction pour barre espece double
        {
            if (textBox.Text.Length > 0)//si la taille est supeieur a 1
            {
                //x fois la taille
                int taille = textBox.Text.Length;

                //convertiseur
                char[] word = textBox.Text.ToCharArray();
                string word2 = "";

                //pointeur du texte
                int pos = textBox.SelectionEnd;
                int pos2 = pos - 1;

                //ecrire a partir de 0 sauf a la position pointeur
                for (int i = 0; i <= +pos2; i++)
                {
                    word2 += word[i];
                }

                //ecrire a argument
                word2 += text;

                //finir le reste a partir de pointeur+1
                for (int i = pos2 + 1; i < taille; i++)
                {
                    word2 += word[i];
                }

                //ajouter word 2 a la barre
                textBox.Text = word2;
                textBox.RequestFocus();
                textBox.SetSelection(pos + text.Length);


            }
            else
            {
                textBox.Text += text;
                //passer le pointeur a la derniere position
                textBox.RequestFocus();
                textBox.SetSelection(textBox.Text.Length);
            }

        }//fin function

        /// <summary>
        /// Removes the character just before the end of the selection and puts the cursor where
        /// that character was. Example: "152" with the cursor at 2 becomes "12" with the cursor at
        /// 1. With the cursor at position 0 nothing changes.
        /// </summary>
        private void Deleting(EditText textBox)///////////fonction pour delete la premiere lettre instanciee
        {
            if (textBox.SelectionEnd >= 1)//si seleceEnd >=1
            {
                //x fois la taille
                int taille = textBox.Text.Length;

                //convertiseur
                char[] word = textBox.Text.ToCharArray();
                string word2 = "";

                //pointeur du texte
                int pos = textBox.SelectionEnd;
                int pos2 = pos - 1;

                //ecrire a partir de 0 sauf a la position pointeur
                for (int i = 0; i < pos2; i++)
                {
                    word2 += word[i];
                }

                //finir le reste a partir de pointeur+1
                for (int i = pos2 + 1; i < taille; i++)
                {
                    word2 += word[i];
                }

                //ajouter word 2 a la barre
                textBox.Text = word2;
                textBox.RequestFocus();
                textBox.SetSelection(pos2);

            }

        }//fin function
    }
}
