/*
 * Shows the saved formulas as a two-column table. AfficheRepertoire reads each string record from
 * the file at path_Of_File2 and splits it into a formula and a value, and createPage turns the
 * filled rows into TableRows inside memTableau. When the file is missing it is created empty and
 * only the header row is drawn. Any exception raised while reading is shown in a MessageBox dialog
 * instead of being thrown.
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
    public class monrepertoireFragment : Fragment
    {
        Context cnt;
        TableLayout memTableau;
        string[,] formule;
        /// <summary>
        /// Public external storage location named formula.Rix, used by AfficheRepertoire as the
        /// file that holds one string record per saved formula.
        /// </summary>
        string path_Of_File2 = Android.OS.Environment.GetExternalStoragePublicDirectory("formula.Rix").ToString();

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            Android.Views.View view = inflater.Inflate(Resource.Layout.monrepertoire, container, false);

            //definition des objets
            cnt = container.Context;
            memTableau = view.FindViewById<TableLayout>(Resource.Id.tableLayoutmonrep);
            // Starts from an empty table, because createPage only appends views.
            memTableau.RemoveAllViewsInLayout();

            //appel fonction
            AfficheRepertoire();
            return view;
        }

        private void AfficheRepertoire()
        {
            // Row 0 holds the column headers and row n holds the n-th record read, so this fixed
            // row count limits how many records can be shown. Only the first six rows are pre-set
            // to empty strings. createPage reads only rows 0 to n, and the header and the loop
            // fill all of those.
            formule = new string[999999, 2];

            //colonne des titres
            for (int i = 0; i <= 5; i++)
            {
                for (int j = 0; j <= 1; j++)
                {
                    formule[i, j] = "";
                }
            }
            formule[0, 0] = "N°";
            formule[0, 1] = "Formules";

            int n = 0;
            string data = "";

            try
            {
                if (File.Exists(path_Of_File2) == false)
                {
                    //creer le fichier s'il n'existe pas
                    BinaryWriter bw = new BinaryWriter(new FileStream(path_Of_File2, FileMode.Append, FileAccess.Write));
                    bw.Dispose();
                    bw.Close();

                    //creer la page vierge
                    createPage(formule, 1, 2, memTableau);
                }
                else if (File.Exists(path_Of_File2) == true)
                {
                    //lire le fichier s'il existe
                    using (BinaryReader r = new BinaryReader(File.Open(path_Of_File2, FileMode.Open)))
                    {

                        while (true)//ecrire les elements lus
                        {
                            try
                            {
                                // ReadString throws at the end of the stream, and that ends the
                                // loop.
                                data = r.ReadString();
                            }
                            catch (Exception)
                            {
                                break;
                            }

                            n++;
                            //indices des "&"
                            int[] pos;
                            pos = new int[2];
                            int f = 0;
                            // Stores the indices of the first two '&' separators. Example:
                            // "x+1&5&" gives pos = {3, 5}.
                            for (int v = 0; v < data.Length; v++)
                            {
                                if (data[v] == '&')
                                {
                                    pos[f] = v;
                                    f++;
                                }
                            }

                            string func, value;
                            func = "";
                            value = "";

                            // Characters before the first '&' become the formula, and those
                            // between the two '&' become column 1. For "x+1&5&" that gives "x+1"
                            // and "5".
                            for (int j = 0; j < pos[0]; j++)
                            {
                                func += data[j];
                            }

                            for (int j = pos[0] + 1; j < pos[1]; j++)
                            {
                                value += data[j];
                            }

                            formule[n, 0] = func;
                            formule[n, 1] = value;
                        }

                        //creer les pages
                        createPage(formule, n + 1, 2, memTableau);

                    }//fin using
                }


            }
            catch (Exception ex)//erreur fatale
            {
                MessageBox(ex.Message);
            }//fin catch

        }//fin fonction AfficheRepertoire()

        /// <summary>
        /// Appends a separator line and then x rows of y TextViews to tableau. It then writes each
        /// cell as tab[i, j] padded with two spaces on each side. tab must have at least x rows and
        /// y columns. Nothing is removed first, so a second call stacks another table below the
        /// first.
        /// </summary>
        private void createPage(string[,] tab, int x, int y, TableLayout tableau)///////fonction avec creation dynamique
        {
            TextView[,] label = new TextView[x, y];

            //creation d'une ligne ded separation
            View separate = new View(cnt);
            // A full-width bar 4 pixels high separates the table from the views above it.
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

        //MessageBox
        private void MessageBox(String texte)
        {
            // The dialog is built on the hosting Activity, and its OK button only dismisses it.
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
    }//fin classe
}
