/*
 * Shows saved calculations as a table inside a fragment. When the view is created, AfficheMémoire
 * reads length-prefixed strings from a binary file on external storage until a read fails. It
 * splits each string at its '&' characters into four fields and stores them under a header row in
 * the sauvegarde grid. createPage then builds one TableRow of TextViews per grid row in
 * memTableau, using the Context kept in cnt. A missing file is created empty and only the header
 * is drawn, while an exception ends in an alert dialog.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Hyper_Calculator
{
    public class affichememFragment : Fragment
    {
        /// <summary>
        /// The path comes from the public external storage directory named save.Calc, and the code
        /// opens or creates it directly as a file.
        /// </summary>
        private readonly string path_Of_File = Android.OS.Environment.GetExternalStoragePublicDirectory("save.Calc").ToString();
        private Context cnt;
        private TableLayout memTableau;
        /// <summary>
        /// The grid has four columns. Row 0 holds the headers and rows 1 to n hold the records read
        /// from the file.
        /// </summary>
        private string[,] sauvegarde;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.affichememForm, container, false);
            // The Context is kept for createPage, which needs it to build the rows, the divider
            // and the TextViews.
            cnt = container.Context;
            memTableau = view.FindViewById<TableLayout>(Resource.Id.tableM);
            // Clears whatever the inflated layout put in the table, so only the header and the
            // records appear.
            memTableau.RemoveAllViewsInLayout();
            AfficheMémoire();
            return view;
        }

        public void AfficheMémoire()
        {
            sauvegarde = new string[999999, 4];
            // Only the first six rows are preset to empty strings. Every other row stays null
            // until a record fills it.
            for (int i = 0; i < 6; i++)
                for (int y = 0; y < 4; y++)
                {
                    sauvegarde[i, y] = "";
                }
            sauvegarde[0, 0] = "N°";
            sauvegarde[0, 1] = "Opérations";
            sauvegarde[0, 2] = "Résultats";
            sauvegarde[0, 3] = "Dates";
            int ln = 0;
            string str = "";
            try
            {
                // When there is no file yet, an empty one is created so later calls can open it,
                // and only the header row is drawn.
                if (!File.Exists(path_Of_File)) //vide
                {
                    BinaryWriter file = new BinaryWriter(new FileStream(path_Of_File, FileMode.OpenOrCreate, FileAccess.Write));
                    file.Dispose();
                    file.Close();
                    createPage(sauvegarde, 1, 4, memTableau);
                }
                else
                {
                    if (File.Exists(path_Of_File))
                    {
                        using (BinaryReader file = new BinaryReader(File.Open(path_Of_File, FileMode.Open)))
                        {
                            // The loop ends when ReadString throws, for example at end of stream.
                            // At that point ln equals the number of records stored.
                            while (true)
                            {
                                try
                                {
                                    str = file.ReadString();
                                }
                                catch (Exception)
                                {
                                    break;
                                }
                                ln++;
                                // Holds the positions of the first four '&' separators. Unset
                                // slots stay 0, so the loops below that depend on them copy
                                // nothing.
                                int[] tab = new int[4];
                                int j = 0;
                                for (int i = 0; i < str.Length; i++)
                                {
                                    if (str[i] == '&')
                                    {
                                        tab[j] = i;
                                        j++;
                                    }
                                }
                                string tab1 = "";
                                string tab2 = "";
                                string tab3 = "";
                                string tab4 = "";
                                // Each field is the text between two consecutive separators. For
                                // example, "2+3&5&t&u&" has '&' at 3, 5, 7 and 9, which gives
                                // "2+3", "5", "t" and "u". Text after the fourth '&' is dropped.
                                for (int i = 0; i < tab[0]; i++)
                                {
                                    tab1 += str[i];
                                }
                                for (int i = tab[0] + 1; i < tab[1]; i++)
                                {
                                    tab2 += str[i];
                                }
                                for (int i = tab[1] + 1; i < tab[2]; i++)
                                {
                                    tab3 += str[i];
                                }
                                for (int i = tab[2] + 1; i < tab[3]; i++)
                                {
                                    tab4 += str[i];
                                }
                                sauvegarde[ln, 0] = tab1;
                                sauvegarde[ln, 1] = tab2;
                                sauvegarde[ln, 2] = tab3;
                                sauvegarde[ln, 3] = tab4;
                            }
                        }
                        // Draws ln + 1 rows: the header plus one row for each record read.
                        createPage(sauvegarde, ln + 1, 4, memTableau);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors from creating, opening or parsing the file are reported in a dialog and
                // go no further.
                MessageBox(e.Message);
            }
        }

        /// <summary>
        /// Adds a divider view 4 pixels high, then x rows of y TextViews. A second pass replaces
        /// each "label j" placeholder with tab[i, j] padded by two spaces on each side.
        /// </summary>
        private void createPage(string[,] tab, int x, int y, TableLayout tableau)
        {
            TextView[,] tv = new TextView[x, y];
            View nv = new View(cnt);
            View[] v = new View[x];
            nv.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
            tableau.AddView(nv);
            TableRow[] tr = new TableRow[x];
            for (int i = 0; i < x; i++)
            {
                tr[i] = new TableRow(cnt);

                for (int j = 0; j < y; j++)
                {
                    tv[i, j] = new TextView(cnt);
                    tv[i, j].Text = "label " + j;
                    tv[i, j].TextSize = 18;
                    tv[i, j].SetTextColor(Color.Black);
                    tv[i, j].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    tv[i, j].SetMinimumWidth(120);
                    tv[i, j].SetBackgroundResource(Resource.Drawable.colle);
                    tr[i].AddView(tv[i, j]);
                }
                tableau.AddView(tr[i], new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
            }
            for (int i = 0; i < x; i++)
            {
                for (int j = 0; j < y; j++)
                    tv[i, j].Text = "  " + tab[i, j] + "  ";
            }
        }

        /// <summary>
        /// Shows texte in an alert titled ATTENTION whose OK button dismisses it. The hosting
        /// Activity serves as the dialog's Context.
        /// </summary>
        private void MessageBox(string texte)
        {
            Context mContext = Activity;
            AlertDialog.Builder alert = new AlertDialog.Builder(mContext);
            AlertDialog MessageBox = alert.Create();
            MessageBox.SetTitle("ATTENTION");
            MessageBox.SetIcon(Resource.Drawable.info);
            MessageBox.SetMessage(texte);
            MessageBox.SetButton("OK", (s, ev) => { MessageBox.Dismiss(); });
            MessageBox.Show();
        }
    }
}
