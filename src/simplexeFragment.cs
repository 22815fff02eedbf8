/*
 * Runs a Big-M simplex solver for small linear programs inside an Android fragment and lets the
 * user page through each step. The user gives the number of constraints and unknowns, fills a
 * generated grid of coefficients, signs and right-hand sides, then either solves it directly or
 * first builds and shows the dual problem and solves one of the two. Input boxes are read into
 * string matrices of exact fractions; createTableau2 shows the standard form, and Simplexeur
 * builds the first tableau, folds the artificial rows into the objective with Annulation, and
 * pivots with ResolveEqu while Verificateur and isResolvable allow it. Tableau values stay text
 * such as "3/4" or "2-5/2M": MettreEnFraction does exact arithmetic on two fractions at a time and
 * Calcul_Valeur turns a fraction into a double for comparisons. Each rendered tableau and its
 * ratio or result panel is stored by step index, and the two arrow buttons move a shared counter k
 * across the input pages and these stored panels.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;

namespace Hyper_Calculator
{
    /// <summary>
    /// Holds the state of one problem at a time in fields: the input grids, the PRIMAL and DUAL
    /// matrices, the standard-form grid, the objective-row parts, the rendered tables and the page
    /// counter. A new solve refills these fields, and the arrow handlers page through whatever the
    /// last solve stored.
    /// </summary>
    public class simplexeFragment : Fragment
    {
        View view;
        int id = 2;
        /// <summary>
        /// Page counter for the arrow buttons. Values 0 to T index tableau and ratios, -1 is the
        /// standard-form page, and lower values are the earlier input pages, whose numbering
        /// depends on voie as laid out in the two arrow handlers.
        /// </summary>
        int k = -1;
        /// <summary>
        /// Context used to create the views built after OnCreateView, including the tables, ratio
        /// panels and solution panel; set from the container there and replaceable through
        /// getContext.
        /// </summary>
        Context cnt;
        EditText textBoxContrainte;
        EditText textBoxInconnus;
        Button buttonValider;
        ImageView buttonGauche;
        ImageView buttonDroit;
        LinearLayout layoutPage00;
        LinearLayout layoutPage01;
        LinearLayout Barre01;
        LinearLayout Barre02;
        TableLayout Tableau1;
        TableLayout Tableau2;
        Button buttonRésoudre;
        Button buttonDualiser;
        LinearLayout layoutDual;
        TableLayout TableauDual;
        Button buttonResPrimal;
        Button buttonResDual;
        LinearLayout layoutPage02;
        /// <summary>
        /// Rendered tableaux by step number, filled by Simplexeur from index 0 up to T. The array
        /// size only caps how many steps can be stored; nothing clears older entries, they are
        /// overwritten by the next solve.
        /// </summary>
        TableLayout[] tableau = new TableLayout[99999];
        /// <summary>
        /// Lower panel shown under tableau[k]: the ratio test ResolveEqu ran on that table, or, at
        /// index T, the solution table or the unbounded notice.
        /// </summary>
        TableLayout[] ratios = new TableLayout[99999];
        TextView textNumTableau;
        HorizontalScrollView panelConteneur;
        TextView textRatiosResultat;
        HorizontalScrollView RatiosConteneur;
        
        /// <summary>
        /// Sign spinners of the input grid, one per constraint row, in row order.
        /// </summary>
        Spinner[] symboles;
        /// <summary>
        /// Sign chosen for each primal constraint row, indexed from 0. spinnerMenu_ItemSelected
        /// writes it; createTableau2 and Simplexeur read it to decide slack, surplus and artificial
        /// columns.
        /// </summary>
        String[] lignSymbol;
        /// <summary>
        /// Sign of each dual row, filled by createDual from the dual's direction alone.
        /// </summary>
        String[] lignSymbolDual;
        /// <summary>
        /// Primal constraint count (x) and unknown count (y) typed on the first page; they size the
        /// input grid and PRIMAL.
        /// </summary>
        int x;
        int y;
        /// <summary>
        /// Counts read by Annulation (both) and createSolution (m): n is the number of constraints
        /// and m the number of unknowns of the problem being solved. They start as copies of x and
        /// y and are switched to xx and yy before the dual is solved.
        /// </summary>
        int n;
        int m;
        /// <summary>
        /// Size of données, set by createTableau2: neoX+1 rows and neoY columns, neoY being the
        /// widest row the standard form needs.
        /// </summary>
        int neoX;
        int neoY;
        int T;
        int LP;
        int CP;
        /// <summary>
        /// Dual constraint count (xx, equal to the primal unknown count) and dual unknown count
        /// (yy, equal to the primal constraint count), set by createDual for buttonResDual.
        /// </summary>
        int xx;
        int yy;
        /// <summary>
        /// Direction of the primal objective, changed by the objective spinner. The literal strings
        /// "Maximiser" and "Minimiser" are compared throughout the solver, so any other value makes
        /// the direction-dependent branches do nothing.
        /// </summary>
        String signe00 = "Maximiser";
        /// <summary>
        /// Opposite direction of signe00, set by createDual and used when the dual is solved.
        /// </summary>
        String signeDual;
        /// <summary>
        /// "A" after a direct solve, "B" after the dual page was shown. The arrow handlers use it
        /// to decide whether the dual page is part of the page sequence.
        /// </summary>
        String voie = "A";
        /// <summary>
        /// Primal data as fraction strings, sized [constraints+1, unknowns+1]. Row 0 holds the
        /// objective coefficients with "0" in the last column; rows 1 onward hold the constraint
        /// coefficients with the right-hand side in the last column.
        /// </summary>
        string[,] PRIMAL;
        /// <summary>
        /// Dual data in the same layout as PRIMAL, filled at the end of createDual.
        /// </summary>
        string[,] DUAL;
        /// <summary>
        /// Standard-form grid built by createTableau2 from its display boxes. Simplexeur reads only
        /// its first y columns, for the objective and constraint coefficients; right-hand sides are
        /// taken from PRIMAL or DUAL instead.
        /// </summary>
        string[,] données;
        TextView[,] label; 
        TextView[,] label2;
        TextView[,] label3;
        /// <summary>
        /// Input boxes of createTableau1: row 0 for the objective, rows 1 to x for the constraints,
        /// with the right-hand side in column y. textBox2 holds the standard-form display boxes and
        /// textBox3 the dual's boxes, in the same row and column sense.
        /// </summary>
        EditText[,] textBox;
        EditText[,] textBox2;
        EditText[,] textBox3;
        /// <summary>
        /// Objective direction spinner built by createTableau1; disabled once a solve or a dual
        /// build starts so signe00 stays fixed.
        /// </summary>
        Spinner comboBox;
        View[] vue;
        View[] égaliseurs;
        View[] vue2;
        View[] égaliseurs2;
        View[] égaliseurs3;
        View[] vue3;
        /// <summary>
        /// Set by ResolveEqu when the leaving basic variable is an artificial one and its column
        /// has been removed; Simplexeur reads it right after the pivot, clears it and lowers its
        /// column count M to match the narrower tableau.
        /// </summary>
        bool isArtificial;

        /// <summary>
        /// M part of each objective-row cell, at index col-1 for tableau column col, including the
        /// right-hand-side column. Kept apart from the cell text so the M part can be compared and
        /// updated as a number.
        /// </summary>
        String[] coefficients;
        /// <summary>
        /// Plain (non-M) part of each objective-row cell, indexed like coefficients. Annulation
        /// fills both arrays, ResolveEqu updates them at every pivot, and Verificateur and
        /// isResolvable read them to choose the next step.
        /// </summary>
        String[] termes;



        public override void OnCreate(Bundle savedInstanceState)
        {
           
            base.OnCreate(savedInstanceState);

            

        }

        /// <summary>
        /// Inflates the layout, looks up the views and wires the button handlers. All solving
        /// happens inside those handlers, which share their state through the fields.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            
            View v = inflater.Inflate(Resource.Layout.simplexeForm, container, false);
            view = v;
            // Views built later take this context; getContext can replace it afterwards.
            cnt = container.Context;
            buttonGauche = v.FindViewById<ImageView>(Resource.Id.buttonGauche);
            buttonDroit = v.FindViewById<ImageView>(Resource.Id.buttonDroit);
            layoutPage00 = v.FindViewById<LinearLayout>(Resource.Id.layoutPage00);
            textBoxContrainte = v.FindViewById<EditText>(Resource.Id.textBoxContrainte);
            textBoxInconnus = v.FindViewById<EditText>(Resource.Id.textBoxInconnus);
            buttonValider = v.FindViewById<Button>(Resource.Id.buttonValider);
            layoutPage01 = v.FindViewById<LinearLayout>(Resource.Id.tableauCréé);
            Tableau1 = v.FindViewById<TableLayout>(Resource.Id.tableLayout1);
            buttonRésoudre = v.FindViewById<Button>(Resource.Id.buttonResoudre);
            buttonDualiser = v.FindViewById<Button>(Resource.Id.buttonDual);
            Barre01 = v.FindViewById<LinearLayout>(Resource.Id.barreInferieur);
            layoutDual = v.FindViewById<LinearLayout>(Resource.Id.tableauDual);
            TableauDual = v.FindViewById<TableLayout>(Resource.Id.tableLayoutDual);
            buttonResPrimal = v.FindViewById<Button>(Resource.Id.buttonPrimal);
            buttonResDual = v.FindViewById<Button>(Resource.Id.buttonDualResoudre);
            Barre02 = v.FindViewById<LinearLayout>(Resource.Id.barreInferieurDual);
            layoutPage02 = v.FindViewById<LinearLayout>(Resource.Id.solutionTableau);
            panelConteneur = v.FindViewById<HorizontalScrollView>(Resource.Id.panelConteneur);
            RatiosConteneur = v.FindViewById<HorizontalScrollView>(Resource.Id.RatiosConteneur);
            textNumTableau = v.FindViewById<TextView>(Resource.Id.textNumTableau);
            textRatiosResultat = v.FindViewById<TextView>(Resource.Id.textRatiosResultat);

            // One button with two states chosen by its text. "Continuer" reads the counts and
            // builds the input grid; "Recommencer" returns to the first page and empties the
            // generated layouts.
            buttonValider.Click += delegate
              {

                  // Gives ratios[0] an empty layout before any solve. When artificial variables
                  // exist, Simplexeur renders the table before Annulation as index 0 and computes
                  // no ratios for it, so the page for that first table shows this empty layout.
                  ratios[0] = new TableLayout(container.Context);
                  bool isError = false;
                  // Both counts are parsed before deciding, so a bad value in each box shows two
                  // dialogs, and the grid is built only when both parse.
                  if (buttonValider.Text == "Continuer")
                  {
                      try
                      {
                          // n receives the constraint count as well; Annulation reads the field n
                          // rather than x.
                          x = Int32.Parse(textBoxContrainte.Text);
                          n = x;
                      }
                      catch (Exception e0)
                      {
                          MessageBox01("ERREUR !!!! " + e0.Message, container.Context);
                          isError = true;
                      }

                      try
                      {
                          // m receives the unknown count as well; Annulation and createSolution
                          // read the field m rather than y.
                          y = Int32.Parse(textBoxInconnus.Text);
                          m = y;
                      }
                      catch (Exception e0)
                      {
                          MessageBox01("ERREUR !!!! " + e0.Message, container.Context);
                          isError = true;
                      }

                      if (!isError)
                      {
                          // The grid must exist before the pages switch, since the second page
                          // shows Tableau1.
                          createTableau1(x, y, Tableau1, container.Context);
                          textBoxContrainte.Enabled = false;
                          textBoxInconnus.Enabled = false;
                          layoutPage00.Visibility = ViewStates.Gone;
                          layoutPage01.Visibility = ViewStates.Visible;
                          // lignSymbol is allocated here, after the spinners exist.
                          // spinnerMenu_ItemSelected indexes it with each spinner's Tag, so it has
                          // to exist before any selection is reported.
                          symboles = new Spinner[x];
                          lignSymbol = new String[x];
                          // Changing the text changes what the next click does.
                          buttonValider.Text = "Recommencer";
                      }
                  }
                  else if (buttonValider.Text == "Recommencer")
                  {
                      textBoxContrainte.Enabled = true;
                      textBoxInconnus.Enabled = true;
                      layoutPage01.Visibility = ViewStates.Gone;
                      layoutPage00.Visibility = ViewStates.Visible;
                      buttonDroit.Visibility = ViewStates.Invisible;
                      buttonGauche.Visibility = ViewStates.Invisible;
                      // The generated tables are emptied here and rebuilt by the next "Continuer"
                      // and solve.
                      Tableau1.RemoveAllViewsInLayout();
                      TableauDual.RemoveAllViewsInLayout();
                      panelConteneur.RemoveAllViewsInLayout();
                      Barre01.Visibility = ViewStates.Visible;
                      Barre02.Visibility = ViewStates.Visible;
                      textBoxInconnus.Text = "";
                      textBoxContrainte.Text = "";
                      buttonValider.Text = "Continuer";
                  }
              };
            // Direct solve. After the empty-box check, PRIMAL is read, the standard form is shown
            // and the simplex runs; voie "A" keeps the dual page out of the page sequence.
            buttonRésoudre.Click += delegate 
            {
                voie = "A";
                // PRIMAL holds the objective row plus x constraint rows, each y coefficients plus
                // one last column. getError and getDonnées take the column count before the row
                // count.
                PRIMAL = new string[x + 1, y + 1];
                bool isError = getError(PRIMAL, y + 1, x + 1, textBox);
                // An empty box stops the solve with a toast before anything is read or locked.
                if (!isError)
                {
                    getDonnées(PRIMAL, y + 1, x + 1, textBox, container.Context);
                    // Locking the direction spinner keeps signe00 from changing between the solve
                    // and later use.
                    comboBox.Enabled = false;
                    layoutPage01.Visibility = ViewStates.Gone;
                    Barre01.Visibility = ViewStates.Invisible;
                    layoutPage02.Visibility = ViewStates.Visible;
                    // createTableau2 must run before Simplexeur because it fills données, the grid
                    // Simplexeur reads its coefficients from.
                    createTableau2(signe00, x, y, PRIMAL, lignSymbol, container.Context, "x");
                    id = 2;
                    // k = -1 marks the standard-form page as current, so the first step forward
                    // shows tableau 0.
                    k = -1;
                    Simplexeur(données, signe00, x, y, "x", lignSymbol, PRIMAL);
                                    
                }
                else {
                    Toast.MakeText(Activity, "Remplissez tous les champs ", ToastLength.Long).Show();
                }

            };
            // Reads PRIMAL the same way but builds and shows the dual instead of solving. The dual
            // page then offers solving either the primal or the dual, and voie "B" puts the dual
            // page in the page sequence.
            buttonDualiser.Click += delegate 
            {
                voie = "B";
                PRIMAL = new string[x + 1, y + 1];
                bool isError = getError(PRIMAL, y + 1, x + 1, textBox);
                if (!isError)
                {
                    getDonnées(PRIMAL, y + 1, x + 1, textBox, container.Context);
                    comboBox.Enabled = false;
                    layoutPage01.Visibility = ViewStates.Gone;
                    Barre01.Visibility = ViewStates.Invisible;
                    // createDual also fills DUAL, xx and yy for buttonResDual.
                    createDual(PRIMAL, TableauDual, x, y);
                    layoutDual.Visibility = ViewStates.Visible;
                }
                else {
                    Toast.MakeText(Activity, "Remplissez tous les champs ", ToastLength.Long).Show();
                }

            };
            // Solves the primal from the dual page. It relies on PRIMAL, lignSymbol and the fields
            // n and m still holding the primal's data from the dual button.
            buttonResPrimal.Click += delegate 
            {
                layoutDual.Visibility = ViewStates.Gone;
                Barre02.Visibility = ViewStates.Invisible;
                layoutPage02.Visibility = ViewStates.Visible;
                createTableau2(signe00, x, y, PRIMAL, lignSymbol, container.Context, "x");
                id = 2;
                k = -1;
                Simplexeur(données, signe00, x, y, "x", lignSymbol, PRIMAL);            
            };
            // Solves the dual built by createDual, naming its unknowns y1, y2 and so on.
            buttonResDual.Click += delegate 
            {
                layoutDual.Visibility = ViewStates.Gone;
                Barre02.Visibility = ViewStates.Invisible;
                layoutPage02.Visibility = ViewStates.Visible;
                // n and m must hold the dual's counts before createTableau2 and Simplexeur run,
                // because Annulation and createSolution read these fields instead of their
                // arguments.
                n = xx;
                m = yy;
                createTableau2(signeDual, xx, yy, DUAL, lignSymbolDual, container.Context, "y");
                id = 2;
                k = -1;
                Simplexeur(données, signeDual, xx, yy, "y", lignSymbolDual, DUAL);
            };
            // Moves one page forward. For voie "A" the sequence is -3 count entry, -2 input grid,
            // -1 standard form, then tables 0 to T; the branches are separate ifs checked in order
            // after k changes.
            buttonDroit.Click += delegate 
            {
                if (voie == "A")
                {
                    // The input grid reached again is read-only, since getDonnées disabled its
                    // boxes.
                    k++;
                    if (k == -2)
                    {
                        layoutPage00.Visibility = ViewStates.Gone;
                        layoutPage01.Visibility = ViewStates.Visible;
                        RatiosConteneur.Visibility = ViewStates.Invisible;
                    }
                    if (k == -1)
                    {
                        layoutPage01.Visibility = ViewStates.Gone;
                        layoutPage02.Visibility = ViewStates.Visible;
                        RatiosConteneur.Visibility = ViewStates.Invisible;
                        textNumTableau.Visibility = ViewStates.Invisible;
                        textRatiosResultat.Visibility = ViewStates.Invisible;

                        // The scroll container holds one page at a time, so it is emptied and
                        // given the standard-form table again.
                        panelConteneur.RemoveAllViewsInLayout();
                        panelConteneur.AddView(Tableau2);

                    }
                    if (k == 0)
                    {
                        layoutPage02.Visibility = ViewStates.Visible;
                        RatiosConteneur.Visibility = ViewStates.Visible;
                        textRatiosResultat.Visibility = ViewStates.Visible;
                        textNumTableau.Visibility = ViewStates.Visible;

                        // Table numbers shown to the user start at 1, so tableau[0] is labelled
                        // "Tableau 1".
                        textNumTableau.Text = "Tableau " + (k + 1);
                        textRatiosResultat.Text = "Ratios";
                        panelConteneur.RemoveAllViewsInLayout();
                        panelConteneur.AddView(tableau[k]);
                        RatiosConteneur.RemoveAllViewsInLayout();
                        RatiosConteneur.AddView(ratios[k]);

                    }
                    // Tables after the first share this branch; only the last one, k == T,
                    // relabels the lower panel as "Résultats" because ratios[T] holds the solution
                    // or the unbounded notice.
                    if (k > 0 && k <= T)
                    {
                        layoutPage02.Visibility = ViewStates.Visible;
                        RatiosConteneur.Visibility = ViewStates.Visible;
                        textRatiosResultat.Visibility = ViewStates.Visible;
                        textNumTableau.Visibility = ViewStates.Visible;

                        textNumTableau.Text = "Tableau " + (k + 1);

                        textRatiosResultat.Text = "Ratios";
                        if (k == T)
                        {
                            textRatiosResultat.Text = "Résultats";
                        }
                        
                        panelConteneur.RemoveAllViewsInLayout();
                        panelConteneur.AddView(tableau[k]);
                        RatiosConteneur.RemoveAllViewsInLayout();
                        RatiosConteneur.AddView(ratios[k]);
                    }
                    // Past the last table the walk wraps to the count entry page and k is fixed at
                    // -3, so the next step forward reaches the input grid.
                    if (k == -3 || k > T)
                    {
                        layoutPage02.Visibility = ViewStates.Gone;
                        RatiosConteneur.Visibility = ViewStates.Invisible;
                        panelConteneur.RemoveAllViewsInLayout();
                        layoutPage00.Visibility = ViewStates.Visible;
                        k = -3;
                        Toast toast = Toast.MakeText(cnt, "Premier tableau", ToastLength.Short);
                        toast.Show();
                    }
                }
                // Same walk with the dual page added: -4 count entry, -3 input grid, -2 dual, -1
                // standard form, then tables 0 to T.
                if (voie == "B")
                {
                    k++;
                    if (k == -3)
                    {
                        layoutPage00.Visibility = ViewStates.Gone;
                        layoutPage01.Visibility = ViewStates.Visible;
                        RatiosConteneur.Visibility = ViewStates.Invisible;
                    }
                    if (k == -2)
                    {
                        layoutPage01.Visibility = ViewStates.Gone;
                        layoutDual.Visibility = ViewStates.Visible;
                        RatiosConteneur.Visibility = ViewStates.Invisible;
                    }
                    if (k == -1)
                    {
                        layoutDual.Visibility = ViewStates.Gone;
                        layoutPage02.Visibility = ViewStates.Visible;
                        RatiosConteneur.Visibility = ViewStates.Invisible;
                        textNumTableau.Visibility = ViewStates.Invisible;
                        textRatiosResultat.Visibility = ViewStates.Invisible;
                        panelConteneur.RemoveAllViewsInLayout();
                        panelConteneur.AddView(Tableau2);

                    }
                    if (k == 0)
                    {
                        layoutPage02.Visibility = ViewStates.Visible;
                        RatiosConteneur.Visibility = ViewStates.Visible;
                        textRatiosResultat.Visibility = ViewStates.Visible;
                        textRatiosResultat.Text = "Ratios";
                        textNumTableau.Visibility = ViewStates.Visible;
                        textNumTableau.Text = "Tableau " + (k + 1);
                        panelConteneur.RemoveAllViewsInLayout();
                        panelConteneur.AddView(tableau[k]);
                        RatiosConteneur.RemoveAllViewsInLayout();
                        RatiosConteneur.AddView(ratios[k]);

                    }
                    if (k > 0 && k <= T)
                    {
                        layoutPage02.Visibility = ViewStates.Visible;
                        RatiosConteneur.Visibility = ViewStates.Visible;
                        textRatiosResultat.Visibility = ViewStates.Visible;
                        textRatiosResultat.Text = "Ratios";
                        if (k == T)
                        {                     
                            textRatiosResultat.Text = "Résultats";
                        }
                        textNumTableau.Visibility = ViewStates.Visible;
                        textNumTableau.Text = "Tableau " + (k + 1);
                        panelConteneur.RemoveAllViewsInLayout();
                        panelConteneur.AddView(tableau[k]);
                        RatiosConteneur.RemoveAllViewsInLayout();
                        RatiosConteneur.AddView(ratios[k]);
                    }
                    // Past the last table the walk wraps to the count entry page with k fixed at
                    // -4, the first page of this longer sequence.
                    if (k == -4 || k > T)
                    {
                        layoutPage02.Visibility = ViewStates.Gone;
                        RatiosConteneur.Visibility = ViewStates.Invisible;
                        panelConteneur.RemoveAllViewsInLayout();
                        layoutPage00.Visibility = ViewStates.Visible;
                        k = -4;
                        Toast toast = Toast.MakeText(cnt, "Premier tableau", ToastLength.Short);
                        toast.Show();
                    }
                }

            };
            // Moves one page back through the same sequences; stepping back from the count entry
            // page wraps to the last table with a "Dernier tableau" notice.
            buttonGauche.Click += delegate 
            {

                if (voie == "A")
                {
                    k--;
                    // Back at the standard-form page, the table number and the lower panel are
                    // hidden because this page has neither.
                    if (k == -1)
                    {
                        layoutPage02.Visibility = ViewStates.Visible;
                        panelConteneur.RemoveAllViewsInLayout();
                        panelConteneur.AddView(Tableau2);
                        textNumTableau.Visibility = ViewStates.Invisible;
                        textRatiosResultat.Visibility = ViewStates.Invisible;
                        RatiosConteneur.Visibility = ViewStates.Invisible;

                    }
                    if (k == -2)
                    {
                        layoutPage02.Visibility = ViewStates.Gone;
                        panelConteneur.RemoveAllViewsInLayout();
                        layoutPage01.Visibility = ViewStates.Visible;
                        RatiosConteneur.Visibility = ViewStates.Invisible;
                    }
                    // The count entry page; one more step back makes k -4 and triggers the wrap
                    // below.
                    if (k == -3)
                    {
                        layoutPage01.Visibility = ViewStates.Gone;
                        layoutPage00.Visibility = ViewStates.Visible;
                        RatiosConteneur.Visibility = ViewStates.Invisible;
                        k = -3;
                    }
                    // The wrap sets k to T. The check after it requires k < T, so the last table
                    // is not drawn a second time in the same click.
                    if (k <= -4)
                    {
                        layoutPage00.Visibility = ViewStates.Gone;
                        layoutPage02.Visibility = ViewStates.Visible;
                        RatiosConteneur.Visibility = ViewStates.Visible;
                        textRatiosResultat.Visibility = ViewStates.Visible;
                        textRatiosResultat.Text = "Résultats";
                        textNumTableau.Visibility = ViewStates.Visible;
                        textNumTableau.Text = "Tableau " + (T + 1);
                        panelConteneur.RemoveAllViewsInLayout();
                        panelConteneur.AddView(tableau[T]);
                        k = T;
                        RatiosConteneur.RemoveAllViewsInLayout();
                        RatiosConteneur.AddView(ratios[T]);

                        Toast toast = Toast.MakeText(cnt, "Dernier tableau", ToastLength.Short);
                        toast.Show();
                    }
                    // Tables before the last one show their ratio panel; the last table is only
                    // reached backwards through the wrap above.
                    if (k >= 0 && k < T)
                    {
                        layoutPage02.Visibility = ViewStates.Visible;
                        RatiosConteneur.Visibility = ViewStates.Visible;
                        textRatiosResultat.Visibility = ViewStates.Visible;
                        textRatiosResultat.Text = "Ratios";
                        textNumTableau.Visibility = ViewStates.Visible;
                        textNumTableau.Text = "Tableau " + (k + 1);
                        panelConteneur.RemoveAllViewsInLayout();
                        panelConteneur.AddView(tableau[k]);
                        RatiosConteneur.RemoveAllViewsInLayout();
                        RatiosConteneur.AddView(ratios[k]);
                    }
                }

                // Same backward walk for voie "B", with the dual page at -2.
                if (voie == "B")
                {
                    k--;
                    if (k == -1)
                    {
                        layoutPage02.Visibility = ViewStates.Visible;
                        RatiosConteneur.Visibility = ViewStates.Invisible;
                        textNumTableau.Visibility = ViewStates.Invisible;
                        textRatiosResultat.Visibility = ViewStates.Invisible;
                        panelConteneur.RemoveAllViewsInLayout();
                        panelConteneur.AddView(Tableau2);
                    }
                    if (k == -2)
                    {
                        layoutPage02.Visibility = ViewStates.Gone;
                        RatiosConteneur.Visibility = ViewStates.Invisible;
                        panelConteneur.RemoveAllViewsInLayout();
                        layoutDual.Visibility = ViewStates.Visible;
                    }
                    if (k == -3)
                    {
                        layoutDual.Visibility = ViewStates.Gone;
                        layoutPage01.Visibility = ViewStates.Visible;
                        RatiosConteneur.Visibility = ViewStates.Invisible;
                    }
                    // The count entry page of this sequence; one more step back gives -5 and the
                    // wrap below.
                    if (k == -4)
                    {
                        layoutPage01.Visibility = ViewStates.Gone;
                        layoutPage00.Visibility = ViewStates.Visible;
                        RatiosConteneur.Visibility = ViewStates.Invisible;
                    }
                    // The wrap to the last table, as in voie "A" but from -5.
                    if (k <= -5)
                    {
                        layoutPage00.Visibility = ViewStates.Gone;
                        RatiosConteneur.Visibility = ViewStates.Visible;
                        textRatiosResultat.Visibility = ViewStates.Visible;
                        textRatiosResultat.Text = "Résultats";
                        textNumTableau.Visibility = ViewStates.Visible;
                        textNumTableau.Text = "Tableau " + (T + 1);
                        layoutPage02.Visibility = ViewStates.Visible;
                        panelConteneur.RemoveAllViewsInLayout();
                        panelConteneur.AddView(tableau[T]);
                        k = T;
                        RatiosConteneur.RemoveAllViewsInLayout();
                        RatiosConteneur.AddView(ratios[k]);
                        Toast toast = Toast.MakeText(cnt, "Dernier tableau", ToastLength.Short);
                        toast.Show();
                    }
                    // Tables before the last one, with their ratio panels.
                    if (k >= 0 && k < T)
                    {
                        layoutPage02.Visibility = ViewStates.Visible;
                        RatiosConteneur.Visibility = ViewStates.Visible;
                        textRatiosResultat.Visibility = ViewStates.Visible;
                        textRatiosResultat.Text = "Ratios";
                        textNumTableau.Visibility = ViewStates.Visible;
                        textNumTableau.Text = "Tableau " + (k + 1);
                        panelConteneur.RemoveAllViewsInLayout();
                        panelConteneur.AddView(tableau[k]);
                        RatiosConteneur.RemoveAllViewsInLayout();
                        RatiosConteneur.AddView(ratios[k]);
                    }
                }

            };

            return v;
        }
        /// <summary>
        /// Lets the host replace the context used for the views built later.
        /// </summary>
        public void getContext(Android.Content.Context cc)
        {
            cnt = cc;
        }
        #region Fonctions 
        /// <summary>
        /// Shows a modal alert with the given text and a warning icon; its OK button only dismisses
        /// it.
        /// </summary>
        private void MessageBox01(string texte, Android.Content.Context cc)
        {
            Android.App.AlertDialog.Builder dialog_chimie = new Android.App.AlertDialog.Builder(cc);
            Android.App.AlertDialog MessageBox = dialog_chimie.Create();

            MessageBox.SetTitle("ATTENTION");
            MessageBox.SetIcon(Resource.Drawable.biiig_warn01);
            MessageBox.SetMessage(texte);
            MessageBox.SetButton("OK", (s, ev) =>
            {
                MessageBox.Dismiss();
            });

            MessageBox.Show();
        }

        /// <summary>
        /// Stores the chosen sign for one constraint row. The row index is read back from the
        /// spinner's Tag, which createTableau1 set to the 0-based row; an item other than the three
        /// signs leaves lignSymbol unchanged.
        /// </summary>
        private void spinnerMenu_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinnerMenu = (Spinner)sender;
            if (spinnerMenu.GetItemAtPosition(e.Position).ToString() == "≤")
            {
                lignSymbol[int.Parse(spinnerMenu.Tag.ToString())] = "≤";
            }
            if (spinnerMenu.GetItemAtPosition(e.Position).ToString() == "≥")
            {
                lignSymbol[int.Parse(spinnerMenu.Tag.ToString())] = "≥";
            }
            if (spinnerMenu.GetItemAtPosition(e.Position).ToString() == "=")
            {
                lignSymbol[int.Parse(spinnerMenu.Tag.ToString())] = "=";
            }
        }
        /// <summary>
        /// Stores the objective direction chosen in the spinner; any other item leaves signe00 as
        /// it was.
        /// </summary>
        private void comboBox0_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinnerMenu = (Spinner)sender;
            if (spinnerMenu.GetItemAtPosition(e.Position).ToString() == "Maximiser")
            {
                signe00 = "Maximiser"; 
            }
            if (spinnerMenu.GetItemAtPosition(e.Position).ToString() == "Minimiser")
            {
                signe00 = "Minimiser"; 
            }
        }
        /// <summary>
        /// Builds the input grid in Tableau1. Row 0 holds the direction spinner, "Z =" and one box
        /// per unknown; each of the x constraint rows holds two spacers, y coefficient boxes
        /// labelled x1, x2 and so on, a sign spinner and a right-hand-side box stored at textBox[k,
        /// y]. Separator views go between rows, and each box opens the numeric pad through Ecrire
        /// instead of the soft keyboard.
        /// </summary>
        private void createTableau1(int x, int y, View tableau, Android.Content.Context cc)
        {
            Tableau1 = (TableLayout)tableau;
            TableRow[] ligneTableau = new TableRow[x + 1];
            label = new TextView[x + 1, y + 1];
            symboles = new Spinner[this.x];
            textBox = new EditText[x + 1, y + 1];
            comboBox = new Spinner(cc);
            vue = new View[x];
            // Two spacers per constraint row, so 2*x entries; h advances by 2 per row.
            égaliseurs = new View[2 * x];

            View vueT1 = new View(cc);
            vueT1.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
            Tableau1.AddView(vueT1);

            ligneTableau[0] = new TableRow(cc);
            ligneTableau[0].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

            comboBox.ItemSelected += comboBox0_ItemSelected;
            var AdapterSignMax = Android.Widget.ArrayAdapter.CreateFromResource (cc, Resource.Array.signe00, Android.Resource.Layout.SimpleSpinnerItem);
            AdapterSignMax.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            comboBox.Adapter = AdapterSignMax;
            comboBox.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            ligneTableau[0].AddView(comboBox);

            label[0, 0] = new TextView(cc);
            label[0, 0].Text = "Z = ";
            label[0, 0].TextSize = 18f;
            label[0, 0].SetTextColor(Android.Graphics.Color.Black);
            label[0, 0].LayoutParameters = new TableRow.LayoutParams(80, ViewGroup.LayoutParams.WrapContent);
            ligneTableau[0].AddView(label[0, 0]);


            // i runs from 1 to y for labels and j = i-1 for boxes, so box j sits just before the
            // label "x(j+1)".
            int j = 0;
            for (int i = 1; i < y + 1; i++)
            {
                j = i - 1;

                #region genérateur de colonne de variable et de label

                textBox[0, j] = new EditText(cc);
                textBox[0, j].SetBackgroundResource(Resource.Drawable.signApout);
                textBox[0, j].TextSize = 18f;
                textBox[0, j].SetTextColor(Android.Graphics.Color.Black);
                textBox[0, j].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                textBox[0, j].SetMinimumWidth(50);
                // Keeps the system keyboard from appearing; input comes from the pad that the
                // click handler opens.
                textBox[0, j].ShowSoftInputOnFocus = false;
                textBox[0, j].Click += delegate (object sender, EventArgs e)
                {
                    EditText box = (EditText)sender;
                    Ecrire(box);
                };
                ligneTableau[0].AddView(textBox[0, j]);

                label[0, i] = new TextView(cc);
                label[0, i].Text = "x" + i + "+";
                // The last unknown's label drops the trailing '+'.
                if (i == y)
                {
                    label[0, i].Text = "x" + i;
                }
                label[0, i].TextSize = 18f;
                label[0, i].SetTextColor(Android.Graphics.Color.Black);
                label[0, i].LayoutParameters = new TableRow.LayoutParams(80, ViewGroup.LayoutParams.WrapContent);
                ligneTableau[0].AddView(label[0, i]);
                #endregion

            }
            Tableau1.AddView(ligneTableau[0],new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,ViewGroup.LayoutParams.WrapContent));
            vue[0] = new View(cc);
            vue[0].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 6);
            Tableau1.AddView(vue[0]);


            // h starts at -1 so the first row uses égaliseurs[0] and égaliseurs[1].
            int h = -1;
            for (int k = 1; k < x + 1; k++)
            {
                ligneTableau[k] = new TableRow(cc);

                égaliseurs[h + 1] = new View(cc);
                égaliseurs[h + 1].LayoutParameters = new TableRow.LayoutParams(60, 30);
                ligneTableau[k].AddView(égaliseurs[h + 1]);
                égaliseurs[h + 2] = new View(cc);
                égaliseurs[h + 2].LayoutParameters = new TableRow.LayoutParams(60, 30);
                ligneTableau[k].AddView(égaliseurs[h + 2]);
                h += 2; 
                for (int i = 0; i < y + 1; i++)
                {
                   

                    // Columns 0 to y-1 are coefficient boxes; column y holds the sign spinner
                    // followed by the right-hand-side box, so textBox[k, y] is the right-hand
                    // side.
                    if (i != y)
                    {
                        #region generation de colonne de variabe et de label
                        textBox[k, i] = new EditText(cc);
                        textBox[k, i].SetBackgroundResource(Resource.Drawable.signApout);
                        textBox[k, i].TextSize = 18f;
                        textBox[k, i].SetTextColor(Android.Graphics.Color.Black);
                        textBox[k, i].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                        textBox[k, i].SetMinimumWidth(50);
                        textBox[k, i].ShowSoftInputOnFocus = false;
                        textBox[k, i].Click += delegate (object sender, EventArgs e)
                        {
                            EditText box = (EditText)sender;

                            Ecrire(box);
                        };
                        ligneTableau[k].AddView(textBox[k, i]);

                        label[k, i] = new TextView(cc);
                        label[k, i].Text = "x" + (i + 1) + "+";
                        if (i == y - 1)
                        {
                            label[k, i].Text = "x" + (i + 1);
                        }
                        label[k, i].TextSize = 18f;
                        label[k, i].SetTextColor(Android.Graphics.Color.Black);
                        label[k, i].LayoutParameters = new TableRow.LayoutParams(80, ViewGroup.LayoutParams.WrapContent);
                        ligneTableau[k].AddView(label[k, i]);
                        #endregion
                    }



                    if (i == y)
                    {
                        #region generation_des_symboles_et_du_controle_de_l'egalite
                        symboles[k - 1] = new Spinner(cc);
                        // The Tag carries the 0-based row index as text for
                        // spinnerMenu_ItemSelected.
                        symboles[k - 1].Tag = (k - 1) + "";
                        symboles[k - 1].ItemSelected += spinnerMenu_ItemSelected;
                        var Adapter = Android.Widget.ArrayAdapter.CreateFromResource(cc, Resource.Array.planets_array, Android.Resource.Layout.SimpleSpinnerItem);
                        Adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                        symboles[k - 1].Adapter = Adapter;
                        symboles[k - 1].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                        ligneTableau[k].AddView(symboles[k - 1]);

                        textBox[k, i] = new EditText(cc);
                        textBox[k, i].SetBackgroundResource(Resource.Drawable.signApout);
                        textBox[k, i].TextSize = 18f;
                        textBox[k, i].SetTextColor(Android.Graphics.Color.Black);
                        textBox[k, i].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                        textBox[k, i].SetMinimumWidth(50);
                        textBox[k, i].ShowSoftInputOnFocus = false;
                        textBox[k, i].Click += delegate (object sender, EventArgs e)
                        {
                            EditText box = (EditText)sender;
                            Ecrire(box);
                        };
                        ligneTableau[k].AddView(textBox[k, i]);

                   



                        #endregion
                    }
                }

                Tableau1.AddView(ligneTableau[k],new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,ViewGroup.LayoutParams.WrapContent));

                // Separators go only between rows, so x constraint rows get x-1 of them after the
                // one under row 0.
                if (k < x)
                {
                    vue[k] = new View(cc);
                    vue[k].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 6);
                    Tableau1.AddView(vue[k]);                   
                }
            }
        }
        /// <summary>
        /// Copies the input boxes into valeur as fraction strings and disables them. Y is the
        /// column count and X the row count, both including the extra row and column. Row 0 has no
        /// box in its last column, so a new unattached box is created there only so it can be
        /// disabled, and its value is "0"; the constraint rows read each column including the
        /// right-hand side.
        /// </summary>
        private void getDonnées(string[,] valeur, int Y, int X, EditText[,] textBox, Android.Content.Context cc)
        {
            for (int i = 0; i < Y; i++)
            {
                if (i < Y-1)
                {
                valeur[0, i] = Fractionner(textBox[0, i].Text);
                textBox[0, i].Enabled = false;
                }
                else
                {
                textBox[0, i] = new EditText(cc);
                valeur[0, i] = "0";
                textBox[0, i].Enabled = false;
                }
            }

            // Rows 1 to X-1 are constraints; Fractionner turns decimal entries such as "0.5" into
            // "1/2" so later arithmetic stays exact.
            for (int j = 1; j < X; j++)
            {
                for (int i = 0; i < Y; i++)
                {
                    valeur[j, i] = Fractionner(textBox[j, i].Text);
                    textBox[j, i].Enabled = false;
                   
                }
            }
        }
        /// <summary>
        /// Returns the decimal value of "n" or "p/q". Only digits, signs, ',' and '.' are collected
        /// into the number, and '.' is rewritten as ','; both are read as the decimal mark,
        /// whatever the device's culture. "3/4" gives 0.75. Without '/', the whole string goes
        /// straight to double.Parse.
        /// </summary>
        public double Calcul_Valeur(string calcul)
        {
            // numD holds the text before '/', numB the text after it, and numA collects characters
            // between those splits.
            int longueur = calcul.Length;
            bool isS = false;
            string numA = "";
            double numD = 1;
            double numB = 1;
            double valeurNumérique = 1;

            // Each pass appends the current character to numA when it is a digit, a sign or a
            // decimal mark; any other character is skipped.
            for (int i = 0; i < longueur; i++)
            {
                // cet ensemble de "if" permet d'extraire chaque caractere du String calcul pour ensuite le mettre sous forme numérique numA= double
                if (calcul[i] == Convert.ToChar("0"))
                {
                    numA = numA + "0";
                }
                if (calcul[i] == Convert.ToChar("1"))
                {
                    numA = numA + "1";
                }
                if (calcul[i] == Convert.ToChar("2"))
                {
                    numA = numA + "2";
                }
                if (calcul[i] == Convert.ToChar("3"))
                {
                    numA = numA + "3";
                }
                if (calcul[i] == Convert.ToChar("4"))
                {
                    numA = numA + "4";
                }
                if (calcul[i] == Convert.ToChar("5"))
                {
                    numA = numA + "5";
                }
                if (calcul[i] == Convert.ToChar("6"))
                {
                    numA = numA + "6";
                }

                if (calcul[i] == Convert.ToChar("7"))
                {
                    numA = numA + "7";
                }
                if (calcul[i] == Convert.ToChar("8"))
                {
                    numA = numA + "8";
                }
                if (calcul[i] == Convert.ToChar("9"))
                {
                    numA = numA + "9";
                }
                if (calcul[i] == Convert.ToChar("-"))
                {
                    numA = numA + "-";
                }
                if (calcul[i] == Convert.ToChar("+"))
                {
                    numA = numA + "+";
                }
                if (calcul[i] == Convert.ToChar(","))
                {
                    numA = numA + ",";
                }
                if (calcul[i] == Convert.ToChar(".")) // la virgule différe entre programation et calcul manuel
                {
                    numA = numA + ",";
                }
                if (calcul[i] == Convert.ToChar("/"))
                {
                    numD = double.Parse(numA.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture); // ici la valeur du numérateur ou du premier terme est enregistrée
                    numA = ""; // on efface le contenu de numerique A pour pouvoir le remplir avec le 2e terme
                    isS = true;
                }
                if (i == longueur - 1) // au dernier tour de boucle (i == longueur-1) on fait la derniere extraction
                {
                    numB = double.Parse(numA.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                    numA = "";
                }

                // les opérations ci-dessus se répéte plusieure fois pour chaque tour de boucle jusqu'au dernier tour au quel on fait la derniere extraction des caracteres

            }
            //les operations ci-dessous servent à remplir le contenu de la fraction et le transformé en valeurNumérique qui contiendra la forme décimale de la fraction
            //isS c'est si inscription de Symbole "/"
            if (isS)
            {
                // Example "-3/4": numD is -3 from the text before '/', numB is 4 from the rest,
                // giving -0.75.
                valeurNumérique = numD / numB;
            }
            else
            {
                valeurNumérique = double.Parse(calcul.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            }
            return valeurNumérique;

        }
        /// <summary>
        /// Exact arithmetic on one expression "A op B", where A and B are integers or fractions p/q
        /// with optional signs and op is one letter: d divide, m multiply, s subtract, a add. The
        /// result is returned reduced as "0", a whole number, or "p/q" with any sign in front.
        /// Example "1/2a1/3" gives "5/6". The solver chains results by pasting them into the next
        /// expression.
        /// </summary>
        public string MettreEnFraction(string calcul)
        {
            // numD holds the two numerators and numN the two denominators; numNou is 0 while A is
            // read and 1 while B is read, and the denominators default to 1 for whole numbers.
            long[] numD = new long[2];
            long[] numN = new long[2];
            int numNou = 0;
            numN[0] = 1; numN[1] = 1;
            // choixNoud tracks the parse: "0" reading A, "00" A had a '/' and its denominator is
            // being read, "1" reading B, "11" B had a '/' and its denominator is being read.
            string choixNoud = "0";
            string numA = "";
            string operateur = "";
            string resultatDecimaleSansFraction = "";
            // le langage chaine de caractere "calcul" peut contenir des fraction qu'il faut repérer
            for (int i = 0; i < calcul.Length; i++)
            {
                if (calcul[i] == Convert.ToChar("0"))
                {
                    numA = numA + "0";
                }
                if (calcul[i] == Convert.ToChar("1"))
                {
                    numA = numA + "1";
                }
                if (calcul[i] == Convert.ToChar("2"))
                {
                    numA = numA + "2";
                }
                if (calcul[i] == Convert.ToChar("3"))
                {
                    numA = numA + "3";
                }
                if (calcul[i] == Convert.ToChar("4"))
                {
                    numA = numA + "4";
                }
                if (calcul[i] == Convert.ToChar("5"))
                {
                    numA = numA + "5";
                }
                if (calcul[i] == Convert.ToChar("6"))
                {
                    numA = numA + "6";
                }

                if (calcul[i] == Convert.ToChar("7"))
                {
                    numA = numA + "7";
                }
                if (calcul[i] == Convert.ToChar("8"))
                {
                    numA = numA + "8";
                }
                if (calcul[i] == Convert.ToChar("9"))
                {
                    numA = numA + "9";
                }
                if (calcul[i] == Convert.ToChar("-"))
                {
                    numA = numA + "-";
                }
                if (calcul[i] == Convert.ToChar("+"))
                {
                    numA = numA + "+";
                }
                // Both '.' and ',' are kept as a comma, but the operands are read with long.Parse,
                // so only integer parts and fractions are expected here.
                if (calcul[i] == Convert.ToChar(".") || calcul[i] == Convert.ToChar(",")) // la virgule différe entre programation et calcul manuel
                {
                    numA = numA + ",";
                }
                if (calcul[i] == Convert.ToChar("/"))
                {
                    //Le signe de division (/) signifie que le contenu a est un fractionnel, le suivant b est forcement un fractionnel.

                    if (choixNoud == "0")
                    {
                        // A '/' in A ends its numerator; numA is emptied for the denominator.
                        numD[numNou] = long.Parse(numA);
                        numA = "";
                        choixNoud = "00";
                    }
                    // A '/' in B ends its numerator.
                    if (choixNoud == "1")
                    {
                        numD[numNou] = long.Parse(numA);
                        numA = "";
                        choixNoud = "11";
                    }
                }
                // An operator letter ends A: the pending digits become A's denominator after a
                // '/', otherwise A's numerator with denominator 1.
                if (calcul[i] == Convert.ToChar("d") || calcul[i] == Convert.ToChar("m") || calcul[i] == Convert.ToChar("s") || calcul[i] == Convert.ToChar("a"))
                {
                    
                    //cette procédure recherche l'opérateur qui sépare deux fractions
                    if (choixNoud == "00")
                    {
                        numN[numNou] = long.Parse(numA);
                        numA = "";
                        numNou = 1;
                        choixNoud = "1";
                    }
                    if (choixNoud == "0")
                    {
                        numD[numNou] = long.Parse(numA);
                        numA = "";
                        numN[numNou] = 1;
                        numNou = 1;
                        choixNoud = "1";
                    }

                }

                // At the last character B is closed: its denominator after a '/', otherwise its
                // numerator with denominator 1.
                if (i == calcul.Length - 1)
                {
               
                    if (choixNoud == "11")
                    {
                        numN[numNou] = long.Parse(numA);
                        numA = "";
                    }
                    if (choixNoud == "1")
                    {
                        numD[numNou] = long.Parse(numA);
                        numA = "";
                        numN[numNou] = 1;
                    }
                }

            }
            //cette série de "if" recherche l'opérateur mathematique qui sépare les deux fractions
            for (int i = 0; i < calcul.Length; i++)
            {
                // The operator is found in a second pass; if several letters appear, the last one
                // wins, and with none no branch below runs and "" is returned.
                if (calcul[i] == Convert.ToChar("d"))
                {
                    operateur = "d";
                }
                if (calcul[i] == Convert.ToChar("m"))
                {
                    operateur = "m";
                }
                if (calcul[i] == Convert.ToChar("s"))
                {
                    operateur = "s";
                }
                if (calcul[i] == Convert.ToChar("a"))
                {
                    operateur = "a";
                }

            }


            // maintenant on connait les deux numD et numN. le numD peut contenir 1 à 2 nombres
            // par conséquent le num[0] le premier nbr, num[1] le second

            
            if (operateur == "d")
            {
               
                // (a/b) ÷ (c/d) is computed as a·d over b·c, then reduced by the gcd. Example
                // "3/4d-1/2": 3·2 = 6 over -1·4 = -4, gcd 2, giving 3 and -2.
                long num1d = numD[0] * numN[1];
                long num2d = numD[1] * numN[0];
                long pgcd0d = PGCD(num1d, num2d);
                if (pgcd0d == 0)
                {
                    pgcd0d = 1; // ici le deuxième terme du numérateur est 0 donc en calcul il faut le faire 1
                    
                }
                
                num1d = num1d / pgcd0d; // numérateur de la division
                num2d = num2d / pgcd0d;// denominaeur de la division
                
                // A zero numerator gives "0" whatever the denominator.
                if (num1d == 0)
                {
                    resultatDecimaleSansFraction = "0";

                }
                else if (num1d != 0)
                {
                    
                    // A denominator of 1 prints the numerator as a whole number.
                    if (num2d == 1)
                    {
                        resultatDecimaleSansFraction = "" + num1d;
                        
                    }
                    else if (num2d != 1)
                    {
                        // The sign comes from the quotient's sign and both parts are printed as
                        // absolute values, so 3 over -2 is written "-3/2".
                        Double operationDeDecimal = ((num1d*1.0) / (num2d*1.0));
                        if (operationDeDecimal > 0)
                        {
                            resultatDecimaleSansFraction = Math.Abs(num1d) + "/" + Math.Abs(num2d);
                        }
                        else if (operationDeDecimal < 0)
                        {
                            resultatDecimaleSansFraction = "-" + Math.Abs(num1d) + "/" + Math.Abs(num2d);
                        }
                    }
                }
            }

            if (operateur == "m")
            {
               
                // Product of numerators over product of denominators; "2/3m3/4" gives 6/12,
                // reduced by 6 to "1/2".
                long num1m = numD[0] * numD[1]; 
                long num2m = numN[0] * numN[1]; 
                long pgcd0m = PGCD(num1m, num2m);
              
                if (pgcd0m == 0)
                {
                    pgcd0m = 1; // ici le deuxième terme du numérateur est 0 donc en calcul il faut le faire 1
                }
                
                num1m = num1m / pgcd0m; // numérateur de la division
                num2m = num2m / pgcd0m;// denominaeur de la division

              if (num1m == 0)
                {
                    resultatDecimaleSansFraction = "0";
                }
                else if (num2m == 1)
                    {
                        resultatDecimaleSansFraction = "" + num1m;
                    }
                    else
                    {
                        Double operationDeDecimal = ((num1m*1.0) / (num2m*1.0));
                        if (operationDeDecimal > 0)
                        {
                            resultatDecimaleSansFraction = Math.Abs(num1m) + "/" + Math.Abs(num2m);
                        }
                        else if (operationDeDecimal < 0)
                        {
                            resultatDecimaleSansFraction = "-" + Math.Abs(num1m) + "/" + Math.Abs(num2m);
                        }
                    }

            }
            
            if (operateur == "s")
            {
                
               
                // a/b − c/d as (a·d − c·b) over b·d; "1/2s1/3" gives 1/6.
                long num1s = (numD[0] * numN[1])-( numD[1] * numN[0]); 
                long num2s = numN[0] * numN[1]; 
                long pgcd0s = PGCD(num1s, num2s);
              
                if (pgcd0s == 0)
                {
                    pgcd0s = 1; // ici le deuxième terme du numérateur est 0 donc en calcul il faut le faire 1
                }
                
                num1s = num1s / pgcd0s; 
                num2s = num2s / pgcd0s;

                if (num1s == 0)
                {
                    resultatDecimaleSansFraction = "0";
                }
                else if (num2s == 1)
                {
                    resultatDecimaleSansFraction = "" + num1s;
                }
                else
                {
                    Double operationDeDecimal = ((num1s*1.0) / (num2s*1.0));
                    if (operationDeDecimal > 0)
                    {
                        resultatDecimaleSansFraction =  Math.Abs(num1s) + "/" + Math.Abs(num2s);
                    }
                    else if (operationDeDecimal < 0)
                    {
                        resultatDecimaleSansFraction = "-" + Math.Abs(num1s) + "/" + Math.Abs(num2s) ; 
                    }
                }

            }

            if (operateur == "a")
            {
                
               
                // a/b + c/d as (a·d + c·b) over b·d; "1/2a1/3" gives 5/6.
                long num1a = (numD[0] * numN[1] )+ (numD[1] * numN[0]); 
                long num2a = numN[0] * numN[1]; 
                long pgcd0a = PGCD(num1a, num2a);
               
                if (pgcd0a == 0)
                {
                    pgcd0a = 1; // ici le deuxième terme du numérateur est 0 donc en calcul il faut le faire 1
                }
                
                num1a = num1a / pgcd0a; // numérateur de la division
                num2a = num2a / pgcd0a;// denominaeur de la division
               
                if (num1a == 0)
                {
                    resultatDecimaleSansFraction = "0";
                }
                else if (num2a == 1)
                {
                    resultatDecimaleSansFraction = "" + (num1a);
                }
                else
                {
                    
                    Double operationDeDecimal = ((num1a*1.0) / (num2a*1.0));
                    if (operationDeDecimal > 0)
                    {
                        resultatDecimaleSansFraction = Math.Abs(num1a) + "/" + Math.Abs(num2a) ;
                    }
                    else if (operationDeDecimal < 0)
                    {
                        resultatDecimaleSansFraction = "-" + Math.Abs(num1a) + "/" + Math.Abs(num2a) ;
                    }
                }

            }
            // résultat final
            return resultatDecimaleSansFraction;


        }
        /// <summary>
        /// Greatest common divisor by Euclid's algorithm on the absolute values. PGCD(12, 18): 18 %
        /// 12 = 6, then 12 % 6 = 0, giving 6. With one argument 0 it returns the other's absolute
        /// value, and with both 0 it returns 0, which the callers in MettreEnFraction replace by 1.
        /// </summary>
        private long PGCD(long a, long b)
        {

            long top, bottom, r;
            long ra = Math.Abs(a);
            long rb = Math.Abs(b);
            if (ra > rb)
            {
                top = ra; bottom = rb;
            }
            else
            {
                top = rb; bottom = ra;
            }
            r = bottom;
            while (r != 0)
            {
                bottom = r;
                r = top % bottom;
                top = bottom;
            }
            return top;
        }
        /// <summary>
        /// Turns a decimal entry into an exact fraction string and returns anything else as typed.
        /// "1.5" gives 15/10, reduced to "3/2", and "0.25" gives 25/100, reduced to "1/4"; text
        /// containing '/' or no decimal mark comes back unchanged.
        /// </summary>
        private string Fractionner(string calcul) {
            int top=0,bottom=1;
            bool ischiffre = false, isdivision = false;
            string result = calcul;
            //premiere boucle cherche si la chaine contient la virgule
            for (int i = 0; i < calcul.Length; i++) 
            {
                if (calcul[i] == '.' || calcul[i] == ',') {
                    // top ends as the position of the last decimal mark; the count of characters
                    // after it sets the power of ten.
                    top = i;
                    ischiffre = true;
                }
                if (calcul[i] == '/') {
                    isdivision = true;
                }
            }
            //on effectue la transformation en fraction si la chaine contient la virgule et aucune présence de la division
            if (ischiffre && !isdivision) {
                // bottom becomes 10 raised to that count: "2.375" gives 1000.
                for (int i = top + 1; i < calcul.Length; i++) 
                {
                    bottom = bottom * 10;
                }
                // "." and "," are both read as the decimal mark, whatever the device's culture.
                double num = (double.Parse(calcul.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture) * bottom);
                // Rounding turns a product that floating point lands just beside a whole number
                // into that whole number.
                int num1 = (int)Math.Round(num);

                // Reducing by the gcd: 2375/1000 has gcd 125, giving "19/8".
                int pgcd0 = (int)PGCD(num1, bottom);

                num1 = num1 / pgcd0;
                bottom = bottom / pgcd0;

                result = num1 + "/" + bottom;
            }
          
            return result;
        }
        /// <summary>
        /// Shows the problem in standard form in a new Tableau2 and fills données from the same
        /// boxes. Each "≤" row gains a slack e with 1, each "=" row an e with 0, and each "≥" row a
        /// surplus e with -1 plus an artificial a with 1; the objective row gains -M (maximise) or
        /// M (minimise) per "≥" row. e and a numbers follow row order, and the boxes are display
        /// only.
        /// </summary>
        private void createTableau2(string action, int x, int y, string[,] primal, string[] signe, Android.Content.Context cc,string var)
        {
            Tableau2 = new TableLayout(cc);
            int i = 0;
            bool isAs = false, is0 = false, isAr = false, iseg = false;
            // i counts the "≥" rows; only these add M columns to the objective row here.
            for (int y0 = 0; y0 < x; y0++)
            {


                if (signe[y0] == "≥")
                {
                    isAr = true;
                    i++;
                }
                if (signe[y0] == "≤")
                {
                    is0 = true;

                }
                if (signe[y0] == "=")
                {
                    iseg = true;
                }
            }


            // Width of données. It is the widest row any sign type needs: y+i for the objective,
            // y+2 for a "≤" row (slack and right-hand side), y+3 for a "≥" row (surplus,
            // artificial and right-hand side), and y+2 for an "=" row. The maximum of these is
            // kept.
            int[] nbrDeNextY = new int[4]; for (int j = 0; j < 4; j++){ nbrDeNextY[j] = 0;}
            nbrDeNextY[0] = y + i;
            if (is0) { nbrDeNextY[1] = y + 2; }
            if (isAr) { nbrDeNextY[2] = y + 3; }
            if (iseg) { nbrDeNextY[3] = y + 2; }
             int n = 0;
             for (int j = 0; j < 4; j++)
             {
                 if (nbrDeNextY[j] > n) { n = nbrDeNextY[j]; }
             }

            // neoX keeps the constraint count and neoY the width computed above, so données has
            // one objective row plus one row per constraint.
            neoY = n;
            neoX = x;
            textBox2 = new EditText[neoX+1, neoY];
            label2 = new TextView[neoX + 1, neoY + 1];
            données = new string[neoX + 1, neoY];
            vue2 = new View[neoX];


            // Each cell starts as "0" in an unattached box, so données cells that no row fills
            // stay "0".
            for (int k = 0; k < neoX + 1; k++)
            {
                for (int l = 0; l < neoY; l++)
                {
                    données[k, l] = "0";
                    textBox2[k, l] = new EditText(cc);
                    textBox2[k, l].Text = "0";
                }
            }

            TableRow[] ligneTableau = new TableRow[neoX + 1];
            égaliseurs2 = new View[neoX];
            View vueT2 = new View(cc);
            vueT2.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
            Tableau2.AddView(vueT2);
            ligneTableau[0] = new TableRow(cc);
            ligneTableau[0].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            label2[0, 0] = new TextView(cc);
            label2[0, 0].Text = action + " Z= ";
            label2[0, 0].TextSize = 18f;
            label2[0, 0].SetTextColor(Android.Graphics.Color.Black);
            label2[0, 0].LayoutParameters = new TableRow.LayoutParams(180, ViewGroup.LayoutParams.WrapContent);
            ligneTableau[0].AddView(label2[0, 0]);

            int h = 0;
            int d = 1;
            // Columns 1 to y show the typed objective coefficients; columns y+1 to y+i show the M
            // entries labelled a1 to ai.
            for (int j = 1; j <= y + i; j++)
            {
                if (j <= y)
                {
                    h = j - 1;
                    textBox2[0, h] = new EditText(cc);
                    textBox2[0, h].SetBackgroundColor(Android.Graphics.Color.White);
                    textBox2[0, h].TextSize = 18f;
                    textBox2[0, h].SetTextColor(Android.Graphics.Color.Black);
                    textBox2[0, h].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    textBox2[0, h].SetMinimumWidth(50);
                    textBox2[0, h].Enabled = false;
                    textBox2[0, h].Text =  primal[0, h];
                    
                    ligneTableau[0].AddView(textBox2[0, h]);

                    label2[0, j] = new TextView(cc);
                    label2[0, j].Text = var + j + "+";
                    // The last unknown's label drops its '+' only when no artificial column
                    // follows it.
                    if (j == y && i == 0)
                    {
                        label2[0, j].Text = var + j;
                    }
                    label2[0, j].TextSize = 18f;
                    label2[0, j].SetTextColor(Android.Graphics.Color.Black);
                    label2[0, j].LayoutParameters = new TableRow.LayoutParams(80, ViewGroup.LayoutParams.WrapContent);
                    ligneTableau[0].AddView(label2[0, j]);
                }
                else
                {
                    h = j - 1;
                    textBox2[0, h] = new EditText(cc);
                    textBox2[0, h].SetBackgroundColor(Android.Graphics.Color.White);
                    textBox2[0, h].TextSize = 18f;
                    textBox2[0, h].SetTextColor(Android.Graphics.Color.Black);
                    textBox2[0, h].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    textBox2[0, h].SetMinimumWidth(50);
                    textBox2[0, h].Enabled = false;
                    // The artificial's cost is -M when maximising and M when minimising.
                    if (action == "Maximiser")
                    {
                        textBox2[0, h].Text = "-M";
                    }
                    if (action == "Minimiser")
                    {
                        textBox2[0, h].Text = "M";
                    }
                    ligneTableau[0].AddView(textBox2[0, h]);

                    label2[0, j] = new TextView(cc);
                    label2[0, j].Text = "a" + d + "+";
                    if (j == y + i)
                    {
                        label2[0, j].Text = "a" + d;
                    }
                    d++;
                    label2[0, j].TextSize = 18f;
                    label2[0, j].SetTextColor(Android.Graphics.Color.Black);
                    label2[0, j].LayoutParameters = new TableRow.LayoutParams(80, ViewGroup.LayoutParams.WrapContent);
                    ligneTableau[0].AddView(label2[0, j]);
                }
            }
            Tableau2.AddView(ligneTableau[0],new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,ViewGroup.LayoutParams.WrapContent));
            vue2[0] = new View(cc);
            vue2[0].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 6);
            Tableau2.AddView(vue2[0]);

            // a indexes one spacer per row, ee numbers the e columns and d the a columns, both
            // across rows in order.
            int a = -1, ee = 0;
            d = 0;
            //k..numéro de ligne et col.. celui de colonne
            for (int k = 1; k < x + 1; k++)
            {
                ligneTableau[k] = new TableRow(cc);


                égaliseurs2[a + 1] = new View(cc);
                égaliseurs2[a + 1].LayoutParameters = new TableRow.LayoutParams(150, 30);
                ligneTableau[k].AddView(égaliseurs2[a + 1]);
                a++;
                // For "≤" and "=" rows, column y holds the e entry and column y+1 the right-hand
                // side taken from PRIMAL[k, y].
                if (signe[k - 1] == "≤" || signe[k - 1] == "=")
                {

                    for (int col = 0; col <= y + 1; col++)
                    {
                        if (col < y)
                        {
                            textBox2[k, col] = new EditText(cc);
                            textBox2[k, col].SetBackgroundColor(Android.Graphics.Color.White);
                            textBox2[k, col].TextSize = 18f;
                            textBox2[k, col].SetTextColor(Android.Graphics.Color.Black);
                            textBox2[k, col].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                            textBox2[k, col].SetMinimumWidth(50);
                            textBox2[k, col].Enabled = false;

                            textBox2[k, col].Text = primal[k, col];
                            ligneTableau[k].AddView(textBox2[k, col]);

                            label2[k, col] = new TextView(cc);
                            label2[k, col].Text = var + (col + 1) + "+";
                            label2[k, col].TextSize = 18f;
                            label2[k, col].SetTextColor(Android.Graphics.Color.Black);
                            label2[k, col].LayoutParameters = new TableRow.LayoutParams(80, ViewGroup.LayoutParams.WrapContent);
                            ligneTableau[k].AddView(label2[k, col]);
                        }

                        if (col == y)
                        {
                            textBox2[k, col] = new EditText(cc);
                            textBox2[k, col].SetBackgroundColor(Android.Graphics.Color.White);
                            textBox2[k, col].TextSize = 18f;
                            textBox2[k, col].SetTextColor(Android.Graphics.Color.Black);
                            textBox2[k, col].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                            textBox2[k, col].SetMinimumWidth(50);
                            textBox2[k, col].Enabled = false;

                            // The e entry is 1 for "≤" and 0 for "=".
                            textBox2[k, col].Text = "1";
                            if (signe[k - 1] == "=")
                            {
                                textBox2[k, col].Text = "0";
                            }
                            ligneTableau[k].AddView(textBox2[k, col]);

                            label2[k, col] = new TextView(cc);
                            label2[k, col].Text = "e" + (ee + 1) + "=";

                            ee++;
                            label2[k, col].TextSize = 18f;
                            label2[k, col].SetTextColor(Android.Graphics.Color.Black);
                            label2[k, col].LayoutParameters = new TableRow.LayoutParams(80, ViewGroup.LayoutParams.WrapContent);
                            ligneTableau[k].AddView(label2[k, col]);
                        }
                        if (col == y + 1)
                        {
                            textBox2[k, col] = new EditText(cc);
                            textBox2[k, col].SetBackgroundColor(Android.Graphics.Color.White);
                            textBox2[k, col].TextSize = 18f;
                            textBox2[k, col].SetTextColor(Android.Graphics.Color.Black);
                            textBox2[k, col].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                            textBox2[k, col].SetMinimumWidth(50);
                            textBox2[k, col].Enabled = false;

                            textBox2[k, col].Text = primal[k, y];
                            ligneTableau[k].AddView(textBox2[k, col]);
                        }
                    }
                }

                // "≥" rows use columns y, y+1 and y+2 for surplus, artificial and right-hand side,
                // one cell wider than the other rows.
                if (signe[k - 1] == "≥")
                {
                    for (int j = 0; j <= y + 2 ; j++)
                    {
                        if (j < y)
                        {
                            textBox2[k, j] = new EditText(cc);
                            textBox2[k, j].SetBackgroundColor(Android.Graphics.Color.White);
                            textBox2[k, j].TextSize = 18f;
                            textBox2[k, j].SetTextColor(Android.Graphics.Color.Black);
                            textBox2[k, j].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                            textBox2[k, j].SetMinimumWidth(50);
                            textBox2[k, j].Enabled = false;
                            textBox2[k, j].Text = primal[k, j];
                            ligneTableau[k].AddView(textBox2[k, j]);

                            label2[k, j] = new TextView(cc);
                            label2[k, j].Text = var + (j + 1) + "+";
                            label2[k, j].TextSize = 18f;
                            label2[k, j].SetTextColor(Android.Graphics.Color.Black);
                            label2[k, j].LayoutParameters = new TableRow.LayoutParams(80, ViewGroup.LayoutParams.WrapContent);
                            ligneTableau[k].AddView(label2[k, j]);
                        }
                        if (j == y)
                        {
                            textBox2[k, j] = new EditText(cc);
                            textBox2[k, j].SetBackgroundColor(Android.Graphics.Color.White);
                            textBox2[k, j].TextSize = 18f;
                            textBox2[k, j].SetTextColor(Android.Graphics.Color.Black);
                            textBox2[k, j].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                            textBox2[k, j].SetMinimumWidth(50);
                            textBox2[k, j].Enabled = false;
                            // The surplus variable enters a "≥" row with -1.
                            textBox2[k, j].Text = "-1";
                            ligneTableau[k].AddView(textBox2[k, j]);

                            label2[k, j] = new TextView(cc);
                            label2[k, j].Text = "e" + (ee + 1) + "+";
                            ee++;
                            label2[k, j].TextSize = 18f;
                            label2[k, j].SetTextColor(Android.Graphics.Color.Black);
                            label2[k, j].LayoutParameters = new TableRow.LayoutParams(80, ViewGroup.LayoutParams.WrapContent);
                            ligneTableau[k].AddView(label2[k, j]);

                        }
                        if (j == y + 1)
                        {
                            textBox2[k, j] = new EditText(cc);
                            textBox2[k, j].SetBackgroundColor(Android.Graphics.Color.White);
                            textBox2[k, j].TextSize = 18f;
                            textBox2[k, j].SetTextColor(Android.Graphics.Color.Black);
                            textBox2[k, j].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                            textBox2[k, j].SetMinimumWidth(50);
                            textBox2[k, j].Enabled = false;
                            // The artificial variable enters with 1.
                            textBox2[k, j].Text = ""+1;
                            ligneTableau[k].AddView(textBox2[k, j]);

                            label2[k, j] = new TextView(cc);
                            label2[k, j].Text = "a" + (d + 1) + "=";
                            d++;
                            label2[k, j].TextSize = 18f;
                            label2[k, j].SetTextColor(Android.Graphics.Color.Black);
                            label2[k, j].LayoutParameters = new TableRow.LayoutParams(80, ViewGroup.LayoutParams.WrapContent);
                            ligneTableau[k].AddView(label2[k,j]);
                        }
                        if (j == y+2)
                        {
                            textBox2[k, j] = new EditText(cc);
                            textBox2[k, j].SetBackgroundColor(Android.Graphics.Color.White);
                            textBox2[k, j].TextSize = 18f;
                            textBox2[k, j].SetTextColor(Android.Graphics.Color.Black);
                            textBox2[k, j].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                            textBox2[k, j].SetMinimumWidth(50);
                            textBox2[k, j].Enabled = false;
                            textBox2[k, j].Text = primal[k, y];
                            ligneTableau[k].AddView(textBox2[k, j]);
                        }
                    }


                }

                Tableau2.AddView(ligneTableau[k],new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,ViewGroup.LayoutParams.WrapContent));
                if (k < x)
                {
                    vue2[k] = new View(cc);
                    vue2[k].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 6);
                    Tableau2.AddView(vue2[k]); 
                }
            }


            // The standard form is the first page shown after a solve starts; its table number
            // text is set and the lower panel hidden because it has no ratios.
            panelConteneur.AddView(Tableau2);
            textNumTableau.Text = "Système standard";
            textRatiosResultat.Visibility = ViewStates.Invisible;
            RatiosConteneur.Visibility = ViewStates.Invisible;

            // données row 0 ends up with the objective coefficients and M entries, and each
            // constraint row with its coefficients, e and a entries and right-hand side, in the
            // column order shown on screen.
            for (int k = 0; k < neoX + 1; k++)
            {
                for (int l = 0; l < neoY; l++)
                {
                    données[k, l] = textBox2[k, l].Text;
                }
            }

        }
        /// <summary>
        /// Builds the first simplex tableau, runs the pivots and renders each step. The string
        /// tableau has N = x+2 rows (header, one per constraint, the -z objective row) and M =
        /// 2+y+x+artificials columns: basis name, y variables, one e per constraint, the
        /// artificials, and the right-hand side. Example y=2, x=3 with ≤, ≥, =: M = 9, with x1 x2
        /// in 1-2, e1-e3 in 3-5, a1 a2 in 6-7 and the right-hand side in 8.
        /// </summary>
        private void Simplexeur(string[,] données, string action, int x, int y, string nomVar, string[] lignSymbol,string[,] PRIMAL)
        {
            int N = x + 2;
            int M = 2 + y;
            // This local n counts artificial columns and hides the field n, which still holds the
            // constraint count that Annulation reads.
            int n = 0;
            int i = 0;
            int i0=-1;
            int j = i;
            int d = 0;
            int a = 0;

            //a = reference de variable d'écart
            //d = reference de variable artificielle
            i = 0;
            // Counts the extra columns. Each "≤" adds one slack column. Each "≥" adds a surplus
            // column and an artificial one, and n counts these artificials. Each "=" adds an
            // empty e column and an artificial one.
            for (; i < x; i++)
            {
                if (lignSymbol[i] == "≤")
                {
                    M = M + 1; // une var comparée à ≤ a doit avoir une var d'écart pour ajuster la cst
                }
                if (lignSymbol[i] == "≥")
                {
                    M = M + 2; // une var comparée à ≥ a AUSSI une var d'écart p/r cst et une var artificielle(var d)
                    n = n + 1;
                }
                if (lignSymbol[i] == "=")
                {
                    M = M + 2; // une var comparée à = nécessite la var artificielle (var d)
                    n = n + 1;
                }
            }
            // declaration d'un tableau de N X M - N correspond au nbre de ligne, M au nbre de colonne 
            string[,] tableau = new string[N ,M]; 
            // je remplis le tableau de "0"
            i = 0;
            // Every cell starts as "0", so only nonzero entries need to be placed below.
            for (; i < N; i++)
            {
                a = 0;
                for (; a < M; a++)
                {
                    tableau[i , a] = "0";
                }
            }

            #region methode de placement d'initialisation tableau 0
            //Placement des variables 
            // j= indice de ligne du tableau, from zero to end of [MaxLignumber[+1]]
            j = 0;
            a = 0;
            for (; a < M; a++)
            {
                //ici ça s'agit de placemnt des variables x1,x2, e et a dans le premier tableau
                if (a == 0)
                {
                    // Column 0 holds basis names and the last column the right-hand side; their
                    // header cells are blank.
                    tableau[j, a] = "   ";
                }
                if (a > 0 && a <= y)
                {
                    tableau[j, a] = nomVar + a;
                }
                if (a > y && a <= y + x)
                {
                    // Each constraint gets an e column, so an "=" row's e column stays all zero.
                    tableau[j, a] = "e" + (a - y);
                }
                if (a > y + x && a <= y + x + n)
                {
                    tableau[j, a] = "a" + (a - y - x);
                }
                if (a == M - 1)
                {
                    tableau[j, a] = "   ";
                }
            }
            //Placement des e / a et des valeurs... 
            // les deux sens du tableau peuvent différé du fait des necessités des égalités
            // INDIQUE par ailleurs le type de contrainte appliqué à l'inégalité
            j = 1;
            // Rows 1 to x are the constraints, row j matching lignSymbol[j-1] and PRIMAL row j.
            for (; j < N - 1; j++)
            {
                a = 0;
                for (; a < M; a++)
                {
                    if (a == 0 )
                    // ici ça s'agit de placer la première colonne 
                    {
                            // Starting basis: a "≤" row starts with its own e column as the basic
                            // variable, while a "≥" or "=" row starts with the next artificial
                            // variable, numbered in order of appearance.
                            if (lignSymbol[j - 1] == "≤")
                            {
                                tableau[j , a] = "e" + (j);
                            }
                            if (lignSymbol[j - 1] == "≥")
                            {
                                tableau[j , a] = "a" + (d + 1);
                                d = d + 1;
                            }
                             if (lignSymbol[j - 1] == "=")
                            {
                                tableau[j , a] = "a" + (d + 1);
                                d = d + 1;
                            }
                    }
                    if (a > 0 && a <= y)
                    // cela permet de placer les coefficients des variables dans les colonnes du premier au dernier tableau
                    {
                        // Coefficients come from données; the right-hand side is taken from PRIMAL
                        // below because its column in données depends on the row's sign.
                        tableau[j , a] = données[j, a - 1];
                    }
                    if (a > y && a <= y + x)
                    // cela permet de placer "1" or "-1" dans les colonnes de e1, e2... en fonction des signes associés aux contraintes
                    {
                        // Only the row's own e column, at y+j, gets 1 for "≤" or -1 for "≥".
                        if (lignSymbol[j - 1] == "≤" && a == j + y)
                        {
                            tableau[j , a] = "1";
                        }
                        if (lignSymbol[j - 1] == "≥" && a == j + y)
                        {
                            tableau[j , a] = "-1";
                        }
                    }
                    // si la variable de la ligne j est un a, on met 1 dans l'intersection de colonne de a j et de la ligne j

                    if ((a > y + x && a <= y + x + n) && tableau[j, 0] == tableau[0, a])
                    {
                        // The artificial cell is 1 where the column header matches the row's basis
                        // name, which puts a1, a2 and so on in the rows that own them.
                        tableau[j, a] = "1";
                    }
                    if (a == M - 1)
                    {
                        tableau[j, a] = PRIMAL[j, y];
                    }

                }
            }
            // placement de la fonction objectif en dernier ligne du premier tableau
            j = N - 1;
            a = 0;
            for (; a < M; a++)
            {
                //placement de la fonction objectif dans le premier tableau
                if (a == 0)
                {
                    // The last row starts with the plain objective coefficients and -M or M in the
                    // artificial columns; e and right-hand-side cells stay "0".
                    tableau[j , a] = "-z";
                }
                if (a > 0 && a <= y)
                {
                    tableau[j , a] = données[0, a - 1];
                }
                if (a > y + x && a <= y + x + n)
                {
                    if (action == "Maximiser")
                    {
                        tableau[j , a] = "-M";
                    }
                    if (action == "Minimiser")
                    {
                        tableau[j , a] = "M";
                    }
                }
            }
            #endregion
            // i0 counts rendered tables; index 0 is the tableau as built.
            i0=i0 + 1; 
            this.tableau[i0] = new TableLayout(cnt);
            createTableau(N, M, tableau, this.tableau[i0]);

            // Annulation folds the artificial rows into the objective and fills coefficients and
            // termes, which each later step reads.
            tableau = Annulation(tableau, N, M, x, action);

            // A second table is rendered only when artificial variables exist, since only then
            // does Annulation change the objective row.
            if (n > 0)
            {
                i0=i0 + 1; 
                this.tableau[i0] = new TableLayout(cnt);
                createTableau(N, M, tableau, this.tableau[i0]);
            }

            string var1 = "";
            var1 = Verificateur(tableau, action, N, M, i0);   //cette methode fait le premier controle de la situation pour permettre de savoir ou l'on va, vers une résolution au vers une redondance d'inconnue           
            string var3 = "fin1"; 
            // If no pivot is needed, the starting table is already final and the else branch shows
            // the solution at once.
            if (var1 == "continu")
            {
                while (var1 == "continu")
                {

                    // isResolvable checks that the entering column has a positive entry; without
                    // one the loop ends with "fin2", meaning the optimum has no bound.
                    if (isResolvable(tableau, N, M, action)) // Test de resolution avec les coefficients de la fonction objectif
                    {
                        string[,] finale = ResolveEqu(tableau, action, N, M, i0);
                        
                        // ResolveEqu removed the leaving artificial's column, so M drops by one
                        // for rendering and for the next pivots.
                        if (isArtificial)
                        {
                           isArtificial = false;
                            M = M - 1;
                        }
                        tableau = finale;
                         
                        // Each pivot result becomes the next table; ResolveEqu already stored the
                        // ratio test of the previous table in ratios[i0] before i0 grows.
                        i0=i0 + 1; 
                        this.tableau[i0] = new TableLayout(cnt);
                        createTableau(N, M, tableau, this.tableau[i0]);
                        
                        var1 = "";
                        
                        var1 = Verificateur(tableau, action, N, M, i0);   //cette methode fait le premier controle de la situation pour permettre de savoir ou l'on va, vers une résolution au vers une redondance d'inconnue
                        
                    }
                    else
                    {
                       var1 = "fini";
                       var3 = "fin2";
                        
                    }
                }

                // "fin1" means Verificateur found the optimum and the solution is shown; "fin2"
                // means no row limited the entering column.
                if (var1 == "fini")
                {
                    if (var3 == "fin1")
                    {
                        ratios [i0] = new TableLayout(cnt);
                        
                        createSolution(i0, tableau, N, M,nomVar);
                    }
                    else if (var3 == "fin2")
                    {
                        ratios[i0] = new TableLayout(cnt);
                        specialPanel(i0,ratios[i0]);
                    }

                }
            }
            else
            {
                // The starting table is final, so its index also gets the solution panel.
                ratios [i0] = new TableLayout(cnt);
                createSolution(i0, tableau, N, M,nomVar);
            }
            // T is the index of the last rendered table. The page buttons treat T as the final
            // page, the one labelled "Résultats", and appear once there are tables to page.
            T = i0;//T= indice du dernier tableau créé
            // The arrows appear only once at least one table exists.
            buttonDroit.Visibility = ViewStates.Visible;
            buttonGauche.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Renders a string matrix as a grid of bordered labels, x rows by y columns, each cell
        /// padded with two spaces on both sides. The text is copied into the labels at call time,
        /// so later changes to the matrix leave the rendered table as it was.
        /// </summary>
        private void createTableau(int x, int y, string[,] tab, TableLayout tableau)
        {
            TextView[,] label = new TextView[x, y];

            View vueS = new View(cnt);
            vueS.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
            tableau.AddView(vueS);
            TableRow[] lines = new TableRow[x];
            for (int i = 0; i < x; i++)
            {
                lines[i] = new TableRow(cnt);

                for (int j = 0; j < y; j++)
                {

                    label[i, j] = new TextView(cnt);
                    label[i, j].Text = "label " + j;
                    label[i, j].TextSize = 18f;
                    label[i, j].SetTextColor(Android.Graphics.Color.Black);
                    label[i, j].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    label[i, j].SetMinimumWidth(120);
                    label[i, j].SetBackgroundResource(Resource.Drawable.signApou);
                    lines[i].AddView(label[i, j]);
                }
                
                    tableau.AddView(lines[i], new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
             
            }
            // Labels are created first and filled in a second pass; the placeholder "label j" text
            // is overwritten.
            for (int i = 0; i < x; i++)
            {
                for (int j = 0; j < y; j++)
                {
                    label[i, j].Text = "  "+tab[i, j] +"  ";

                }
            }


        }
        /// <summary>
        /// Prepares the objective row for the Big-M method. termes gets the row's plain
        /// coefficients for the first m columns and "0" elsewhere. coefficients gets, per column,
        /// the sum of the artificial-basis rows' entries, added when maximising and subtracted when
        /// minimising, including the right-hand side; artificial columns become 0 in both the row
        /// and coefficients. Example maximising, rows a1 [1, 1 | 4] and a2 [2, 0 | 6], c1 = 3: the
        /// x1 cell becomes "3+3M" and the right-hand side "10M".
        /// </summary>
        private string[,] Annulation(string[,] tab, int X, int Y, int lig, string action)
        {
            // J'ai décidé de traiter le tableau sous forme de deux tableaux comprenant chacun la moitié de la fonction objectif avec chacun la valeur finale(z ou w);

            termes = new string[Y - 1];
            coefficients = new string[Y - 1];
            string agg = "";            

            // agg is the operator letter MettreEnFraction will use to accumulate: "a" adds, "s"
            // subtracts.
            if (action == "Maximiser")
            {
                agg = "a";
            }
            if (action == "Minimiser")
            {
                agg = "s";
            }
                        // nbrVariable reads the field n (constraints) and nbrVariableArtif the
                        // field m (unknowns); columns up to their sum are the variable and e
                        // columns.
                        int nbrVariable=n;
                        int nbrVariableArtif=m;

            #region InitTabCoeffermes0

            // termes covers columns 1 to Y-1; only the first m, the unknowns, copy the objective
            // row.
            for (int inc = 1; inc < Y; inc++)
            {
                coefficients[inc - 1] = "0";
                if (inc <= nbrVariableArtif)
                {
                    termes[inc - 1] = tab[X - 1, inc]; // je copie dans le tableau termes les valeurs de la dernière ligne du tableau sur lequel fonctionne l'algorithme


                }
                else { termes[inc - 1] = "0"; }
            }
            #endregion

            #region PALIEROfalagg
            //Ici on ne tient pas compte de la première colonne et de la dernière
           for (int ligne = 1; ligne <= lig; ligne++) //lig=nbr de ligne x en tt
            {
                // A row whose basis name starts with 'a' is artificial, and its entries are
                // accumulated column by column.
                if (tab[ligne, 0][0] == 'a')
                {
                    for (int d = 1; d < Y; d++)
                    {
                        // Variable, e and right-hand-side columns accumulate; the artificial
                        // columns between them are cleared in both coefficients and the objective
                        // row.
                        if (d <= nbrVariableArtif+ nbrVariable || d == Y - 1)
                        {
                            coefficients[d - 1] = MettreEnFraction(coefficients[d - 1] + agg + tab[ligne, d]);
                        }
                        else
                        {
                            coefficients[d - 1] = "0";
                            tab[X - 1, d] = "0";
                        }
                    }
                }
            } //solution primal dans la derniere colonne et les coefficients de cst=all de la partie premiere de z
            #endregion

            #region contructionLigneObjectifMx/Mn

            // nL is the objective row; each of its cells is rewritten as plain value, M part, or
            // both.
            int nL = X - 1;
            for (int colonne = 1; colonne < Y; colonne++)
            {
                if (Calcul_Valeur(tab[nL, colonne]) == 0)
                {
                    if (Calcul_Valeur(coefficients[colonne - 1]) == 0)
                    {
                        tab[nL, colonne] = "0";
                    }
                    else
                    {
                        // The M part may be a fraction, giving text like "-3/2M".
                        tab[nL, colonne] = coefficients[colonne - 1] + "M";
                    }

                }
                else
                {
                    if (Calcul_Valeur(coefficients[colonne - 1]) == 0)
                    {
                        tab[nL, colonne] = tab[nL, colonne];
                    }
                    else
                    {
                        // A positive M part needs an explicit '+'; a negative one already carries
                        // its '-'.
                        if (Calcul_Valeur(coefficients[colonne - 1])>0)
                        {
                                tab[nL, colonne] = tab[nL, colonne] + "+" +coefficients[colonne - 1] + "M";
                        }
                        else{
                             tab[nL, colonne] = tab[nL, colonne] + coefficients[colonne - 1] + "M";
                        }
                  
                    }

                }
            } //premiere ligne de la fonction objectif ramenée sous sa forme d'equation z-aM-6s=0
            #endregion

            return tab;

        }

        /// <summary>
        /// Decides whether another pivot is needed, returning "continu" or "fini". While any
        /// non-right-hand-side cell of the objective row still shows "M", the sign of the M part
        /// (coefficients) decides, and termes decides for a column whose M part is zero.
        /// Maximising continues on any positive value and minimising on any negative value.
        /// </summary>
        private string Verificateur(string[,] tab, string action, int X, int Y, int r)
        {
            // resulat stays "fini" unless one of the checks below finds a column that can still
            // improve the objective.
            int nLigne = X - 1;
            bool isCoeff=false;
                    string resulat="";
                resulat="fini";

            bool IszeroOnly = true;

            // isCoeff becomes true when any objective cell except the right-hand side still shows
            // an M part.
            for (int incol=1; incol<Y-1; incol++)
            {
            var cellule= tab[nLigne,incol];
                for (int position = 0; position < cellule.Length; position++)
                {

                    if (cellule[position] == Convert.ToChar("M"))
                    {
                    isCoeff = true;
                    }
                     
                   
                }
            }

           // On test sur la derniere ligne du tableau si il y'a des coeficients de M
            if (!isCoeff)
            {
                int nLignet = X - 1;
                // Without M the cells are plain numbers; example maximising with cells 3, -1, 0:
                // the 3 gives "continu".
                if (action == "Maximiser")
                {
                    resulat = "fini";
                    for (int col = 1; col < Y - 1; col++)// à partir de zero comme pour les lignes a cause des différentes longueurs (1 à x) et (0 à y)
                    {

                        if (Calcul_Valeur(tab[nLignet, col]) > 0)
                        {
                            resulat = "continu";
                            return resulat;
                        }
                    }
                }
                if (action == "Minimiser")
                {
                    resulat = "fini";
                    for (int col = 1; col < Y - 1; col++)// à partir de zero comme pour les lignes a cause des différentes longueurs (1 à x) et (0 à y)
                    {

                        if (Calcul_Valeur(tab[nLignet, col]) < 0)
                        {
                            resulat = "continu";
                            return resulat;
                        }
                    }
                }
                
            }
             if (isCoeff)
            {
                for (int col = 1; col < Y - 1; col++)
                {

                    // IszeroOnly stays true only when every M part is zero, in which case only the
                    // plain-term check below decides.
                    if (Calcul_Valeur(coefficients[col - 1]) != 0)
                    {
                        IszeroOnly = false;
                    }
                }
                if (!IszeroOnly)
                 {
                    for (int col = 1; col < Y - 1; col++)// à partir de zero comme pour les lignes a cause des différentes longueurs (1 à x) et (0 à y)
                    {

                            // Example maximising with M parts 0, 2, -1: the 2 gives "continu"
                            // whatever the plain terms are.
                            if (action == "Maximiser" && Calcul_Valeur(coefficients[col - 1]) > 0)
                            {
                                 resulat = "continu";
                            return resulat;
                            }
                            if (action == "Minimiser" && Calcul_Valeur(coefficients[col - 1]) < 0)
                        {
                                    resulat = "continu";
                            return resulat;
                            }
                        
                    }
                 }
            // A column whose M part is zero is decided by its plain term.
                 {
                    for (int col = 1; col < Y - 1; col++)// à partir de zero comme pour les lignes a cause des différentes longueurs (1 à x) et (0 à y)
                    {

                        if (action == "Maximiser" && Calcul_Valeur(coefficients[col - 1]) == 0 && Calcul_Valeur(termes[col - 1]) > 0)
                        {
                            resulat ="continu";
                            return resulat;
                        }
                        if (action == "Minimiser" && Calcul_Valeur(coefficients[col - 1]) == 0 && Calcul_Valeur(termes[col - 1]) < 0)
                        {
                             resulat = "continu";
                            return resulat;

                        }
                    }

                }


            }
            

            return resulat;
        }
        /// <summary>
        /// Performs one simplex pivot on tab and returns the result, narrower by one column when an
        /// artificial variable leaves. It picks the entering column from coefficients, then termes,
        /// runs the minimum-ratio test, stores it with createRatios in ratios[r], eliminates the
        /// entering column from the other rows, updates the objective's two parts and divides the
        /// pivot row by the pivot. isResolvable repeats the same column choice, so both copies must
        /// stay in step.
        /// </summary>
        private string[,] ResolveEqu(string[,] tab, string action, int X, int Y, int r)
        {

            // Column 1 is the starting best for both the M part and the plain part.
            double origin_Td = Calcul_Valeur(coefficients[0]);
            double origin_term = Calcul_Valeur(termes[0]);
            double fin_Td = Calcul_Valeur(coefficients[0]);
            double fin_term = Calcul_Valeur(termes[0]);
            int deter = 1;
            int deterd = 1;
            int colonLigne = 1;
            int[] leIntersect = new int[X - 1];
            int[] leIntesect2 = new int[X - 1];
            int mmz = 1;
            int mmy = 1;
            int orignInterLign = -1;
            int orignInterCol = -1;
            bool estjuste = true;
            bool estjustet = true;

            // estjustet stays true only when every M part is zero; then the plain terms alone
            // choose the column.
            mmy = 1;
            for (; mmy < Y - 1; mmy++)
            {
                if (Calcul_Valeur(coefficients[mmy - 1]) != 0)
                {
                    estjustet = false;
                }
            }

            if (action == "Maximiser")
            {


                // The scan starts at column 2. Maximising, the largest M part wins; a later column
                // tied on both parts is kept in deterd with estjuste set, and a strictly better
                // one clears estjuste.
                mmy = 2;
                for (; mmy < Y - 1; mmy++)
             {
                    if (!estjustet)
                    {
                        if (Calcul_Valeur(coefficients[mmy - 1]) > origin_Td)
                        {
                        origin_Td = Calcul_Valeur(coefficients[mmy - 1]);
                        deter = mmy;
                        estjuste = false;
                        }
                        else if (Calcul_Valeur(coefficients[mmy - 1]) == origin_Td )
                        {
                            // A tie on the M part goes to the better plain term of the two columns.
                            if (Calcul_Valeur(termes[mmy - 1]) > Calcul_Valeur(termes[deter - 1]))
                            {
                                deter = mmy;
                                estjuste = false;
                            }
                            else if (Calcul_Valeur(termes[deter - 1]) == Calcul_Valeur(termes[mmy - 1]))
                            {
                                deterd = mmy;
                                estjuste = true;

                            }
                        }
                    }

                    // With no M parts left, the largest plain term wins, and an equal one is kept
                    // in deterd.
                    if (estjustet)
                    {
                        if (Calcul_Valeur(termes[mmy - 1]) > origin_term)
                        {
                        origin_term = Calcul_Valeur(termes[mmy - 1]);
                        deter = mmy;
                        estjuste = false;
                        }
                        else if (Calcul_Valeur(termes[mmy - 1]) == origin_term)
                        {
                            deterd = mmy;
                            estjuste = true;
                        }
                    }
                }
                
            }
            if (action == "Minimiser")
            {

                // Minimising mirrors the scan above with the smallest value winning.
                mmy = 2;
                for (; mmy < Y - 1; mmy++)
                {
                   if (!estjustet)
                    {
                        if (Calcul_Valeur(coefficients[mmy - 1]) < fin_Td)
                        {
                        fin_Td = Calcul_Valeur(coefficients[mmy - 1]);
                        deter = mmy;
                        estjuste = false;
                        }
                        else if (Calcul_Valeur(coefficients[mmy - 1]) == fin_Td )
                        {
                            // A tie on the M part goes to the better plain term of the two columns.
                            if (Calcul_Valeur(termes[mmy - 1]) < Calcul_Valeur(termes[deter - 1]))
                            {
                                deter = mmy;
                                estjuste = false;
                            }
                            else if (Calcul_Valeur(termes[deter - 1]) == Calcul_Valeur(termes[mmy - 1]))
                            {
                                deterd = mmy;
                                estjuste = true;

                            }
                        }
                    }

                    if (estjustet)
                    {
                        if (Calcul_Valeur(termes[mmy - 1]) < fin_term)
                        {
                        fin_term = Calcul_Valeur(termes[mmy - 1]);
                        deter = mmy;
                        estjuste = false;
                        }
                        else if (Calcul_Valeur(termes[mmy - 1]) == fin_term)
                        {
                            deterd = mmy;
                            estjuste = true;
                        }
                    }
                }
            }

            // esquisse d'algorithme simplexe: (on commence par la ligne de la fonction objectif de sorte d'avoir le pivot rapidement) 
            double[] quotienter = new double[X - 2];
            // quotienter, leIntersect and quoterSolution keep the ratio, the row and the basis
            // name of each candidate at the same index; the second set does the same for deterd.
            string[] quoterSolution = new string[X - 2];
            double[] quotienter2 = new double[X - 2];
            string[] quoterSolution2 = new string[X - 2];
            bool change1till = true;
            bool change2lgt = false;
            // colonLigne is the entering column unless the tie handling below switches it to
            // deterd.
            colonLigne = deter;
            mmz = 1;
            // Ratio test on rows with a positive entry in the entering column: right-hand side
            // over that entry, built as text "a/b" and read back by Calcul_Valeur.
            for (; mmz < X - 1; mmz++)
            {
                if (Calcul_Valeur(tab[mmz, deter]) > 0)
                {
                    orignInterLign = orignInterLign + 1;
                                string Calcul = "" + Calcul_Valeur(tab[mmz, Y-1])+"/"+Calcul_Valeur(tab[mmz, deter]);
                    quotienter[orignInterLign] = Calcul_Valeur(Calcul);
                    leIntersect[orignInterLign] = mmz;
                    quoterSolution[orignInterLign] = tab[mmz, 0];

                }
            }
            // With a tie, the same test runs on the tied column deterd.
            if (estjuste)
            {
                mmz = 1;
                for (; mmz < X - 1; mmz++)
                {
                    if (Calcul_Valeur(tab[mmz, deterd]) > 0)
                    {
                        orignInterCol = orignInterCol + 1;
                        string Calcul = "" + Calcul_Valeur(tab[mmz, Y - 1]) + "/" + Calcul_Valeur(tab[mmz, deterd]);
                   
                        quotienter2[orignInterCol] = Calcul_Valeur(Calcul);
                        leIntesect2[orignInterCol] = mmz;
                        quoterSolution2[orignInterCol] = tab[mmz, 0];

                    }
                }


            }

            // The first candidate is the starting minimum for each set.
            double fin = quotienter[0];
            int LigneAAvecIndexPlusBas = leIntersect[0];
            int LigneAPivot = leIntersect[0];
            double fin2 = quotienter2[0];
            int LigneAPivot2 = leIntesect2[0];

            int nbrQuotient = orignInterLign;
            int nbrQuotient2 = orignInterCol;
            mmz = 0;
            // The strict < keeps the first row on equal ratios; ratios 4, 2, 2 on rows 1 to 3 pick
            // row 2.
            for (; mmz <= nbrQuotient; mmz++)
            {

                if (quotienter[mmz] < fin)
                {
                    LigneAPivot = leIntersect[mmz];
                    fin = quotienter[mmz];
                    LigneAAvecIndexPlusBas = LigneAPivot;
                }

            }
            if (estjuste)
            {
                mmz = 0;
                for (; mmz <= nbrQuotient2; mmz++)
                {
                    if (quotienter2[mmz] < fin2)
                    {
                        LigneAPivot2 = leIntesect2[mmz];
                        fin2 = quotienter2[mmz];
                    }

                }
                // Between tied columns, the one whose smallest ratio is larger is used, and deterd
                // wins on equal ratios; fin 4 and fin2 2 keep column deter.
                if (fin > fin2)
                {
                    LigneAAvecIndexPlusBas = LigneAPivot;
                    change1till = true;
                    change2lgt = false;
                    colonLigne = deter;
                }
                if (fin2 >= fin)
                {
                    LigneAAvecIndexPlusBas = LigneAPivot2;
                    change2lgt = true;
                    change1till = false;
                    colonLigne = deterd;
                }
            }

            // The ratio panel shows the candidate set of the column that was used.
            if (change1till)
            {
                createRatios(quotienter, quoterSolution, nbrQuotient, r);
            }
            else if (change2lgt)
            {
                createRatios(quotienter2, quoterSolution2, nbrQuotient2, r);
            }

            // The pivot value is read before the pivot row is divided. Every later division
            // uses this saved copy, so this read must stay ahead of the loop that rewrites the
            // pivot row.
            string pivot = tab[LigneAAvecIndexPlusBas, colonLigne];
            int intt = 0;
            int intt2 = 0;
            // The name of the leaving basic variable is kept in sortante before the entering
            // variable's name replaces it in column 0. The artificial-column check below needs
            // that old name.
            string sortante = tab[LigneAAvecIndexPlusBas, 0];
            tab[LigneAAvecIndexPlusBas, 0] = tab[0, colonLigne];

            // isArtificial is set when the leaving name equals one of "a1" up to "a(Y-1)".
            for (int mmm = 1; mmm < Y; mmm++)
            {
                intt++;
                if (sortante == "a" + intt)
                {
                    isArtificial = true;
                }
            }
            mmz = 1;
            for (; mmz < X; mmz++)
            {
                // The pivot row is still undivided at this point. That is why the factor is
                // divided by pivot instead of the pivot row being normalised first.
                if (mmz != LigneAAvecIndexPlusBas && mmz != X - 1)
                {

                    // on divise la colonne correspondent à la variable entrante par le pivot
                    string facteur = MettreEnFraction(tab[mmz, colonLigne] + "d" + pivot);

                    // facteur was computed before this loop, which overwrites this row's
                    // entering-column cell with 0. Example: pivot 2, pivot row [2, 4 | 8], other
                    // row [3, 1 | 6]: facteur 3/2 gives [0, -5 | -6].
                    mmy = 1;
                    for (; mmy < Y; mmy++)
                    {
                        //On assigne ligne/ pivot à la variable sortante et on l'ajoute à chaque aux autres variables
                        string produit = MettreEnFraction(tab[LigneAAvecIndexPlusBas, mmy] + "m" + facteur);
                        string strr = tab[mmz, mmy] + "s" + produit;
                        tab[mmz, mmy] = MettreEnFraction(strr);


                    }
                }
            }

            // The objective row goes through termes and coefficients instead of its cell text,
            // which can contain M; each part subtracts pivot row × (its entering entry / pivot),
            // and the cell is rebuilt from both.
            mmz = X - 1;
            string facteurTermes = MettreEnFraction(termes[colonLigne - 1] + "d" + pivot);
            string facteurCoefficients = MettreEnFraction(coefficients[colonLigne - 1] + "d" + pivot);
            mmy = 1;
            for (; mmy < Y; mmy++)
            {

                //On assigne ligne/ pivot à la variable sortante et on l'ajoute à chaque aux autres variables de la fonction objectif
                string produit = MettreEnFraction(tab[LigneAAvecIndexPlusBas, mmy] + "m" + facteurTermes);
                string strr = termes[mmy - 1] + "s" + produit;
                termes[mmy - 1] = MettreEnFraction(strr);



                produit = MettreEnFraction(tab[LigneAAvecIndexPlusBas, mmy] + "m" + facteurCoefficients);
                strr = coefficients[mmy - 1] + "s" + produit;
                coefficients[mmy - 1] = MettreEnFraction(strr);
                // Cell text: M part only gives "cM", plain part only gives the plain value, both
                // zero give "0".
                if (Calcul_Valeur(termes[mmy - 1]) == 0)
                {
                    if (Calcul_Valeur(coefficients[mmy - 1]) != 0)
                    {
                        tab[mmz, mmy] = coefficients[mmy - 1] + "M";
                    }
                    else
                    {
                        tab[mmz, mmy] = "0";
                    }
                }
                else
                {
                    if (Calcul_Valeur(coefficients[mmy - 1]) == 0)
                    {
                        if (!(Calcul_Valeur(termes[mmy - 1]) == 0))
                        {
                            tab[mmz, mmy] = termes[mmy - 1];
                        }
                        else
                        {
                            tab[mmz, mmy] = "0";
                        }

                    }
                }
                // Both parts nonzero give text like "3+2M" or "3-2M", the sign coming from the M
                // part.
                if (Calcul_Valeur(termes[mmy - 1]) != 0 && Calcul_Valeur(coefficients[mmy - 1]) != 0)
                {
                    string signe = "";
                    if (Calcul_Valeur(coefficients[mmy - 1]) > 0)
                    {
                        signe = "+";
                    }
                    tab[mmz, mmy] = termes[mmy - 1] + signe + coefficients[mmy - 1] + "M";
                }
            }

            // The pivot row is divided last, so the elimination above used its undivided values
            // with the saved pivot; e.g. [2, 4 | 8] over 2 becomes [1, 2 | 4].
            mmy = 1;
            for (; mmy < Y; mmy++)
            {
                //On assigne élément / pivot à un élément se trouvant ds la colonne de la variable sortante (dernier terme de ces colonnes sont des ratios et en même temps le 2e terme de la fraction)
                tab[LigneAAvecIndexPlusBas, mmy] = MettreEnFraction(tab[LigneAAvecIndexPlusBas, mmy] + "d" + pivot);
            }

            // The leaving artificial's column is dropped from tab, coefficients and termes; later
            // columns shift left by one, and Simplexeur lowers its column count when it sees
            // isArtificial.
            if (isArtificial)
            {
                string[] newCoef = new string[Y - 2];
                string[] newTermes = new string[Y - 2];
                string[,] réduit = new string[X, Y - 1];
                // intt2 stays 0 when no header matches sortante.
                for (mmz = 1; mmz < Y; mmz++)
                {
                    if (sortante == tab[0, mmz])
                    {
                        intt2 = mmz;
                        // la colonne avec valeur = intt2;
                    }
                }

                // Columns before intt2 are copied as they are, then columns after it move one
                // place left.
                for (mmz = 0; mmz < X; mmz++)
                {
                    for (mmy = 0; mmy < intt2; mmy++)
                    {
                        réduit[mmz, mmy] = tab[mmz, mmy];
                    }
                }
                for (mmz = 0; mmz < X; mmz++)
                {
                    for (mmy = intt2 + 1; mmy < Y; mmy++)
                    {
                        réduit[mmz, mmy - 1] = tab[mmz, mmy];
                    }
                }

                // coefficients index col-1 maps to newCoef col-1 before the removed column and
                // col-2 after it.
                for (mmy = 1; mmy < intt2; mmy++)
                {
                    newCoef[mmy - 1] = coefficients[mmy - 1];
                    newTermes[mmy - 1] = termes[mmy -1];

                }
                for (mmy = intt2 + 1; mmy < Y; mmy++)
                {
                    newCoef[mmy - 2] = coefficients[mmy -1];
                    newTermes[mmy - 2] = termes[mmy - 1];
                }
                coefficients = newCoef;
                termes = newTermes;

                return réduit;

                

            }
            else
            {

                return tab;
            }
        }
        /// <summary>
        /// Lays out the ratio test as three rows of "name = ratio" cells filled column by column. x
        /// is the last used index, so there are x+1 ratios and ceil((x+1)/3) columns; with 5 ratios
        /// (x = 4) that is 2 columns, the second holding entries 3 and 4 and one empty cell. The
        /// panel is stored in ratios[r], the one shown under tableau r.
        /// </summary>
        private void createRatios(double[] ratio, string[] Nratio, double x, int r)
        {

            int n = 0;
            // Ceiling by hand: 5/3 = 1.67 truncates to 1, and the nonzero remainder makes it 2.
            Double truel = (x + 1) / 3;
            int entier = (int)truel;
            if (truel - entier != 0)
            {
                n = entier + 1;
            }
            else
            {
                n = entier;
            }

            // A previous panel at index r is replaced.
            ratios[r] = new TableLayout(cnt);
            TextView[,] label = new TextView[4, n];
            View vueS = new View(cnt);
            View[] vue = new View[4];

            vueS.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
            ratios[r].AddView(vueS);
            TableRow[] lines = new TableRow[4];
            int j = 0;
            int i = 0;


            // Three rows are built, each followed by a separator.
            for (i = 0; i < 3; i++)
            {
                lines[i] = new TableRow(cnt);

                for (j = 0; j < n; j++)
                {


                    label[i, j] = new TextView(cnt);
                    label[i, j].Text = "";
                    label[i, j].TextSize = 18f;
                    label[i, j].SetTextColor(Android.Graphics.Color.Black);
                    label[i, j].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    label[i, j].SetMinimumWidth(120);
                    lines[i].AddView(label[i, j]);
                }

                ratios[r].AddView(lines[i], new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));

                if (i < 3)
                {
                    vue[i] = new View(cnt);
                    vue[i].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
                    ratios[r].AddView(vue[i]);
                }
            }
            // compteurRatio is 3j for column j, so cell (i, j) shows ratio 3j+i.
            int compteurRatio = -3;
            for (j = 0; j < n; j++)
            {
                compteurRatio = compteurRatio + 3;
                for (i = 0; i < 3; i++)
                {
                    // Cells past the last ratio keep their empty text.
                    if (i + compteurRatio <= x)
                    {
                        label[i, j].Text ="  "+ Nratio[i + compteurRatio] + " = " + ratio[i + compteurRatio] + "   ";

                    }
                }


            }

        }

        /// <summary>
        /// Builds the result panel in ratios[r]: a "Variables" / "Valeurs" header column, one
        /// column per unknown var1 to var(m), and Z. A variable found in column 0 of a constraint
        /// row shows that row's right-hand side; any other shows 0. The field m must hold the
        /// unknown count of the problem being solved.
        /// </summary>
        private void createSolution(int r, string[,] tab, int X, int Y, string var) 
        {
            // A previous panel at index r is replaced.
            ratios[r] = new TableLayout(cnt);
            int xS = 2; // Le nbre de ligne est limité à 2 (variable/valeur)
            int yS = m + 2;// nbr de col correspond au nb de var de notre solution  on met +2 pour inclure u et z
            int ll = 0;


            TextView[,] label = new TextView[xS, yS];
            //S'ajoute la colonne de la solution optimale.
            View vueS = new View(cnt);
            View[] vue = new View[xS];

            vueS.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
            ratios[r].AddView(vueS);
            TableRow[] lines = new TableRow[xS];
            for (ll = 0; ll < xS; ll++)
            {
                lines[ll] = new TableRow(cnt);

                for (int j = 0; j < yS; j++)
                {


                    label[ll, j] = new TextView(cnt);
                    label[ll, j].Text = "label " + j;
                    label[ll, j].TextSize = 18f;
                    label[ll, j].SetTextColor(Android.Graphics.Color.Black);
                    label[ll, j].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    label[ll, j].SetMinimumWidth(130);
                    lines[ll].AddView(label[ll, j]);
                }
                
                    ratios[r].AddView(lines[ll], new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
                
                if (ll < xS)
                {
                    vue[ll] = new View(cnt);
                    vue[ll].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
                    ratios[r].AddView(vue[ll]);
                }
             
            }
            label[0, 0].Text = "Variables";
            label[1, 0].Text = "Valeurs";
            ll = yS - 1;
            // Columns 1 to m hold the unknowns, named with the prefix passed in, "x" or "y".
            for (int j = 1; j < ll; j++)
            {
                // on donne la valeur des variables de la solution à l'aid des autres variables initiales de depart
                string FV = var + j;
                bool trouvé = false;
                int indice = 0;
                // If the name appears in several rows, the last match wins.
                for (int ligne = 1; ligne < X - 1; ligne++)
                {

                    if (FV == tab[ligne, 0])
                    {
                        trouvé = true;
                        indice = ligne;

                    }

                }
                if (trouvé)
                {
                    label[0, j].Text = var + j;
                    label[1, j].Text = tab[indice, Y - 1] + "   ";
                }
                else if (!trouvé)
                {

                    label[0, j].Text = var + j;
                    label[1, j].Text = "0" + "   ";
                }
            }
            label[0, ll].Text = "Z";
            // Z is read from the right-hand side of the -z row and its sign is turned around
            // below.
            label[1, ll].Text = tab[X - 1, Y - 1] + "";


           // The displayed Z is minus the -z row value: a leading "-" is blanked, a "-" is put in
           // front of any other non-zero value, and the signs inside are swapped, so "-12" gives
           // " 12", "4" gives "-4" and "-3-2M" gives " 3+2M".
           char[] caractères= label[1, ll].Text.ToCharArray();
            // ft starts with "-" unless the text already begins with '-' or is "0".
            string ft = label[1, ll].Text[0] == '-' || label[1, ll].Text == "0" ? "" : "-";
            for (int i=0; i<label[1, ll].Text.Length; i++)
            {
               if (label[1, ll].Text[i]== Convert.ToChar("-"))
                {
                    if (i == 0)
                    {
                        caractères[i] = ' ';
                    }
                    else
                    {
                        caractères[i] = '+';
                    }

                }
                else if (label[1, ll].Text[i] == Convert.ToChar("+"))
                {
                    caractères[i] = '-';
                }
        
            }
            for (int i=0; i <label[1, ll].Text.Length; i++)
            {
                ft= ft+caractères[i];
            }
                label[1, ll].Text = ft+ "   ";
        }

        /// <summary>
        /// Chooses the entering column exactly as ResolveEqu does, from coefficients then termes,
        /// and reports whether any constraint row has a positive entry in that column. false means
        /// the ratio test has no candidate, which Simplexeur shows as an unbounded optimum. A
        /// change to the column rule here has to be made in ResolveEqu as well.
        /// </summary>
        private bool isResolvable(string[,] tab, int X, int Y, string action)
        {
            bool isResolvabile = false;
            double origin_Td = Calcul_Valeur(coefficients[0]);
            double origin_term = Calcul_Valeur(termes[0]);
            double fin_Td = Calcul_Valeur(coefficients[0]);
            double fin_term = Calcul_Valeur(termes[0]);
            int deter = 1;
            int deterd = 1;
            int colonLigne = 1;
            int[] leIntersect = new int[X - 1];
            int[] leIntesect2 = new int[X - 1];
            int mmz = 1;
            int mmy = 1;
            int orignInterLign = -1;
            int orignInterCol = -1;
            bool estjuste = true;
            bool estjustet = true;

            // estjustet stays true only when every M part is zero.
            mmy = 1;
            for (; mmy < Y - 1; mmy++)
            {
                if (Calcul_Valeur(coefficients[mmy - 1]) != 0)
                {
                    estjustet = false;
                }
            }

            if (action == "Maximiser")
            {


                mmy = 2; 
                for (; mmy < Y - 1; mmy++)
                {
                    if (!estjustet)
                    {
                        if (Calcul_Valeur(coefficients[mmy - 1]) > origin_Td)
                        {
                            origin_Td = Calcul_Valeur(coefficients[mmy - 1]);
                            deter = mmy;
                            estjuste = false;
                        }
                        else if (Calcul_Valeur(coefficients[mmy - 1]) == origin_Td)
                        {
                            // A tie on the M part goes to the better plain term of the two columns.
                            if (Calcul_Valeur(termes[mmy - 1]) > Calcul_Valeur(termes[deter - 1]))
                            {
                                deter = mmy;
                                estjuste = false;
                            }
                            else if (Calcul_Valeur(termes[deter - 1]) == Calcul_Valeur(termes[mmy - 1]))
                            {
                                deterd = mmy;
                                estjuste = true;

                            }
                        }
                    }

                    if (estjustet)
                    {
                        if (Calcul_Valeur(termes[mmy - 1]) > origin_term)
                        {
                            origin_term = Calcul_Valeur(termes[mmy - 1]);
                            deter = mmy;
                            estjuste = false;
                        }
                        else if (Calcul_Valeur(termes[mmy - 1]) == origin_term)
                        {
                            deterd = mmy;
                            estjuste = true;
                        }
                    }
                }

            }
            if (action == "Minimiser")
            {

                mmy = 2; 
                for (; mmy < Y - 1; mmy++)
                {
                    if (!estjustet)
                    {
                        if (Calcul_Valeur(coefficients[mmy - 1]) < fin_Td)
                        {
                            fin_Td = Calcul_Valeur(coefficients[mmy - 1]);
                            deter = mmy;
                            estjuste = false;
                        }
                        else if (Calcul_Valeur(coefficients[mmy - 1]) == fin_Td)
                        {
                            // A tie on the M part goes to the better plain term of the two columns.
                            if (Calcul_Valeur(termes[mmy - 1]) < Calcul_Valeur(termes[deter - 1]))
                            {
                                deter = mmy;
                                estjuste = false;
                            }
                            else if (Calcul_Valeur(termes[deter - 1]) == Calcul_Valeur(termes[mmy - 1]))
                            {
                                deterd = mmy;
                                estjuste = true;

                            }
                        }
                    }

                    if (estjustet)
                    {
                        if (Calcul_Valeur(termes[mmy - 1]) < fin_term)
                        {
                            fin_term = Calcul_Valeur(termes[mmy - 1]);
                            deter = mmy;
                            estjuste = false;
                        }
                        else if (Calcul_Valeur(termes[mmy - 1]) == fin_term)
                        {
                            deterd = mmy;
                            estjuste = true;
                        }
                    }
                }
            }
            
            // Only rows 1 to X-2 are scanned, the constraint rows between header and objective.
            mmz = 1;
            for (; mmz < X - 1; mmz++)
            {
                if (Calcul_Valeur(tab[mmz, deter]) > 0)
                {
                    isResolvabile = true;
                }
            }
            return isResolvabile;
        }

        /// <summary>
        /// Fills the given layout with a single red notice that the optimum has no bound;
        /// Simplexeur uses it in place of the solution panel.
        /// </summary>
        private void specialPanel(int r, TableLayout tableau)
        {
            View viewe = new View(cnt);
            TableRow table = new TableRow(cnt);
            viewe.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 8);
            tableau.AddView(viewe);
            
            TextView TV = new TextView(cnt);
            TV.Text = "  La solution optimale est sans BORNE";
            TV.TextSize = 20f;
            TV.SetTextColor(Android.Graphics.Color.Red);
            TV.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            TV.SetMinimumWidth(130);
            table.AddView(TV);
            tableau.AddView(table, new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));

            

        }

        /// <summary>
        /// Builds and shows the dual of PRIMAL in tableau and stores it in DUAL. With X primal
        /// constraints and Y unknowns the dual has m = Y rows and n = X unknowns y1 to yn: its
        /// objective uses the primal right-hand sides, its rows are the primal columns, and its
        /// right-hand sides are the primal objective coefficients. The direction is reversed, and
        /// each row gets "≤" when the dual maximises and "≥" when it minimises.
        /// </summary>
        private void createDual(string[,] données, TableLayout tableau, int X , int Y)
        {
            // Local m and n hide the fields; the fields take the dual's counts only when the dual
            // is solved.
            int m = Y;
            int n = X;

            if (signe00 == "Maximiser")
            {
                signeDual = "Minimiser";
            }
            else if (signe00 == "Minimiser")
            {
                signeDual = "Maximiser";
            }
            // Sized one objective row plus m dual rows, each n coefficients plus one right-hand
            // side.
            TableRow[] ligneTableau = new TableRow[m + 1];
            label3 = new TextView[m + 1, n + 1];
            textBox3 = new EditText[m + 1, n + 1];
            vue3 = new View[m];
            égaliseurs3 = new View[2 * m];
            lignSymbolDual = new string[m];
            TextView[] affichSymbDl= new TextView[m];

            View vueT1 = new View(cnt);
            vueT1.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
            tableau.AddView(vueT1);

            ligneTableau[0] = new TableRow(cnt);
            ligneTableau[0].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

            label3[0, 0] = new TextView(cnt);
            label3[0, 0].Text = signeDual + " Z = ";
            label3[0, 0].TextSize = 18f;
            label3[0, 0].SetTextColor(Android.Graphics.Color.Black);
            label3[0, 0].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            ligneTableau[0].AddView(label3[0, 0]);


            int j = 0;
            // Dual objective boxes, one per primal constraint, labelled y1 to yn.
            for (int i = 1; i < n + 1; i++)
            {
                j = i - 1;

                #region génération de colonne de variable et de label

                textBox3[0, j] = new EditText(cnt);
                textBox3[0, j].SetBackgroundColor(Android.Graphics.Color.White);
                textBox3[0, j].TextSize = 18f;
                textBox3[0, j].SetTextColor(Android.Graphics.Color.Black);
                textBox3[0, j].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
               
                ligneTableau[0].AddView(textBox3[0, j]);

                label3[0, i] = new TextView(cnt);
                label3[0, i].Text = "y" + i + "+";
                if (i == n)
                {
                    label3[0, i].Text = "y" + i;
                }
                label3[0, i].TextSize = 18f;
                label3[0, i].SetTextColor(Android.Graphics.Color.Black);
                label3[0, i].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                ligneTableau[0].AddView(label3[0, i]);
                #endregion

            }
            tableau.AddView(ligneTableau[0], new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
            vue3[0] = new View(cnt);
            vue3[0].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 6);
            tableau.AddView(vue3[0]);


            int h = -1;
            // Each dual row gets one spacer, n coefficient boxes, a fixed sign label and a
            // right-hand-side box at textBox3[k, n].
            for (int k = 1; k < m + 1; k++)
            {
                ligneTableau[k] = new TableRow(cnt);

                égaliseurs3[h + 1] = new View(cnt);
                égaliseurs3[h + 1].LayoutParameters = new TableRow.LayoutParams(60, 30);
                ligneTableau[k].AddView(égaliseurs3[h + 1]);
                h += 1;
                for (int i = 0; i < n + 1; i++)
                {
                    if (i != n)
                    {
                        #region generation de colonne de variabe et de label
                        textBox3[k, i] = new EditText(cnt);
                        textBox3[k, i].SetBackgroundColor(Android.Graphics.Color.White);
    
                        textBox3[k, i].TextSize = 18f;
                        textBox3[k, i].SetTextColor(Android.Graphics.Color.Black);
                        textBox3[k, i].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                        
                        ligneTableau[k].AddView(textBox3[k, i]);

                        label3[k, i] = new TextView(cnt);
                        label3[k, i].Text = "y" + (i + 1) + "+";
                        if (i == n - 1)
                        {
                            label3[k, i].Text = "y" + (i + 1);
                        }
                        label3[k, i].TextSize = 18f;
                        label3[k, i].SetTextColor(Android.Graphics.Color.Black);
                        label3[k, i].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                        ligneTableau[k].AddView(label3[k, i]);
                        
                        #endregion
                    }



                    if (i == n)
                    {
                        #region generation_des_symboles
                        affichSymbDl[k - 1] = new TextView(cnt);
                        // The sign is set in both the displayed label and lignSymbolDual, which
                        // Simplexeur reads for the dual.
                        if (signeDual == "Maximiser")
                        {
                            affichSymbDl[k - 1].Text = "≤";
                            lignSymbolDual[k - 1] = "≤";
                        }
                        else
                        {
                            affichSymbDl[k - 1].Text = "≥";
                            lignSymbolDual[k - 1] = "≥";
                        }
                        affichSymbDl[k - 1].TextSize = 18f;
                        affichSymbDl[k - 1].SetTextColor(Android.Graphics.Color.Black);
                        affichSymbDl[k - 1].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                        ligneTableau[k].AddView(affichSymbDl[k - 1]);

                        textBox3[k, i] = new EditText(cnt);
                        textBox3[k, i].SetBackgroundColor(Android.Graphics.Color.White);
                        textBox3[k, i].TextSize = 18f;
                        textBox3[k, i].SetTextColor(Android.Graphics.Color.Black);
                        textBox3[k, i].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                        
                        ligneTableau[k].AddView(textBox3[k, i]);

                    }
                        #endregion
                }

                tableau.AddView(ligneTableau[k], new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));

                if (k < m)
                {
                    vue3[k] = new View(cnt);
                    vue3[k].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 6);
                    tableau.AddView(vue3[k]);
                }
            }
            // The boxes are filled and locked by placeDonnéesDual, then read back into DUAL as
            // fractions, as for the primal input.
            placeDonnéesDual(données, m, n, textBox3);
            DUAL = new string[m + 1, n + 1];
            getDonnées(DUAL, n + 1, m + 1, textBox3);
            // xx and yy keep the dual's constraint and unknown counts for buttonResDual.
            xx = m;
            yy = n;
        }

        /// <summary>
        /// Transposes the primal into the dual boxes. x is the primal unknown count (dual rows) and
        /// y the primal constraint count (dual unknowns). Example with 2 constraints and 3
        /// unknowns: dual row 2, column 0 receives PRIMAL[1, 1], the coefficient of x2 in
        /// constraint 1, and its right-hand side receives PRIMAL[0, 1], the objective coefficient
        /// of x2.
        /// </summary>
        private void placeDonnéesDual(string[,] données, int x, int y, EditText[,] textBox3)
        {
            // Dual objective coefficient i is the right-hand side of primal constraint i, kept in
            // column x of PRIMAL.
            for (int i = 1; i < y + 1; i++)
            {
                textBox3[0, i - 1].Text = données[i, x];
                textBox3[0, i - 1].Enabled = false;
            }

            // d advances once per dual row, so it always equals j-1.
            int d = 0;
            for (int j = 1; j < x + 1; j++)
            {
                for (int i = 0; i < y + 1; i++)
                {
                    if (i < y)
                    {
                        textBox3[j, i].Text = données[i + 1, j - 1];

                    }
                    if (i == y)
                    {
                        textBox3[j, i].Text = données[0, d];
                        d++;
                    }
                    textBox3[j, i].Enabled = false;
                }
            }
        }
        /// <summary>
        /// Same as the overload taking a context, but creates the extra row-0 box with cnt; used
        /// for the dual boxes.
        /// </summary>
        private void getDonnées(string[,] valeur, int Y, int X, EditText[,] textBox)
        {
            for (int i = 0; i < Y; i++)
            {
                if (i < Y - 1)
                {
                    valeur[0, i] = Fractionner(textBox[0, i].Text);
                    textBox[0, i].Enabled = false;
                }
                else
                {
                    textBox[0, i] = new EditText(cnt);
                    valeur[0, i] = "0";
                    textBox[0, i].Enabled = false;
                }
            }

            for (int j = 1; j < X; j++)
            {
                for (int i = 0; i < Y; i++)
                {
                    valeur[j, i] = Fractionner(textBox[j, i].Text);
                    textBox[j, i].Enabled = false;

                }
            }
        }

        // procédure de challenge de l'utilssateur pour saisir les valeur des tableaux
        private void Ecrire(EditText tt)
        {
            // Opens the numeric pad dialog for one box. Any pad still shown under the "NumericPad"
            // tag is removed first so only one is open, and the transaction goes on the back
            // stack; the pad is handed the box through getTextBox.
            FragmentTransaction transaction = FragmentManager.BeginTransaction();

            Fragment prev = FragmentManager.FindFragmentByTag("NumericPad");
            if (prev != null)
            {
                transaction.Remove(prev);
            }
            transaction.AddToBackStack(null);
            numericPadFragment img = numericPadFragment.NewInstace(null);
            img.getTextBox(tt);
           img.Show(transaction, "NumericPad");
        }

        // les procédures suivantes permettent de controller les erreurs avant de lancer l'algorithme
        private bool getError(string[,] valeur, int Y, int X, EditText[,] textBox)
        {
            // Returns true when any box that getDonnées will read is empty: row 0 up to its last
            // coefficient and each cell of the constraint rows, right-hand side included. Only
            // emptiness is checked here; the text itself is not validated.
            bool isError = false;
            for (int i = 0; i < Y; i++)
            {
                if (i < Y - 1)
                {
                    if (textBox[0, i].Text == "")
                    {
                        isError = true;
                    }
                }
            }

            for (int j = 1; j < X; j++)
            {
                for (int i = 0; i < Y; i++)
                {
                    if (textBox[j, i].Text == "")
                    {
                        isError = true;
                    }

                }
            }

            return isError;
        }

        #endregion
    }
}
