/*
 * Runs Newton's method on expressions the user enters and shows every step in a table. The input
 * page takes f, a second function g used as the divisor, a start value X0, and either a step count
 * N or a tolerance epsilon with an error kind chosen in the spinner. buttonExécuter validates
 * these, iterates Xn+1 = Xn - f(Xn)/g(Xn) through fonctionFragment.Imageur, and fills pageTab with
 * createPage. The same button, relabelled, later clears everything, and buttonBack switches
 * between the input and result pages according to its own label. Expression boxes are filled
 * through a fonctionsPadFragment dialog opened by Ecrire.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Hyper_Calculator
{
    public class newtonFragment : Fragment
    {
        //Context(imbrication du code avec l'ecran (pour acceder a l'écran depuis le code))
        Context cnt;
        //pages
        LinearLayout page01;
        LinearLayout page02;
        TableLayout pageTab;
        //objets des differents ecrans
        EditText textBoxFonctionF, textBoxFonctionG, textBoxX0, textBoxN, textBoxEpsilon;
        CheckBox checkBoxArret;
        Spinner comboBoxCritère;
        Button buttonExécuter, buttonBack;

        //variables
        string errorType = "", fonctionF = "", fonctionG = "";
        /// <summary>
        /// useCritère selects tolerance mode. end is set when the loop stops by its own rule, and
        /// it decides whether the result table is drawn.
        /// </summary>
        bool useCritère, end;
        double X0;
        /// <summary>
        /// The iterates are kept as strings, with X[0] holding X0, and each step parses them back
        /// to double.
        /// </summary>
        string[] X;
        /// <summary>
        /// N is the requested step count and is forced to 0 in tolerance mode. n is the number of
        /// the last step computed.
        /// </summary>
        int N, n;
        double epsilon;
        /// <summary>
        /// Table contents: row 0 holds the headers and row n holds the values of step n.
        /// </summary>
        string[,] données;

        //creation des objets
        Machines pont01;
        /// <summary>
        /// Both objects are created anew on each run. pont01 evaluates X0 and epsilon, and pont02
        /// evaluates f and g at an iterate.
        /// </summary>
        fonctionFragment pont02;

        //autres fonction ////////////////////////////////////////////////////
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)//fonction permettant de creer un fragment
        {
            View view = inflater.Inflate(Resource.Layout.newtonForm, container, false);//nous retourne "cette" vue en infalatant le layout

            //definition des objets
            cnt = container.Context;
            page01 = view.FindViewById<LinearLayout>(Resource.Id.pageNewtonSaisi);
            page02 = view.FindViewById<LinearLayout>(Resource.Id.newtonPageResult);
            pageTab = view.FindViewById<TableLayout>(Resource.Id.begenResultNewton);

            textBoxFonctionF = view.FindViewById<EditText>(Resource.Id.txtNewtonFonctionF);
            textBoxFonctionG = view.FindViewById<EditText>(Resource.Id.txtNewtonFonctionG);
            // The system keyboard is suppressed, so these boxes are filled through the pad dialog
            // that Ecrire opens.
            textBoxFonctionF.ShowSoftInputOnFocus = false;
            textBoxFonctionG.ShowSoftInputOnFocus = false;
            //debut
            textBoxFonctionF.RequestFocus();
            textBoxFonctionF.SetSelection(0);

            textBoxX0 = view.FindViewById<EditText>(Resource.Id.txtNewtonX0);
            textBoxX0.ShowSoftInputOnFocus = false;

            textBoxN = view.FindViewById<EditText>(Resource.Id.txtNewtonN);
            textBoxEpsilon = view.FindViewById<EditText>(Resource.Id.txtNewtonIterateur);
            checkBoxArret = view.FindViewById<CheckBox>(Resource.Id.checkBoxNewtonStopC);
            buttonExécuter = view.FindViewById<Button>(Resource.Id.btnNewtonExecuter);
            buttonBack = view.FindViewById<Button>(Resource.Id.newtonBtnPrecedant);
            comboBoxCritère = view.FindViewById<Spinner>(Resource.Id.spinnerNewtonError);
            comboBoxCritère.ItemSelected += spinnerError_ItemSelected;

            //Populer le spinner
            ArrayAdapter Data_Adapter = ArrayAdapter.CreateFromResource(cnt, Resource.Array.managError, Android.Resource.Layout.SimpleSpinnerItem);
            Data_Adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            comboBoxCritère.Adapter = Data_Adapter;

            // The spinner stays disabled until the stop checkbox is ticked, which matches the
            // unchecked default of useCritère = false.
            comboBoxCritère.Enabled = false;

            //relier la fonction avec l'objet
            textBoxFonctionF.Click += delegate (object sender, EventArgs e)
            {
                EditText tt = (EditText)sender;
                Ecrire(tt, false);
            };

            //relier la fonction avec l'objet
            textBoxFonctionG.Click += delegate (object sender, EventArgs e)
            {
                EditText tt = (EditText)sender;
                Ecrire(tt, false);
            };

            // restr is passed as true only for the X0 box.
            textBoxX0.Click += delegate (object sender, EventArgs e)
            {
                EditText tt = (EditText)sender;
                Ecrire(tt, true);
            };

            // The label is the page state. ">" means the input page is shown and a tap switches to
            // the results, and "<" means the reverse. Any other label does nothing.
            buttonBack.Click += delegate
            {
                if (buttonBack.Text == ">")
                {
                    page01.Visibility = ViewStates.Gone;
                    page02.Visibility = ViewStates.Visible;
                    buttonBack.Text = "<";
                }
                else if (buttonBack.Text == "<")
                {
                    page02.Visibility = ViewStates.Gone;
                    page01.Visibility = ViewStates.Visible;
                    buttonBack.Text = ">";
                }
            };

            // Ticking the box switches to tolerance mode, where epsilon and the error kind replace
            // N as the stop rule. Unticking it restores step-count mode.
            checkBoxArret.Click += delegate
            {
                if (checkBoxArret.Checked == true)
                {
                    textBoxEpsilon.Enabled = true;
                    comboBoxCritère.Enabled = true;
                    textBoxN.Enabled = false;
                    useCritère = true;
                }
                else if (checkBoxArret.Checked == false)
                {
                    textBoxEpsilon.Enabled = false;
                    comboBoxCritère.Enabled = false;
                    textBoxN.Enabled = true;
                    useCritère = false;

                }
            };

            buttonExécuter.Click += delegate
            {


                //Premiere button
                if (buttonExécuter.Text == "Exécuter l'algorithme")
                {

                    //instanciation d'objets
                    pont01 = new Machines();
                    pont02 = new fonctionFragment();

                    bool chk;
                    chk = false;

                    //verifier Critere d'arret
                    if (useCritère == false)//cas Arret
                    {
                        // Step-count mode needs N, and tolerance mode needs epsilon instead. Only
                        // emptiness is checked here; the values themselves are checked in the else
                        // branch.
                        if (textBoxFonctionF.Text == "" || textBoxFonctionG.Text == "" || textBoxX0.Text == "" || textBoxN.Text == "")
                        {
                            chk = true;
                        }
                    }
                    else if (useCritère == true)//cas Critere
                    {
                        if (textBoxFonctionF.Text == "" || textBoxFonctionG.Text == "" || textBoxX0.Text == "" || textBoxEpsilon.Text == "")
                        {
                            chk = true;
                        }
                    }

                    if (chk == true)
                    {
                        MessageBox("Remplissez tous les champs nécessaires");
                    }
                    else
                    {
                        bool chk1 = false;
                        //calculer d'abord les entrees puis les tester
                        //X0
                        pont01.setOpération(textBoxX0.Text);
                        pont01.Calculateur();
                        try
                        {
                            X0 = double.Parse(pont01.getRésultat());
                        }
                        catch (Exception)
                        {
                            chk1 = true;
                        }

                        //N
                        if (useCritère == false)
                        {
                            try
                            {
                                // N is parsed directly rather than through Machines, so it must be
                                // a plain integer above 0.
                                N = int.Parse(textBoxN.Text);
                            }
                            catch (Exception)
                            {
                                chk1 = true;
                            }

                            if (N <= 0)
                            {
                                chk1 = true;
                            }
                        }

                        //epsilon
                        if (useCritère == true)
                        {
                            N = 0; // un N lu lors d'un essai précédent ne borne pas ce calcul
                            pont01.setOpération(textBoxEpsilon.Text);
                            pont01.Calculateur();

                            try
                            {
                                epsilon = double.Parse(pont01.getRésultat());
                            }
                            catch (Exception)
                            {
                                chk1 = true;
                            }
                            // ∆x and Er are never negative, so epsilon must be above zero.
                            if (epsilon <= 0)
                            {
                                chk1 = true;
                            }
                        }

                        if (chk1 == true)
                        {
                            MessageBox("Saisie incorrecte. Vérifier toutes vos entrées SVP");
                        }
                        else
                        {
                            //desactiver les objets non necessaires
                            textBoxFonctionF.Enabled = false;
                            // The inputs stay locked while results are shown, and only the clear
                            // branch enables them again.
                            textBoxFonctionG.Enabled = false;
                            textBoxX0.Enabled = false;
                            textBoxN.Enabled = false;
                            textBoxEpsilon.Enabled = false;
                            comboBoxCritère.Enabled = false;
                            checkBoxArret.Enabled = false;

                            //definition des parametres pour la creation de page
                            if (useCritère == false)
                            {
                                // N + 1 slots: X[0] holds X0, and steps 1 to N write X[1] to X[N].
                                // Rows 1 to N of données hold the steps under header row 0. With N
                                // = 3 the loop runs for i = 0, 1 and 2, and it stops when n
                                // reaches 3.
                                données = new string[N + 1, 5];
                                X = new string[N + 1];
                            }
                            else
                            {
                                // In tolerance mode the step count is unknown, so a fixed capacity
                                // is used. A run needing more steps than this stops without a
                                // table.
                                données = new string[999999, 5];
                                X = new string[999999];
                            }

                            //Algorithme de newton raspson

                            //resultat 01
                            X[0] = Convert.ToString(X0);

                            //donnees a de creer la page
                            données[0, 0] = "N";
                            données[0, 1] = "Xn";
                            données[0, 2] = "Xn+1= Xn- f(Xn)/f'(Xn)";
                            données[0, 3] = "∆x=|Xn+1 - Xn|";
                            données[0, 4] = "Er= ∆x/|Xn+1|";

                            //recuperation des fonction
                            fonctionF = textBoxFonctionF.Text;
                            fonctionG = textBoxFonctionG.Text;

                            //boucle de newton
                            //premiere image
                            int i = -1;
                            while (true)
                            {
                                i++;
                                //algo
                                X[i + 1] = Convert.ToString(double.Parse(X[i]) - (double.Parse(pont02.Imageur(fonctionF, X[i], "")) / double.Parse(pont02.Imageur(fonctionG, X[i], ""))));


                                //condition d'arret
                                if (useCritère == true)
                                {
                                    double errorTest = 0.0;

                                    //erreur
                                    if (errorType == "0")
                                    {
                                        errorTest = Math.Abs(double.Parse(X[i + 1]) - double.Parse(X[i]));
                                    }
                                    if (errorType == "1")
                                    {
                                        errorTest = Math.Abs(double.Parse(X[i + 1]) - double.Parse(X[i])) / Math.Abs(double.Parse(X[i + 1]));
                                    }

                                    if (errorTest < epsilon)
                                    {
                                        end = true;
                                    }
                                    else
                                    {
                                        end = false;
                                    }
                                    // A NaN error never drops below epsilon, and X has no room past
                                    // its last slot.
                                    if (!end && (double.IsNaN(errorTest) || i + 2 == X.Length))
                                    {
                                        MessageBox("L'algorithme ne converge pas. Vérifier toutes vos entrées SVP");
                                        // Leaving the loop with end false skips createPage. The
                                        // page switch and the relabelling after the loop still
                                        // happen.
                                        break;
                                    }
                                }

                                //mise a jour des valeurs
                                n = i + 1;
                                données[n, 0] = Convert.ToString(n);
                                données[n, 1] = X[i];
                                données[n, 2] = X[i + 1];
                                données[n, 3] = Convert.ToString(Math.Abs(double.Parse(X[i + 1]) - double.Parse(X[i])));
                                données[n, 4] = Convert.ToString(Math.Abs(double.Parse(X[i + 1]) - double.Parse(X[i])) / Math.Abs(double.Parse(X[i + 1])));

                                //condition de sortie
                                if (n == N || end == true)
                                {
                                    end = true;
                                    break;
                                }
                                else { end = false; }

                            }//fin boucle while

                            //creer les pages
                            if (end == true)
                            { createPage(données, n + 1, 5, pageTab); }

                            //mise a jour de l'environement pour creer la page;
                            page01.Visibility = ViewStates.Gone;
                            page02.Visibility = ViewStates.Visible;
                            buttonBack.Text = "<";
                            buttonBack.Enabled = true;

                            buttonExécuter.Text = "Vider les champs";

                        }//fin else

                    }//fin else chk

                }//fin if premiere button
                //Deuxieme button
                else if (buttonExécuter.Text == "Vider les champs")
                {
                    //vider les editText et les checkbox
                    textBoxFonctionF.Text = "";
                    textBoxFonctionF.Enabled = true;
                    textBoxFonctionG.Text = "";
                    textBoxFonctionG.Enabled = true;
                    textBoxX0.Text = "";
                    textBoxX0.Enabled = true;
                    textBoxN.Text = "";
                    textBoxEpsilon.Text = "";
                    textBoxN.Enabled = true;
                    checkBoxArret.Checked = false;
                    checkBoxArret.Enabled = true;
                    textBoxEpsilon.Enabled = false;
                    comboBoxCritère.Enabled = false;

                    //enlever la specificité des use
                    useCritère = false;
                    end = false;

                    //retour a la page suivante
                    pageTab.RemoveAllViewsInLayout();
                    page02.Visibility = ViewStates.Gone;
                    buttonBack.Enabled = false;

                    //vider les variables de fonctions
                    fonctionF = "";
                    fonctionG = "";
                    X0 = 0.0;
                    N = 0;
                    n = 0;
                    epsilon = 0.0;

                    //faire les changement sur le bouton
                    buttonExécuter.Text = "Exécuter l'algorithme";
                }

            };//fin evenement clic button4

            return view;
        }//fin fonction dynamisme oncreate la page test

        //spinnerError
        private void spinnerError_ItemSelected(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e)
        {
            // Maps the spinner text to the errorType code that the Newton loop reads. "∆x" gives
            // "0" and "Er" gives "1", and any other entry leaves errorType unchanged.
            Spinner spinner = (Spinner)sender;
            if (spinner.GetItemAtPosition(e.Position).ToString() == "∆x")
            {
                errorType = "0";
                return;
            }

            if (spinner.GetItemAtPosition(e.Position).ToString() == "Er")
            {
                errorType = "1";
                return;
            }

            return;
        }//fin spinnerError

        //MessageBox
        private void MessageBox(String texte)
        {
            // Shows texte in an alert built on the hosting Activity, with one OK button that only
            // closes the alert.
            Context mContext = Activity;
            var build = new Android.App.AlertDialog.Builder(mContext);
            var MessageBox = build.Create();

            MessageBox.SetTitle("ATTENTION");
            MessageBox.SetIcon(Resource.Drawable.Icon);
            MessageBox.SetMessage(texte);
            MessageBox.SetButton("OK", (s, ev) =>
            {
                MessageBox.Dismiss();
            });
            MessageBox.Show();
        }

        /// <summary>
        /// Appends a 4-pixel separator and then x rows of y cells to tableau, each cell showing
        /// tab[i, j] padded by two spaces. Nothing is removed first; the clear branch empties
        /// pageTab before the next run.
        /// </summary>
        private void createPage(string[,] tab, int x, int y, TableLayout tableau)///////fonction avec creation dynamique
        {
            TextView[,] label = new TextView[x, y];

            //creation d'une ligne ded separation
            View separate = new View(cnt);
            separate.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
            tableau.AddView(separate);

            TableRow[] row = new TableRow[x];

            for (int i = 0; i < x; i++)//creation d'un tableau
            {
                row[i] = new TableRow(cnt);
                for (int j = 0; j < y; j++)
                {
                    label[i, j] = new TextView(cnt);
                    label[i, j].Text = "label " + j;
                    label[i, j].TextSize = 18;
                    label[i, j].SetTextColor(Color.Black);
                    label[i, j].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    label[i, j].SetMinimumWidth(120);
                    label[i, j].SetBackgroundResource(Resource.Drawable.ab_title);
                    row[i].AddView(label[i, j]);
                }
                //remplissage du tableau
                tableau.AddView(row[i], new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
            }

            for (int i = 0; i < x; i++)//rafraichissement du tableau
            {

                for (int j = 0; j < y; j++)
                {
                    label[i, j].Text = "  " + tab[i, j] + "  ";
                }
            }
        }

        /// <summary>
        /// Opens the pad dialog for tt under the tag "FonctionPad". Any fragment already holding
        /// that tag is removed in the same transaction, so one pad is open at a time. The
        /// transaction is added to the back stack, and the pad receives tt and restr before Show is
        /// called.
        /// </summary>
        private void Ecrire(EditText tt, bool restr)
        {
            //afficher le fragment
            FragmentTransaction dialog = this.FragmentManager.BeginTransaction();

            Fragment prev = FragmentManager.FindFragmentByTag("FonctionPad");
            if (prev != null)
            {
                dialog.Remove(prev);
            }

            dialog.AddToBackStack(null);

            var fonctionPad = fonctionsPadFragment.NewInstace(null);
            fonctionPad.getTextBox(tt);
            fonctionPad.getRestriction(restr);

            fonctionPad.Show(dialog, "FonctionPad");

        }//fin function

    }
}
