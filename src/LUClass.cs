/*
 * Reads a square matrix from a grid of text boxes and factors it as L times U with fraction
 * strings, where U has 1 on its diagonal and L carries the pivots. The first constructor builds
 * the same n by n + 1 grid as the Gauss screen. Check_Données, Range_Données and getTableau then
 * give the converted table, and Décomposer fills L and U from its first n columns for getL and
 * getU. The second constructor only draws a given n by n string matrix, such as one of those
 * results, into a TableLayout.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;

namespace Hyper_Calculator
{
    class LUClass
    {
        private int n;
        /// <summary>
        /// x and y serve only as PGCD's working values, and each PGCD call overwrites them.
        /// </summary>
        private int x;
        private int y;
        private EditText[,] textBox;
        private TextView[,] label;
        private string[,] tab;
        /// <summary>
        /// L is lower triangular with the general diagonal and U is upper triangular with a unit
        /// diagonal. Both stay null until Décomposer runs.
        /// </summary>
        private string[,] L;
        private string[,] U;
        private string[] res = null;
        private TableLayout tableau;
        private Context cc;

        /// <summary>
        /// x is stored as n and the grid is appended to tablo at once.
        /// </summary>
        public LUClass(int x, TableLayout tablo, Context cc)
        {
            tableau = tablo;
            this.cc = cc;
            n = x;
            CreateTab(n);
        }


        /// <summary>
        /// Display only: this constructor sets neither n nor the input grid, so its only output is
        /// the views CreateMat builds.
        /// </summary>
        public LUClass(int n, string[,] tablo, TableLayout tabl, Context cc)
        {
            this.cc = cc;
            CreateMat(n, tablo, tabl, cc);
        }


        public string[,] getTableau
        {
            get { return tab; }
        }

        public EditText[,] getTextBox
        {
            get { return textBox; }
        }

        /// <summary>
        /// Each row holds a 20 by 30 spacer, then a box and label for each coefficient, with the
        /// last label ending " = ", then the extra box in column x. A 4-pixel line tops the table
        /// and a 6-pixel line follows each row. Unlike the Gauss grid, the last box keeps the soft
        /// keyboard.
        /// </summary>
        private void CreateTab(int x)
        {
            textBox = new EditText[x, x + 1];
            label = new TextView[x, x + 1];
            TableRow[] row = new TableRow[x + 1];
            View[] list_View_Row = new View[x];
            View[] list_View_Col = new View[x];
            View view = new View(cc);
            view.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
            tableau.AddView(view);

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
                        label[i, j].Text = "x" + (j + 1) + "+";
                        if (j == x - 1)
                        {
                            label[i, j].Text = "x" + (j + 1) + " = ";
                        }
                        label[i, j].TextSize = 18;
                        label[i, j].SetTextColor(Android.Graphics.Color.Black);
                        label[i, j].LayoutParameters = new TableRow.LayoutParams(80, ViewGroup.LayoutParams.WrapContent);
                        row[i].AddView(label[i, j]);


                    }
                    if (j == x)
                    {
                        textBox[i, j] = new EditText(cc);
                        textBox[i, j].SetBackgroundColor(Android.Graphics.Color.White);
                        textBox[i, j].TextSize = 18;
                        textBox[i, j].SetTextColor(Android.Graphics.Color.Black);
                        textBox[i, j].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                        textBox[i, j].SetMinimumWidth(50);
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

        // false when a cell fails to convert, after its dialog: nothing is then decomposed.
        public bool Range_Données()
        {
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
                    textBox[i, j].Enabled = false;
                }
            }
            return converti;
        }


        /// <summary>
        /// true means some box is still empty. It also replaces tab with a fresh empty array.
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
        /// Euclid's algorithm on absolute values, run through the fields x and y. PGCD(25, 100)
        /// sets x = 100 and y = 25, then 100 % 25 = 0, so it returns 25.
        /// </summary>
        private int PGCD(int a, int b)
        {
            int A = Math.Abs(a);
            int B = Math.Abs(b);
            if (A > B)
            {
                x = A;
                y = B;
            }
            else
            {
                x = B;
                y = A;
            }
            int R = y;
            while (R != 0)
            {
                y = R;
                R = x % y;
                x = y;
            }
            return (x);
        }

        /// <summary>
        /// "0,5" and "0.5" both give "1/2": X = 10, valeur = 5 and PGCD is 5. Text with a '/' or
        /// with no decimal mark is returned as typed.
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
                int valeur = (int)Math.Round(Double.Parse(calcul.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture) * X);
                int pgcd = PGCD(valeur, X);
                valeur = valeur / pgcd;
                X = X / pgcd;
                res = valeur + "/" + X;
            }

            return res;
        }


        /// <summary>
        /// Crout factoring over the first n columns of tablo; column n is never read. L's column 0
        /// copies the matrix's column 0, and U's row 0 is that row combined with L[0,0] by "d".
        /// Each later step i finishes L's column i from the diagonal down, then U's row i to the
        /// right, each time removing the products of L and U for j &lt; i gathered in somme. For
        /// [[2,4],[1,5]] this gives L = [[2,0],[1,3]] and U = [[1,2],[0,1]].
        /// </summary>
        public void Décomposer(string[,] tablo)
        {
            simplexeFragment kh = new simplexeFragment();
            int k = 0;
            int i = 0;
            int j = 0;
            int y = n - 1;
            string somme = "0";
            // tabTemp is tablo itself, but it is only read here.
            string[,] tabTemp = tablo;
            L = new string[n, n];
            U = new string[n, n];
            // Starts from zeros with 1 on U's diagonal, so only the entries the loops below set
            // will change.
            for (i = 0; i <= y; i++)
            {
                for (k = 0; k <= y; k++)
                {
                    L[i, k] = "0";
                    U[i, k] = "0";
                }
                U[i, i] = "1";
            }


            for (i = 0; i <= y; i++)
            {
                L[i, 0] = tabTemp[i, 0];
            }

            for (j = 1; j <= y; j++)
            {
                U[0, j] = kh.MettreEnFraction(tabTemp[0, j] + "d" + L[0, 0]);
            }

            for (i = 1; i <= (y - 1); i++)
            {
                for (j = 0; j <= i - 1; j++)
                {
                    somme = kh.MettreEnFraction(somme + "a" + kh.MettreEnFraction(L[i, j] + "m" + U[j, i]));
                }
                L[i, i] = kh.MettreEnFraction(tabTemp[i, i] + "s" + somme);
                // somme goes back to "0" after every use because each entry needs its own sum.
                somme = "0";

                for (k = i + 1; k <= y; k++)
                {
                    for (j = 0; j <= i - 1; j++)
                    {
                        somme = kh.MettreEnFraction(somme + "a" + kh.MettreEnFraction(L[k, j] + "m" + U[j, i]));
                    }
                    L[k, i] = kh.MettreEnFraction(tabTemp[k, i] + "s" + somme);
                    somme = "0";

                    for (j = 0; j <= i - 1; j++)
                    {
                        somme = kh.MettreEnFraction(somme + "a" + kh.MettreEnFraction(L[i, j] + "m" + U[j, k]));
                    }
                    // U[i, k] needs L[i, i], which was set earlier in the same pass of i.
                    U[i, k] = kh.MettreEnFraction(kh.MettreEnFraction(tabTemp[i, k] + "s" + somme) + "d" + L[i, i]);
                    somme = "0";
                }
            }
            // The last diagonal entry is computed alone because the middle loop stops at y - 1.
            somme = "0";
            for (j = 0; j < y; j++)
            {
                somme = kh.MettreEnFraction(somme + "a" + kh.MettreEnFraction(L[y, j] + "m" + U[j, y]));
            }
            L[y, y] = kh.MettreEnFraction(tabTemp[y, y] + "s" + somme);
        }

        /// <summary>
        /// Returns the array itself, not a copy.
        /// </summary>
        public string[,] getL()
        {
            return L;
        }

        public string[,] getU()
        {
            return U;
        }

        /// <summary>
        /// Each cell first gets a placeholder text and is then overwritten with the matrix entry
        /// padded by spaces; tab must be at least n by n.
        /// </summary>
        private void CreateMat(int n,
            string[,] tab, TableLayout tableau, Context cnt)
        {
            int Row = n;
            int Col = n;


            TextView[,] textView = new TextView[Row, Col];
            View view = new View(cnt);
            View[] View_Row = new View[Row];
            view.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
            tableau.AddView(view);

            TableRow[] row = new TableRow[Row];
            for (int i = 0; i < Row; i++)
            {
                row[i] = new TableRow(cnt);
                for (int j = 0; j < Col; j++)
                {
                    textView[i, j] = new TextView(cnt);
                    textView[i, j].Text = "label " + j;
                    textView[i, j].TextSize = 18;
                    textView[i, j].SetTextColor(Android.Graphics.Color.Black);
                    textView[i, j].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    textView[i, j].SetMinimumWidth(120);
                    row[i].AddView(textView[i, j]);
                }
                tableau.AddView(row[i], new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
            }

            for (int i = 0; i < Row; i++)
            {
                for (int j = 0; j < Col; j++)
                {
                    textView[i, j].Text = "  " + tab[i, j] + "      ";
                }
            }
        }

    }
        
}
