/*
 * Lets the user enter a square linear system, splits its coefficient matrix into L and U through
 * LUClass, solves the system with Gausseur, and shows the system, L, U and the solutions in four
 * TableLayouts, one at a time. A single button drives the whole cycle through its own text: "OK"
 * reads the size and builds the entry grid, "Exécuter" reads the grid, decomposes and solves, and
 * "Recommencer" clears everything back to the start. The fields n, lu, tab, L and U carry state
 * between these clicks, so "Exécuter" relies on an earlier "OK" having set them. Grid cells take
 * their input from a numeric pad dialog instead of the soft keyboard.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Hyper_Calculator;
using System.Collections.Generic;

namespace Hyper_Calculator
{
    public class LUFragment : Fragment
	{
        // attributs
        Context cnt;
        /// <summary>
        /// Matrix size, set by the "OK" click and at least 1 when it is used; Affiche_Solutions
        /// also reads this field to build its labels.
        /// </summary>
        int n;
        /// <summary>
        /// Created on each "OK" click; later clicks read the grid and the decomposition through it.
        /// </summary>
        LUClass lu;
        String[] res;
        String[,] tab;
        /// <summary>
        /// Text forms of the two factors, taken from lu after Décomposer and passed to LUClass for
        /// display.
        /// </summary>
        String[,] L, U;
        EditText[,] textBox;
        //*************************************************************************
		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
        } // fin OnCreate
        //*************************************************************************
        public override View OnCreateView(LayoutInflater inflater,  ViewGroup container,
                                          Bundle savedInstanceState)
		{
            // Inflate the layout for this fragment

            View view = inflater.Inflate(Resource.Layout.LUForm, container, false);
            // Saved so Affiche_Solutions can create its views; getContext can replace it.
            this.cnt = container.Context;
            // la taille de la matrice
            EditText textBoxInc = view.FindViewById<EditText>(Resource.Id.txt1);
            // bouton validation
            Button buttonValider = view.FindViewById<Button>(Resource.Id.but1);
            // les tableaux pour affichage
            TableLayout tableau1 = view.FindViewById<TableLayout>(Resource.Id.tableau1);
            TableLayout tableau2 = view.FindViewById<TableLayout>(Resource.Id.tableau2);
            TableLayout tableau3 = view.FindViewById<TableLayout>(Resource.Id.tableau3);
            TableLayout tableau4 = view.FindViewById<TableLayout>(Resource.Id.tableau4);
            // les boutons pour affichage
            Button buttonL = view.FindViewById<Button>(Resource.Id.but2);
            Button buttonU = view.FindViewById<Button>(Resource.Id.but3);
            Button buttonSolutions = view.FindViewById<Button>(Resource.Id.but4);
            Button buttonSystème = view.FindViewById<Button>(Resource.Id.but5);
            // *****************************************************************
            // DEBUT BUTTON VALID
            buttonValider.Click += delegate
            {
                // The button text is the state of the form, so each branch must set the text that
                // selects the next step.
                if (buttonValider.Text == "OK")
                {
                    bool err = false; String ms="";
                    try
                    {
                        // Non-numeric text throws and fills ms, while a value of 0 or below only
                        // sets err, so "0" shows just "  Vérifier votre saisie".
                        n = Int32.Parse(textBoxInc.Text);
                        if (n <= 0) err = true;
                    }
                    catch (Exception exc)
                    {
                        err = true;
                        ms = exc.Message;
                    }

                    if (!err)
                    {
                        // valider la taille de la matrice
                        textBoxInc.Enabled = false;
                        // The grid is laid into tableau1 and its EditText cells are then read back
                        // through getTextBox.
                        lu = new LUClass(n, tableau1, container.Context);
                        // récupérer les Editext du tableau
                        // The grid owned by LUClass, n rows by n+1 columns: n coefficients plus
                        // the right-hand side of each equation.
                        textBox = lu.getTextBox;
                        for (int i=0; i<n; i++)
                        {
                            // With n = 3 this wires 3 × 4 = 12 cells.
                            for (int j=0; j<n+1; j++)
                            {
                               // The keyboard is held back so that a tap opens the numeric pad
                               // from Ecrire instead.
                               textBox[i, j].ShowSoftInputOnFocus = false;
                               textBox[i, j].Click += delegate (object sendr, EventArgs ee) {
                                   // The cell comes from the sender, so the handler does not
                                   // depend on the loop variables i and j.
                                   Android.Widget.EditText et = (Android.Widget.EditText) sendr;
                                   Ecrire(et);
                               };
                            }
                        }
                        // changer le button_texte
                        buttonValider.Text = "Exécuter";
                     }
                    else
                    {
                        MessageBox01(ms + "  Vérifier votre saisie");
                    }
                    
                }
                else if (buttonValider.Text == "Exécuter")
                {
                    res = new String[n];
                    // instancier le Gausseur
                    Gausseur Gauss = new Gausseur();
                    // When this check returns true the toast branch runs and nothing is computed.
                    if (!lu.Check_Données())
                    {
                        // collecter les données saisies
                        if (!lu.Range_Données())
                        { // une case illisible : rien n'est décomposé
                            // The result buttons stay disabled, so only a reset is possible after
                            // an unreadable cell.
                            buttonValider.Text = "Recommencer";
                            return;
                        }
                        // Obtenir le tableau des valeurs réelles
                        tab = lu.getTableau;
                        // Décomposer LU
                        lu.Décomposer(tab);
                        // récupérer les deux matrices décomposées
                        L = lu.getL();
                        // The two LUClass objects created next only draw L and U into tableau2 and
                        // tableau3 and are not kept.
                        U = lu.getU();
                        // afficher L
                        new LUClass(n, L, tableau2, container.Context);
                        // afficher U
                        new LUClass(n, U, tableau3, container.Context);
                        // changer le button_texte
                        buttonValider.Text = "Recommencer";
                        // activer les buttons d'invocation
                        buttonL.Enabled = true;
                        buttonU.Enabled = true;
                        buttonSolutions.Enabled = true;
                        // These four buttons stay disabled until a decomposition has been drawn.
                        buttonSystème.Enabled = true;
                        // trouver les solutions
                        res = Gauss.Résoudre(tab, n);
                        // afficher les solutions
                         Affiche_Solutions(res, n, tableau4);
                    }
                    else
                    {
                        // The button keeps the text "Exécuter", so the user can fill the empty
                        // cells and press again.
                        Android.Widget.Toast.MakeText(Activity, "Remplissez tous les champs", ToastLength.Short).Show();
                        
                    }
                }
                else if (buttonValider.Text == "Recommencer")
                {
                    // remettre à zéro
                    textBoxInc.Text = "";
                    // The size box is unlocked again; the next "OK" replaces n and lu.
                    textBoxInc.Enabled = true;
                    buttonValider.Enabled = true;
                    // effacer les tableaux
                    tableau1.RemoveAllViewsInLayout();
                    tableau2.RemoveAllViewsInLayout();
                    tableau3.RemoveAllViewsInLayout();
                    // All four tables are emptied, so the next run starts from empty layouts.
                    tableau4.RemoveAllViewsInLayout();
                    // désactiver les buttons
                    buttonL.Enabled = false;
                    buttonU.Enabled = false;
                    buttonSolutions.Enabled = false;
                    buttonSystème.Enabled = false;
                    // lancer l'affichage du tableau1
                    tableau1.Visibility = ViewStates.Visible;
                    tableau2.Visibility = ViewStates.Gone;
                    tableau3.Visibility = ViewStates.Gone;
                    // The entry table is shown again so the new grid can be seen.
                    tableau4.Visibility = ViewStates.Gone;
                    // changer le texte du buuton validation
                    buttonValider.Text = "OK";
                }
            };
            // FIN BUTTON VALIDATION


            // BUTTONS CONDUCTEURS
            buttonL.Click += delegate {
                // Each of these four buttons shows exactly one table and hides the other three.
                tableau1.Visibility = ViewStates.Gone;
                tableau2.Visibility = ViewStates.Visible;
                tableau3.Visibility = ViewStates.Gone;
                tableau4.Visibility = ViewStates.Gone;
            };
            buttonU.Click += delegate {
                tableau1.Visibility = ViewStates.Gone;
                tableau2.Visibility = ViewStates.Gone;
                tableau3.Visibility = ViewStates.Visible;
                tableau4.Visibility = ViewStates.Gone;
            };
            buttonSolutions.Click += delegate {
                tableau1.Visibility = ViewStates.Gone;
                tableau2.Visibility = ViewStates.Gone;
                tableau3.Visibility = ViewStates.Gone;
                tableau4.Visibility = ViewStates.Visible;
            };
            // The "Système" button goes back to the entry grid in tableau1.
            buttonSystème.Click += delegate {
                tableau1.Visibility = ViewStates.Visible;
                tableau2.Visibility = ViewStates.Gone;
                tableau3.Visibility = ViewStates.Gone;
                tableau4.Visibility = ViewStates.Gone;
            };
            return view;
        } // fin OnCreateView
        //*************************************************************************
        public void Affiche_Solutions(String[] res, int x, TableLayout tablo)
        {
            // afficher la solution du système
            // obtenir un textbox pour les solutions (n)
            TextView[] tbx = new TextView[x];
            // tracer un line
            View line1= new View(cnt);
            // Separator views placed under each solution row.
            View[] line2 = new View[x+1];
            // parametrer les lines
            line1.LayoutParameters = new TableRow.LayoutParams(TableLayout.LayoutParams.MatchParent, 4);
            // A 4-pixel rule that spans the full width and sits above the first solution.
            tablo.AddView(line1);
            // obtenir les tablerows (n)
            TableRow[] tabrow = new TableRow[x];
            int i=0;
            i = 0;
            // Each pass adds a row holding one black text view at least 120 pixels wide, then a
            // rule under it.
            while (i < x)
            {
                // tablerow
                tabrow[i] = new TableRow(cnt);
                tbx[i] = new TextView(cnt);
                tbx[i].Text = "";
                tbx[i].TextSize = 18;
                tbx[i].SetTextColor(Android.Graphics.Color.Black);
                tbx[i].LayoutParameters = new TableRow.LayoutParams(TableRow.LayoutParams.WrapContent, TableRow.LayoutParams.WrapContent);
                tbx[i].SetMinimumWidth(120);
                tabrow[i].AddView(tbx[i]);
                tablo.AddView(tabrow[i], new TableLayout.LayoutParams(TableLayout.LayoutParams.WrapContent, TableLayout.LayoutParams.WrapContent));
                line2[i] = new View(cnt);
                line2[i].LayoutParameters = new TableRow.LayoutParams(TableLayout.LayoutParams.MatchParent, 4);
                tablo.AddView(line2[i]);
                i++;
            }
            // les x valeurs
            String[] inc = new String[n];
            i = 0;
            // Labels are numbered from 1: with n = 3 they are "x1", "x2" and "x3".
            while (i < n) { inc[i] = "x" + (i + 1); i++; }
            i = 0;
            while (i < x)
            {
                // With res[1] = "1.5" the second row reads "  x2 = 1.5   ".
                tbx[i].Text = "  " + inc[i] + " = " + res[i] + "   ";
                i++;
            }
        }
        //*************************************************************************
        // getContext
        public void getContext(Context cc)
        {
            // OnCreateView sets this field again when the layout is inflated.
            this.cnt = cc;
        }
        //*************************************************************************
        // Méssage Box
        void MessageBox01(String texte)
        {
            // The dialog is built on the hosting activity, not on the saved context.
            Context ctx = Activity;
            AlertDialog.Builder alert = new AlertDialog.Builder(ctx);
            AlertDialog MessageBox = alert.Create();
            MessageBox.SetTitle("ATTENTION");
            MessageBox.SetIcon(Resource.Drawable.attention2);
            MessageBox.SetMessage(texte);
            MessageBox.SetButton("OK", (s, ev) =>
            {
                // The dialog's only button just closes it.
                MessageBox.Dismiss();
            });
            MessageBox.Show();
        }  // fin Mesage Box01
        // *************************************************************************
        void Ecrire(Android.Widget.EditText tt)
        {
            FragmentTransaction transaction = this.FragmentManager.BeginTransaction();
            // Any pad already open under the same tag is removed first, so only one pad is shown
            // at a time.
            Android.App.Fragment prev = this.FragmentManager.FindFragmentByTag("NumericPad");
            if (prev != null)
            {
                transaction.Remove(prev);
            }
            // The transaction goes on the back stack, so the back key closes the pad.
            transaction.AddToBackStack(null);
            // en empilant l'instance d'un nouveau pad
            numericPadFragment dialog = numericPadFragment.NewInstace(null);
            // The pad is given the tapped cell so it knows which EditText to write into.
            dialog.getTextBox(tt);
            dialog.Show(transaction, "NumericPad");
            
        } // fin Ecrire
        // *************************************************************************
        // fin class
    } // fine fragment
}
