/*
 * Runs the bisection method on a function typed by the user over an interval [X1;X2] and shows
 * each iteration as a row of a table. It stops either after N iterations or once the chosen error
 * (∆x or Er) falls below epsilon. Bounds and epsilon are evaluated as expressions through Machines
 * (setOpération, Calculateur, getRésultat). Function values come as strings from
 * fonctionFragment.Imageur, are stored in données and are parsed back to pick the next half. One
 * button runs the algorithm or clears the form depending on its current Text, and buttonBack
 * switches between the input page and the result page the same way.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using System.Collections.Generic;

namespace Hyper_Calculator
{
    public class bissectionFragment : Fragment
    {
        /// <summary>
        /// Context of the container, set in OnCreateView; createPage builds its views with it, so
        /// results can only be drawn after the view exists.
        /// </summary>
        Context cnt;

        private LinearLayout page01;
        private LinearLayout page02;

        private TableLayout pageTab;

        private EditText textBoxFonction;

        private EditText textBoxX1;
        private EditText textBoxX2;
        private EditText textBoxN;

        private EditText textBoxEpsilon;
        private CheckBox checkBoxArret;
        private Spinner comboBoxCritère;

        private Button buttonExécuter;
        private Button buttonBack;
        

        /// <summary>
        /// State shared by the click handlers. useCritère is set by the checkbox; errorType is "0"
        /// for ∆x and "1" for Er, and stays empty until the spinner reports a selection.
        /// </summary>
        private string fonction = "";
        private string errorType = "";
        private bool useCritère = false;
        private bool end = false;
        private double x1 = 0;
        private double x2 = 0;
        private int N = 0;
        private int n = 0;
        private double epsilon = 0;

        private double Xm = 0;

        /// <summary>
        /// Result grid: row 0 holds the column titles and row k holds iteration k, nine columns
        /// each.
        /// </summary>
        private string[,] données;

        /// <summary>
        /// Both helpers are recreated on every run of the algorithm.
        /// </summary>
        private Machines pont01;
        private fonctionFragment pont02;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View View = inflater.Inflate(Resource.Layout.bissectionForm, container, false);
            cnt = container.Context;

            page01 = View.FindViewById<LinearLayout>(Resource.Id.page01);
            page02 = View.FindViewById<LinearLayout>(Resource.Id.page02);
            pageTab = View.FindViewById<TableLayout>(Resource.Id.pageTab);

            textBoxFonction = View.FindViewById<EditText>(Resource.Id.textBoxFonction);
            // The function and bound boxes take their text from the pad dialog opened by Ecrire,
            // so the soft keyboard is suppressed for them; N and epsilon keep the normal keyboard.
            textBoxFonction.ShowSoftInputOnFocus = false;

            textBoxX1 = View.FindViewById<EditText>(Resource.Id.textBoxX1);
            textBoxX1.ShowSoftInputOnFocus = false;
            textBoxX1.RequestFocus();
            textBoxX1.SetSelection(0);

            textBoxX2 = View.FindViewById<EditText>(Resource.Id.textBoxX2);
            textBoxX2.ShowSoftInputOnFocus = false;
            textBoxX2.RequestFocus();
            textBoxX2.SetSelection(0);
            
            // Only the last RequestFocus counts, so the function box ends up holding the focus.
            textBoxFonction.RequestFocus();
            textBoxFonction.SetSelection(0);

            textBoxN = View.FindViewById<EditText>(Resource.Id.textBoxN);

            textBoxEpsilon = View.FindViewById<EditText>(Resource.Id.textBoxEpsilon);
            checkBoxArret = View.FindViewById<CheckBox>(Resource.Id.checkboxArret);
            buttonExécuter = View.FindViewById<Button>(Resource.Id.buttonExecuter);

            buttonBack = View.FindViewById<Button>(Resource.Id.buttonBack);

            comboBoxCritère = View.FindViewById<Spinner>(Resource.Id.spinnerErrorType);
            comboBoxCritère.ItemSelected += spinnerError_ItemSelected;
            var adapter = ArrayAdapter.CreateFromResource(cnt, Resource.Array.error_array, Android.Resource.Layout.SimpleSpinnerItem);
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            comboBoxCritère.Adapter = adapter;
            // The criterion spinner stays disabled until the stop checkbox is checked.
            comboBoxCritère.Enabled = false;

            
            #region Event
            textBoxFonction.Click += (object sender, EventArgs e) =>
            {
                var param = (EditText)sender;
                // The function box opens the pad with restriction false, while both bounds open it
                // with true.
                Ecrire(param, false);
            };

            textBoxX1.Click += (object sender, EventArgs e) =>
            {
                var x1 = (EditText)sender;
                Ecrire(x1, true);
            };

            textBoxX2.Click += (object sender, EventArgs e) =>
            {
                var x2 = (EditText)sender;
                Ecrire(x2, true);
            };

            // Switches between the two stop modes: N alone, or epsilon together with the criterion
            // spinner.
            checkBoxArret.Click += (object sender, EventArgs e) =>
            {
                if (checkBoxArret.Checked)
                {
                    textBoxEpsilon.Enabled = true;
                    comboBoxCritère.Enabled = true;
                    textBoxN.Enabled = false;
                    useCritère = true;
                }
                else
                {
                    textBoxEpsilon.Enabled = false;
                    comboBoxCritère.Enabled = false;
                    textBoxN.Enabled = true;
                    useCritère = false;
                }
            };
            buttonExécuter.Click += (object sender, EventArgs e) =>
            {
                // The same button serves two actions, chosen by comparing its Text with the
                // literal strings set at the end of each branch, so those strings must stay
                // identical.
                if (buttonExécuter.Text == "Exécuter l'algorithme")
                {
                    pont01 = new Machines();
                    pont02 = new fonctionFragment();
                    // i starts at -1 so the first pass gives i = 0 and count = 1, the first row
                    // after the titles.
                    int i = -1;
                    int count = 0;

                    bool champsvides = false;
                    bool recalcul = false;

                    #region Saisie
                    // Only the fields used by the current mode are required to be filled.
                    if (useCritère == false)
                    {
                        if (textBoxFonction.Text == "" || textBoxX1.Text == "" || textBoxX2.Text == "" || textBoxN.Text == "")
                            champsvides = true;
                    }
                    else if(useCritère == true)
                    {
                        if (textBoxFonction.Text == "" || textBoxX1.Text == "" || textBoxX2.Text == "" || textBoxEpsilon.Text == "")
                            champsvides = true;
                    }
                    #endregion

                    if (champsvides == true)
                    {
                        // Chams Vides
                        MessageBox("Remplissez tous les champs nécessaires");
                    }
                    else if(champsvides == false)
                    {
                        // Despite its name, this flag becomes true on any bad input, and true
                        // means the input is rejected.
                        bool saisiecorrecte = false;

                        #region Saisie
                        // Each bound is evaluated as an expression by Machines before parsing, so
                        // a result that does not parse as a double marks the input as incorrect.
                        pont01.setOpération(textBoxX1.Text);
                        pont01.Calculateur();
                        try
                        {
                            x1 = double.Parse(pont01.getRésultat());
                        }
                        catch (Exception)
                        {
                            saisiecorrecte = true;
                        }

                        pont01.setOpération(textBoxX2.Text);
                        pont01.Calculateur();
                        try
                        {
                            x2 = double.Parse(pont01.getRésultat());
                        }
                        catch (Exception)
                        {
                            saisiecorrecte = true;
                        }

                        if(useCritère == false)
                        {
                            try
                            {
                                // N is parsed directly as an integer and is not evaluated as an
                                // expression.
                                N = int.Parse(textBoxN.Text);

                            }
                            catch (Exception)
                            {
                                saisiecorrecte = true;
                            }

                            // A positive N is required because the table is sized N + 1 below.
                            if (N <= 0)
                                saisiecorrecte = true;
                        }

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
                                saisiecorrecte = true;
                            }
                            // ∆x and Er are never negative, so epsilon must be above zero.
                            if (epsilon <= 0)
                                saisiecorrecte = true;
                        }
                        #endregion

                        if(saisiecorrecte)
                        {
                            MessageBox("Saisie incorrecte. Vérifier toutes vos entrées SVP");
                        }
                        else if(!saisiecorrecte)
                        {
                            // Inputs are locked for the run; the no-root branch and the clear
                            // branch unlock them.
                            textBoxFonction.Enabled = false;
                            textBoxX1.Enabled = false;
                            textBoxX2.Enabled = false;
                            textBoxN.Enabled = false;
                            textBoxEpsilon.Enabled = false;
                            comboBoxCritère.Enabled = false;
                            checkBoxArret.Enabled = false;

                            #region Création de Tableau de types string
                            if(useCritère == false)
                            {
                                // Title row plus one row per iteration; for example, N = 3 gives
                                // rows 0 to 3.
                                données = new string[N + 1, 9];
                            }
                            else if(useCritère == true)
                            {
                                // In the epsilon mode the number of iterations is not known in
                                // advance, so a fixed capacity is allocated.
                                données = new string[999999, 9];
                            }
                            données[0, 0] = "N";
                            données[0, 1] = "X1";
                            données[0, 2] = "X2";
                            données[0, 3] = "Xm= ( X1 + X2 ) / 2";
                            données[0, 4] = "f ( X1 )";
                            données[0, 5] = "f ( X2 )";
                            données[0, 6] = "f ( Xm )";
                            données[0, 7] = "∆x= |X1 + X2| / 2 ";
                            données[0, 8] = "Er= |X1 + X2| / 2|Xm|";
                            #endregion

                            #region Algorithme
                            fonction = textBoxFonction.Text;
                            end = false; // un arrêt laissé par un essai avorté ne compte pas

                            do
                            {
                                // Midpoint of the current interval; for example, X1 = 0 and X2 = 2
                                // give Xm = 1.
                                Xm = (x1 + x2) / 2;

                                i++;

                                #region Choix d'arrêt
                                // The criterion is tested before the row is written, so the
                                // iteration that meets it is still recorded. Example: ∆x mode,
                                // f(x)=x²-2 on [0;2], epsilon 0.3: ∆x is 1, then 0.5 on [1;2],
                                // then 0.25 on [1;1.5], which ends the run after row 3.
                                if (useCritère)
                                {
                                    double e_choix = 0;
                                    // With Er and Xm = 0, the double division gives infinity
                                    // instead of throwing, so that step never meets epsilon.
                                    if (errorType == "0")
                                        e_choix = Math.Abs(x2 - x1) / 2;
                                    else if (errorType == "1")
                                        e_choix = Math.Abs(x2 - x1) / (2 * Math.Abs(Xm));

                                    if ( e_choix < epsilon )
                                    {
                                        end = true;
                                    }
                                    else
                                    {
                                        end = false;
                                    }
                                    // Once Xm equals an end, the interval no longer shrinks and
                                    // epsilon can never be reached.
                                    if (!end && (Xm == x1 || Xm == x2))
                                    {
                                        MessageBox("L'algorithme ne converge pas. Vérifier toutes vos entrées SVP");
                                        // Leaving here keeps end false and recalcul false, so the
                                        // result page is shown without a table, and the inputs
                                        // stay locked until they are cleared.
                                        break;
                                    }
                                }
                                #endregion
                                #region Sortie
                                // Row index of this iteration, one past i because row 0 holds the
                                // titles.
                                count = i + 1;
                                données[count, 0] = count + "";
                                données[count, 1] = x1 + "";
                                données[count, 2] = x2 + "";
                                données[count, 3] = Xm + "";
                                // The bounds are converted with ToString, so the number format
                                // used here must match what Imageur and double.Parse expect.
                                données[count, 4] = pont02.Imageur(fonction, x1.ToString(), "");
                                données[count, 5] = pont02.Imageur(fonction, x2.ToString(), "");
                                données[count, 6] = pont02.Imageur(fonction, Xm.ToString(), "");
                                // ∆x and Er are computed from the interval before it is halved,
                                // the same values that the stop test above used.
                                données[count, 7] = Math.Abs(x2 - x1) / 2 + "";
                                données[count, 8] = Math.Abs(x2 - x1) / (2 * Math.Abs(Xm)) + "";
                                #endregion

                                // Keeps the half whose endpoints give f values of opposite sign, or
                                // a zero, so a root met exactly stays in the interval.
                                // Example: f(x)=x²-2 on [0;2] gives Xm=1 and
                                // f(0)·f(1)=(-2)(-1)=2>0, so the left test fails. Then
                                // f(1)·f(2)=(-1)(2)<0, so X1 becomes 1 and the next interval is
                                // [1;2]. The f values are read back from the strings stored in the
                                // table, so double.Parse must accept what Imageur returns.
                                if (double.Parse(données[count, 4]) * double.Parse(données[count, 6]) <= 0)
                                {
                                    x2 = Xm;
                                }
                                else if (double.Parse(données[count, 6]) * double.Parse(données[count, 5]) <= 0)
                                {
                                    x1 = Xm;
                                }
                                else
                                {
                                    // Both products are positive, so no sign change was found in
                                    // either half.
                                    MessageBox(fonction + " n'a pas de racines dans l'intervalle [" + x1 + " ; " + x2 + "]");
                                    // checkBoxArret keeps its checked state, so the boxes of
                                    // that mode are the ones enabled again.
                                    textBoxFonction.Enabled = true;
                                    textBoxX1.Enabled = true;
                                    textBoxX2.Enabled = true;
                                    textBoxN.Enabled = !useCritère;
                                    textBoxEpsilon.Enabled = useCritère;
                                    comboBoxCritère.Enabled = useCritère;
                                    checkBoxArret.Enabled = true;

                                    // Stops the loop without drawing a table; the form stays on
                                    // the input page with its button unchanged, ready for a new
                                    // attempt.
                                    recalcul = true;
                                }
                                if (recalcul == true)
                                    break;
                                #region Choix d'arrêt
                                // In the N mode the run stops when count reaches N. In the epsilon
                                // mode N is 0 and count starts at 1, so only the end already set
                                // by the criterion can stop it.
                                if (count == N)
                                {
                                    end = true;
                                }
                                else if (end == true)
                                {
                                    end = true;
                                }
                                else
                                {
                                    end = false;
                                }
                                #endregion

                            }
                            while (end == false);
                            #endregion

                            if (recalcul == true)
                            {
                                MessageBox("REESSSAYER");
                            }
                            else
                            {
                                #region Ecriture de résultats
                                // end is true here only when the run ended by N or by epsilon; the
                                // table has count + 1 rows including the titles.
                                if (end == true)
                                    createPage(données, count + 1, 9, pageTab);

                                page01.Visibility = ViewStates.Gone;
                                page02.Visibility = ViewStates.Visible;
                                buttonBack.Text = "<";
                                buttonBack.Enabled = true;
                                buttonExécuter.Text = "Vider les champs";
                                #endregion
                            }
                        }
                    }
                }
                else if(buttonExécuter.Text == "Vider les champs")
                {
                    // Restores the initial form and mode. errorType is kept, so the spinner choice
                    // carries over to the next run.
                    textBoxFonction.Text = "";
                    textBoxFonction.Enabled = true;
                    textBoxX1.Text = "";
                    textBoxX1.Enabled = true;
                    textBoxX2.Text = "";
                    textBoxX2.Enabled = true;
                    textBoxN.Text = "";
                    textBoxEpsilon.Text = "";
                    textBoxN.Enabled = true;
                    checkBoxArret.Checked = false;
                    checkBoxArret.Enabled = true;

                    textBoxEpsilon.Enabled = false;
                    comboBoxCritère.Enabled = false;

                    // The table is cleared here because createPage appends rows instead of
                    // replacing them.
                    pageTab.RemoveAllViewsInLayout();
                    page02.Visibility = ViewStates.Gone;
                    buttonBack.Enabled = false;

                    useCritère = false;
                    end = false;
                    fonction = "";
                    x1 = 0;
                    x2 = 0;
                    N = 0;
                    n = 0;
                    epsilon = 0;

                    Xm = 0;

                    buttonExécuter.Text = "Exécuter l'algorithme";
                }
            };

            // Toggles between the input page and the result page; the arrow text records which
            // page is currently shown.
            buttonBack.Click += (object sender, EventArgs e) =>
            {
                if(buttonBack.Text == ">")
                {
                    page01.Visibility = ViewStates.Gone;
                    page02.Visibility = ViewStates.Visible;
                    buttonBack.Text = "<";
                }
                else if(buttonBack.Text == "<")
                {
                    page02.Visibility = ViewStates.Gone;
                    page01.Visibility = ViewStates.Visible;
                    buttonBack.Text = ">";
                }
            };
            #endregion

            return View;
        }

        /// <summary>
        /// Maps the spinner label to the code tested in the stop step. The labels must equal the
        /// strings in error_array, and any other label leaves errorType unchanged.
        /// </summary>
        private void spinnerError_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner exp = (Spinner)sender;
            if (exp.GetItemAtPosition(e.Position).ToString() == "∆x")
                errorType = "0";
            if (exp.GetItemAtPosition(e.Position).ToString() == "Er")
                errorType = "1";
        }

        /// <summary>
        /// Shows a dialog with a single OK button that dismisses it. Show does not block, so the
        /// caller keeps running, which is why each call is followed by a break or by the end of the
        /// branch.
        /// </summary>
        private void MessageBox(string texte)
        {
            var alert = new AlertDialog.Builder(this.Activity);

            var MessageBox = alert.Create();
            MessageBox.SetTitle("ATTENTION");
            MessageBox.SetIcon(Resource.Drawable.Alerte);
            MessageBox.SetMessage(texte);
            MessageBox.SetButton("OK", (s, ev) =>
            {
                MessageBox.Dismiss();
            });
            MessageBox.Show();
        }

        /// <summary>
        /// Appends x rows of y labels to tableau, after a 4-pixel spacer line. Each label is styled
        /// and given placeholder text in the first pass, and the second pass writes the padded cell
        /// text. For example, three iterations give x = 4 and y = 9.
        /// </summary>
        private void createPage(string[,] tab, int x, int y, TableLayout tableau)
        {
            TextView[,] labels = new TextView[x, y];
            View spaceLine = new View(cnt);
            View[] viewline = new View[x];
            spaceLine.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
            tableau.AddView(spaceLine);

            TableRow[] tableRow = new TableRow[x];
            // Crée les rangées
            for (int i = 0; i < x; i++)
            {
                tableRow[i] = new TableRow(cnt);

                for (int j = 0; j < y; j++)
                {
                    labels[i, j] = new TextView(cnt);
                    labels[i, j].Text = "label " + j;
                    labels[i, j].TextSize = 18;
                    labels[i, j].SetTextColor(Color.Black);
                    labels[i, j].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    labels[i, j].SetMinimumWidth(120);
                    labels[i, j].SetBackgroundResource(Resource.Drawable.DrawableRuban);
                    tableRow[i].AddView(labels[i, j]);
                }
                tableau.AddView(tableRow[i], new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
            }

            // Remplis les colonnes de chaque rangée
            for (int i = 0; i < x; i++)
            {
                for (int j = 0; j < y; j++)
                {
                    labels[i, j].Text = "  " + tab[i, j] + "  "; // Affiche les données dans leurs labels
                }
            }
        }

        /// <summary>
        /// Opens the input pad for tt. Any pad already open under the tag "FonctionPad" is removed
        /// first, so only one is shown at a time, and the transaction is added to the back stack.
        /// The target box and the restriction flag are handed to the pad before it is shown.
        /// </summary>
        private void Ecrire(EditText tt, bool restr)
        {
            // open dialog with fragment
            var trans = FragmentManager.BeginTransaction();
            Fragment prev = FragmentManager.FindFragmentByTag("FonctionPad");
            if (prev != null)
            {
                trans.Remove(prev);
            }
            trans.AddToBackStack(null);

            var dialogFragment = fonctionsPadFragment.NewInstace(null);
            dialogFragment.getTextBox(tt);
            dialogFragment.getRestriction(restr);
            dialogFragment.Show(trans, "FonctionPad");
        }
    }
}
