/*
 * Lets a user enter a square linear system in an Android grid of text boxes and solves it exactly,
 * with every entry kept as a fraction string. gaussFragment drives the flow through one button
 * whose text is its state. "OK" reads the unknown count and has Gausseur build the grid.
 * "Exécuter" checks for empty cells, converts each entry with Fractionner, solves by Gauss-Jordan
 * elimination in Résoudre and shows the result with Affiche_Solutions. "Recommencer" clears both
 * tables. Gausseur keeps the grid and the converted table between presses, so Check_Données and
 * Range_Données must run before getTableau feeds Résoudre.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;

namespace Hyper_Calculator
{
    /// <summary>
    /// Owns one grid of n rows, each with n coefficient boxes and one right-hand-side box kept in
    /// textBox[i, n], plus the string table tab built from them. The fragment makes a new one on
    /// each OK press.
    /// </summary>
    class Gausseur
    {
        /// <summary>
        /// Unknown count, which is also the row count; each row has n + 1 columns.
        /// </summary>
        private int n;
        private int x;
        private EditText[,] textBox;
        private TextView[,] label;
        /// <summary>
        /// Converted entries, n by n + 1. Both Check_Données and Range_Données reallocate it, so
        /// only the array left after Range_Données holds values.
        /// </summary>
        private string[,] tab;
        private string[] res = null;
        private TableLayout tableau;
        private Context cc;


        /// <summary>
        /// Builds no grid and sets no context; the other methods need the three-argument
        /// constructor.
        /// </summary>
        public Gausseur()
        {
        }

        /// <summary>
        /// x is stored as n and the grid is appended to tabl at once; the fragment empties tabl on
        /// Recommencer before the next grid is made.
        /// </summary>
        public Gausseur(int x, TableLayout tabl, Context cc)
        {
            this.cc = cc;
            tableau = tabl;
            n = x;
            CreateTab(n);
        }


        /// <summary>
        /// Returns the array itself, not a copy, and Résoudre then reduces that same array in
        /// place.
        /// </summary>
        public string[,] getTableau
        {
            get { return tab; }
        }

        /// <summary>
        /// The fragment uses this to attach a click handler to every box.
        /// </summary>
        public EditText[,] getTextBox
        {
            get { return textBox; }
        }

        /// <summary>
        /// Each row holds a 20 by 30 spacer, then a box and its label for each coefficient, then
        /// the right-hand-side box. A 4-pixel line tops the table and a 6-pixel line follows each
        /// row. For x = 2 a row reads: spacer, box, "x1+", box, "x2 = ", box.
        /// </summary>
        private void CreateTab(int x)
        {
            textBox = new EditText[x, x + 1];
            label = new TextView[x,x+1];
            TableRow[] row = new TableRow[x+1];
            View[] list_View_Row = new View[x];
            View[] list_View_Col = new View[x];
            View view = new View(cc);
            view.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
            tableau.AddView(view);

            // j_Col always equals i when it is used, so each row gets its own spacer view.
            int j_Col = -1;
            for (int i = 0; i < x; i++)
            {
                row[i] = new TableRow(cc);
                list_View_Col[j_Col + 1] = new View(cc);
                list_View_Col[j_Col + 1].LayoutParameters = new TableRow.LayoutParams(20, 30);
                row[i].AddView(list_View_Col[j_Col + 1]);
                j_Col++;
                for (int j = 0; j < x + 1; j++)
                {
                    if (j != x)
                    {
                        textBox[i, j] = new EditText(cc);
                        textBox[i, j].SetBackgroundColor(Android.Graphics.Color.White);
                        textBox[i, j].TextSize = 18;
                        textBox[i, j].SetTextColor(Android.Graphics.Color.Black);
                        textBox[i, j].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                        textBox[i, j].SetMinimumWidth(70);
                        row[i].AddView(textBox[i, j]);

                        label[i, j] = new TextView(cc);
                        label[i, j].Text = "x"+(j+1)+"+";
                        // The last coefficient's label ends the left side so the row reads as an
                        // equation before the right-hand-side box.
                        if (j == x-1)
                        {
                            label[i, j].Text = "x" + (j+1) + " = "; 
                        }
                        label[i, j].TextSize = 18;
                        label[i, j].SetTextColor(Android.Graphics.Color.Black);
                        label[i, j].LayoutParameters = new TableRow.LayoutParams(80, ViewGroup.LayoutParams.WrapContent);
                        row[i].AddView(label[i, j]);

                        
                    }
                    // Column x is the right-hand side: no label follows it and focusing it does
                    // not raise the soft keyboard.
                    if (j == x)
                    {
                        textBox[i, j] = new EditText(cc);
                        textBox[i, j].SetBackgroundColor(Android.Graphics.Color.White);
                        textBox[i, j].TextSize = 18;
                        textBox[i, j].SetTextColor(Android.Graphics.Color.Black);
                        textBox[i, j].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                        textBox[i, j].SetMinimumWidth(50);
                        textBox[i, j].ShowSoftInputOnFocus = false;
                        row[i].AddView(textBox[i, j]);
                    }
                }
                tableau.AddView(row[i], new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));

                if (i < x)
                {
                    list_View_Row[i] = new View(cc);
                    list_View_Row[i].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 6);
                    tableau.AddView(list_View_Row[i]);
                }
            }
        }

        /// <summary>
        /// Converts every cell to a fraction string and locks the cell. A cell that fails to
        /// convert shows a dialog and leaves its slot in tab null; false then tells the caller
        /// not to solve.
        /// </summary>
        public bool Range_Données()
        {
            // The loop goes on after a failure, so each bad cell raises its own dialog; for
            // example "1.2.3" fails in Double.Parse.
            bool converti = true;
            int y = n;
            tab = new string[y, y + 1];
            int i = 0;
            int j = 0;
            for (i = 0; i < y; i++)
            {
                for (j = 0; j < y + 1; j++)
                {
                    try
                    {
                        tab[i, j] = Fractionner(textBox[i, j].Text);
                    }
                    catch (Exception ex)
                    {
                        MessageBox(ex.Message);
                        converti = false;
                    }
                    // Runs whether or not conversion worked; only the fresh grid built after
                    // Recommencer brings back editable boxes.
                    textBox[i, j].Enabled = false;
                }
            }
            return converti;
        }



        /// <summary>
        /// Gauss-Jordan elimination with partial pivoting over the n by n + 1 augmented table. j
        /// counts the pivot rows found so far and colonne_pivot[j] records the column each pivot
        /// row solves. For each column i the loop picks a pivot, scales its row, moves it up and
        /// clears column i from every other row.
        /// </summary>
        public string[] Résoudre(string[,] tabl, int n)
        {

            res = new string[n];
            int[] colonne_pivot = new int[n];
            // tabTemp is the same array as tabl, not a copy, so the caller's table ends up fully
            // reduced.
            string[,] tabTemp = tabl;
            simplexeFragment kh = new simplexeFragment();
            int j = -1;
            int k = 0;
            int indice_ligne_pivot = 0;
            int i = 0;
            int y = n;
            string pivot = "";

            for (i = 0; i < y; i++)
            {
                pivot = "0";
                // Only rows below the pivot rows already placed (index above j) are searched. The
                // strict > keeps the first of equal magnitudes: column entries 2, -3, 3 pick -3.
                for (k = j + 1; k < y; k++)
                {
                    if (Math.Abs(kh.Calcul_Valeur(tabTemp[k, i])) > Math.Abs((kh.Calcul_Valeur(pivot))))
                    {
                        pivot = tabTemp[k, i];
                        indice_ligne_pivot = k;
                    }
                }
                // A column whose remaining entries are all zero is skipped without moving j, and
                // its unknown is left free.
                if (kh.Calcul_Valeur(pivot) != 0)
                {
                    j++;
                    colonne_pivot[j] = i;
                    for (k = 0; k < y + 1; k++)
                    {
                        // The pivot row is scaled by the pivot before it moves, which leaves 1 in
                        // column i for the elimination below.
                        tabTemp[indice_ligne_pivot, k] = kh.MettreEnFraction(tabTemp[indice_ligne_pivot, k] + "d" + pivot);
                    }
                    // Swapping the scaled row up to position j keeps pivot rows 0..j together at
                    // the top, so the next search can start after j.
                    if (j != indice_ligne_pivot)
                    {
                        for (k = 0; k < y + 1; k++)
                        {
                            string aux = tabTemp[j, k];
                            tabTemp[j, k] = tabTemp[indice_ligne_pivot, k];
                            tabTemp[indice_ligne_pivot, k] = aux;
                        }

                    }

                    // z is read before the inner loop overwrites tabTemp[k, i]. This works because
                    // row j has a 1 at position i, so each row k becomes row k minus z times row
                    // j.
                    for (k = 0; k < y; k++)
                    {
                        if (k != j)
                        {
                            string z = tabTemp[k, i];
                            for (int h = 0; h < y + 1; h++)
                            {
                                string s = kh.MettreEnFraction(z + "m" + tabTemp[j, h]);
                                tabTemp[k, h] = kh.MettreEnFraction(tabTemp[k, h] + "s" + s);
                            }
                        }
                    }
                }
            }
            // After full reduction row i gives the unknown of its pivot column; a free unknown is
            // given 0.
            for (i = 0; i < n; i++)
            {
                res[i] = "0";
            }
            // If no column had a nonzero pivot, j stays -1 and every unknown stays "0".
            for (i = 0; i <= j; i++)
            {
                res[colonne_pivot[i]] = tabTemp[i, n];
            }
            return res;
        }


        /// <summary>
        /// Euclid's algorithm on absolute values, so the result is never negative. PGCD(29, 100)
        /// runs 100 % 29 = 13, 29 % 13 = 3, 13 % 3 = 1, 3 % 1 = 0 and returns 1. PGCD(0, 10)
        /// returns 10 because the loop never runs.
        /// </summary>
        private int PGCD(int a, int b)
        {
            int Max, Min;
            int A = Math.Abs(a);
            int B = Math.Abs(b);
            if (A > B)
            {
                Max = A;
                Min = B;
            }
            else
            {
                Max = B;
                Min = A;
            }
            int R = Min;
            while (R != 0)
            {
                Min = R;
                R = Max % Min;
                Max = Min;
            }
            return (Max);
        }

        /// <summary>
        /// Turns a decimal entry into a reduced fraction string and returns any other text
        /// unchanged, so "3", "1/3" and "1.5/2" pass through as typed. dec ends at the last '.' or
        /// ',', and X gains a factor of 10 for each character after it. "0.25" gives X = 100 and
        /// valeur = 25, with PGCD 25, so "1/4". "-1.5" gives -15 and 10, with PGCD 5, so "-3/2".
        /// </summary>
        private string Fractionner(string calcul)
        {
            int dec = 0;
            int X = 1;
            bool check = false;
            bool check_Slash = false;
            string res = calcul;
            for (int i = 0; i < calcul.Length; i++)
            {
                if (calcul[i] == '.' || calcul[i] == ',')
                {
                    dec = i;
                    check = true;
                }
                if (calcul[i] == '/')
                {
                    check_Slash = true;
                }
            }
            if (check && !check_Slash)
            {
                for (int i = dec + 1; i < calcul.Length; i++)
                {
                    X = X * 10;
                }
                // '.' and ',' are both read as the decimal mark, whatever the device's culture.
                // The product is rounded, so 0,29 gives 29/100; the int overflows past about nine
                // decimal places.
                int valeur = (int)Math.Round(Double.Parse(calcul.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture) * X);
                int pgcd = PGCD(valeur, X);
                valeur = valeur / pgcd;
                X = X / pgcd;
                res = valeur + "/" + X;
            }

            return res;
        }

        /// <summary>
        /// Shows an alert titled ATTENTION with one OK button that dismisses it. Show returns at
        /// once, so the caller's loop keeps running while the alert is up.
        /// </summary>
        private void MessageBox(string texte)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(cc);
            AlertDialog MessageBox = builder.Create();
            MessageBox.SetTitle("ATTENTION");
            MessageBox.SetIcon(Resource.Drawable.Attentionsech);
            MessageBox.SetMessage(texte);
            MessageBox.SetButton("OK", (s, ev) => { MessageBox.Dismiss(); });
            MessageBox.Show();
        }



        /// <summary>
        /// Returns true when any box is still empty, so true means not ready; the fragment solves
        /// only on false. Only exactly empty text counts. It also replaces tab with a fresh empty
        /// array.
        /// </summary>
        public bool Check_Données()
        {
            bool check = false;
            int n = this.n;
            tab = new string[n, n + 1];
            int i = 0;
            int j = 0;
            for (i = 0; i < n; i++)
            {
                for (j = 0; j < n + 1; j++)
                {
                    if (textBox[i, j].Text == "")
                    {
                        check = true;
                    }
                }
            }
            return check;
        }


    }


    /// <summary>
    /// Screen for the Gauss solver. One button cycles through OK, Exécuter and Recommencer, and its
    /// text is the only record of which step comes next.
    /// </summary>
    public class gaussFragment : Fragment
    {
        /// <summary>
        /// Unknown count read on OK; it bounds the grid loops and is passed to Résoudre and
        /// Affiche_Solutions.
        /// </summary>
        private int n;
        private Gausseur gauss;
        private string[,] tab;
        private EditText[,] textBox;
        /// <summary>
        /// Context for the views built by Affiche_Solutions; it is set from the container in
        /// OnCreateView or through getContext.
        /// </summary>
        private Context cnt;
        

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.gaussForm, container, false);
           
            //Récupérer valeurs form view saisies par l'utilisateur
            cnt = container.Context;
            EditText textBoxInc = view.FindViewById<EditText>(Resource.Id.edittext_inc);
            Button buttonValider = view.FindViewById<Button>(Resource.Id.button_valider);
            TableLayout tableau1 = view.FindViewById<TableLayout>(Resource.Id.gauss_tableau1);
            TableLayout tableau2 = view.FindViewById<TableLayout>(Resource.Id.gauss_tableau2);
            
                // Each branch tests the current text, so one press runs exactly one step and then
                // sets the text for the next.
                buttonValider.Click += (sender, e) =>
                {
                    if (buttonValider.Text == "OK")
                    {
                        bool b = false;
                        string erreur = "";
                        try
                        {
                            // Non-numeric text throws and lands in the catch. Zero or a negative
                            // count is refused with an empty erreur, so the dialog shows only "
                            // Vérifier votre saisie".
                            n = Int32.Parse(textBoxInc.Text);
                            if (n <= 0)
                            {
                                b = true;
                                
                            }
                        }
                        catch (Exception ex)
                        {
                            b = true;
                            erreur = ex.Message;
                        }
                        if (b == false)
                        {
                            // Locking the count box keeps n fixed while this grid exists.
                            textBoxInc.Enabled = false;
                            gauss = new Gausseur(n, tableau1, container.Context);
                            textBox = gauss.getTextBox;
                            for (int i = 0; i < n; i++)
                            {
                                for (int j = 0; j < n + 1; j++)
                                {
                                    // The soft keyboard is suppressed on every box, so tapping a
                                    // box opens the numeric pad through Ecrire.
                                    textBox[i, j].ShowSoftInputOnFocus = false;
                                    textBox[i, j].Click += (sendr, ee) =>
                                    {
                                        EditText Box = (EditText)sendr;
                                        Ecrire(Box);
                                    };
                                }
                            }
                            buttonValider.Text = "Exécuter";
                            
                        }
                        else
                        {
                            MessageBox01(erreur + " Vérifier votre saisie");
                        }
                    }
                    else
                    {
                        if (buttonValider.Text == "Exécuter")
                        {
                            // Check_Données returns false only when no box is empty.
                            if (gauss.Check_Données() == false)
                            {
                                if (!gauss.Range_Données())
                                { // une case illisible : rien n'est résolu
                                    buttonValider.Text = "Recommencer";
                                    return;
                                }

                                tab = gauss.getTableau;
                                // Résoudre reduces tab in place; Res lists the solutions in
                                // unknown order.
                                string[] Res = gauss.Résoudre(tab, n);
                                Affiche_Solutions(Res, n, tableau2);
                                buttonValider.Text = "Recommencer";
                            }
                            else
                            {
                                Toast.MakeText(Activity, "Remplissez tous les champs", ToastLength.Short).Show();
                            }
                        }
                        else
                        {
                            if (buttonValider.Text == "Recommencer")
                            {
                                // Both tables are emptied so the next OK press can build a fresh
                                // grid into tableau1, where a new Gausseur replaces the old one.
                                tableau2.RemoveAllViewsInLayout();
                                textBoxInc.Text = "";
                                textBoxInc.Enabled = true;
                                buttonValider.Enabled = true;
                                tableau1.RemoveAllViewsInLayout();
                                buttonValider.Text = "OK";
                            }
                        }
                    }
                };
            
            return view;
        }

        /// <summary>
        /// Lays out the solutions three per column, filling down and then across; the column count
        /// is x / 3 rounded up. For x = 7 there are 3 columns, and column j holds x(3j+1) to
        /// x(3j+3), so x7 sits alone at the top of the third column. Unknown names come from the
        /// field n, bounds from x.
        /// </summary>
        public void Affiche_Solutions(string[] res, double x, TableLayout tablo)
        {
            int nombre_equation = 0;
            double nbeq = x / 3;
            int integer_nbeq = (int)nbeq;
            if (nbeq - integer_nbeq != 0)
            {
                nombre_equation = integer_nbeq + 1;
            }
            else
            {
                nombre_equation = integer_nbeq;
            }
            TextView[,] textView = new TextView[4, nombre_equation];
            View view = new View(cnt);
            View[] View_Row = new View[4];
            view.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
            tablo.AddView(view);


            TableRow[] row = new TableRow[4];
            int i = 0;
            int j = 0;
            for (i = 0; i < 3; i++)
            {
                row[i] = new TableRow(cnt);
                for (j = 0; j < nombre_equation; j++)
                {
                    textView[i, j] = new TextView(cnt);
                    textView[i, j].Text = "";
                    textView[i, j].TextSize = 18;
                    textView[i, j].SetTextColor(Android.Graphics.Color.Black);
                    textView[i, j].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    textView[i, j].SetMinimumWidth(120);
                    row[i].AddView(textView[i, j]);
                }
                tablo.AddView(row[i], new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
                if (i < 3)
                {
                    View_Row[i] = new View(cnt);
                    View_Row[i].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
                    tablo.AddView(View_Row[i]);
                }
            }
            string[] inc = new string[n];
            for (i = 0; i < n; i++)
            {
                inc[i] = "x" + (i+1);
            }

            int texte = -3;
            for (j = 0; j < nombre_equation; j++)
            {
                texte = texte + 3;
                for (i = 0; i < 3; i++)
                {
                    // Skips the slots past the last unknown when x is not a multiple of 3.
                    if ((i + texte) < x)
                    {
                        textView[i, j].Text = "  " + inc[i + texte] + " = " + res[i + texte] + "   ";
                    }
                }
            }
            
        }

        /// <summary>
        /// Lets a caller set the context Affiche_Solutions uses, replacing the one taken in
        /// OnCreateView.
        /// </summary>
        public void getContext(Context cc)
        {
            cnt = cc;
            
        }

        /// <summary>
        /// Same alert as Gausseur's, but built on the hosting Activity.
        /// </summary>
        private void MessageBox01(string texte)
        {
            Context context = this.Activity;
            AlertDialog.Builder builder = new AlertDialog.Builder(context);
            AlertDialog MessageBox = builder.Create();
            MessageBox.SetTitle("ATTENTION");
            MessageBox.SetIcon(Resource.Drawable.Attentionsech);
            MessageBox.SetMessage(texte);
            MessageBox.SetButton("OK", (s, ev) => { MessageBox.Dismiss(); });
            MessageBox.Show();
        }

        /// <summary>
        /// Any fragment already shown under the NumericPad tag is removed in the same transaction,
        /// so a second tap replaces the pad rather than adding another. The new pad is put on the
        /// back stack and handed the tapped box.
        /// </summary>
        private void Ecrire(EditText tt)
        {
            var trans = FragmentManager.BeginTransaction();
            Fragment prev_Frag = FragmentManager.FindFragmentByTag("NumericPad");
            if (prev_Frag != null)
            {
                trans.Remove(prev_Frag);
            }
            trans.AddToBackStack(null);
            numericPadFragment dialogFragment = numericPadFragment.NewInstace(null);
            dialogFragment.getTextBox(tt);
            dialogFragment.Show(trans, "NumericPad");
        }
    }

    /// <summary>
    /// Static screen: inflates infoForm and attaches no handlers.
    /// </summary>
    public class infoFragment : Fragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.infoForm, container, false);
            return view;
        }
    }
}
