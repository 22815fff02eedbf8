/*
 * Collects a list of non-negative numbers and keeps their count, sum, sum of squares, mean,
 * population variance, standard deviation and range on screen. Values live in tableau, with the
 * field i as the next free slot and n kept equal to it. Enrégistrer appends one value and updates
 * the totals, Supprimer removes the last one, and Clear resets everything. Voir turns the stored
 * values into a table of tappable labels that can be edited through statPadFragment or blanked,
 * and ReLecture rebuilds tableau and every statistic from those labels when the user leaves the
 * table. Tapping the entry field opens numericPadFragment on it.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Graphics;


namespace Hyper_Calculator {
    public class statistiqueFragment : Fragment {
        /// <summary>
        /// Taken from the container in OnCreateView and used by Voir to build rows, labels and
        /// spacers.
        /// </summary>
        Context cnt;
        /// <summary>
        /// Stored values in entry order; only the first n slots count as stored.
        /// </summary>
        double[] tableau;
        /// <summary>
        /// i is the next slot to write and n the number of stored values; the code keeps n equal to
        /// i.
        /// </summary>
        int n, i;
        /// <summary>
        /// Running statistics: T is the sum, S the sum of squares, m the mean, V the variance, s
        /// its square root and E the range, max minus min.
        /// </summary>
        double T, S, V, m, s, E;
        EditText textBoxValeurs, textBoxMém, textBoxN, textBoxSomme, textBoxCarré,
                 textBoxVariance, textBoxMoyenne, textBoxEcart, textBoxEtendue;
        Button buttonOK, buttonSupprimer, buttonVoir;
        TableLayout Tableau;
        LinearLayout panel01, panel02;
        Button buttonVider;
        /// <summary>
        /// Labels built by the last Voir call that had values, read back by ReLecture. A Voir call
        /// with no values leaves this array as it was.
        /// </summary>
        TextView[] labels;

        public override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            View view = inflater.Inflate(Resource.Layout.statistiqueForm, container, false);
            cnt = container.Context;
            // Fixed capacity; Clear and ReLecture replace it with a fresh zeroed array of the same
            // size.
            tableau = new double[999999];
            n = 0;
            i = 0;
            textBoxValeurs = view.FindViewById<EditText>(Resource.Id.textBoxValeurs);
            textBoxValeurs.ShowSoftInputOnFocus = false;
            textBoxValeurs.RequestFocus();
            textBoxValeurs.SetSelection(0);
            textBoxMém = view.FindViewById<EditText>(Resource.Id.textBoxMém);
            textBoxN = view.FindViewById<EditText>(Resource.Id.textBoxN);
            textBoxSomme = view.FindViewById<EditText>(Resource.Id.textBoxSomme);
            textBoxCarré = view.FindViewById<EditText>(Resource.Id.textBoxCarré);
            textBoxVariance = view.FindViewById<EditText>(Resource.Id.textBoxVariance);
            textBoxMoyenne = view.FindViewById<EditText>(Resource.Id.textBoxMoyenne);
            textBoxEcart = view.FindViewById<EditText>(Resource.Id.textBoxEcart);
            textBoxEtendue = view.FindViewById<EditText>(Resource.Id.textBoxEtendue);
            buttonOK = view.FindViewById<Button>(Resource.Id.buttonOK);
            buttonSupprimer = view.FindViewById<Button>(Resource.Id.buttonSupprimer);
            buttonVoir = view.FindViewById<Button>(Resource.Id.buttonVoir);
            buttonVider = view.FindViewById<Button>(Resource.Id.buttonVider);
            Tableau = view.FindViewById<TableLayout>(Resource.Id.Tableau);
            panel01 = view.FindViewById<LinearLayout>(Resource.Id.panel01);
            panel02 = view.FindViewById<LinearLayout>(Resource.Id.panel02);
            // Tapping the entry field opens the numeric pad aimed at it, since the system keyboard
            // is disabled for this field.
            textBoxValeurs.Click += ((sender, e) => {
                EditText ss = (EditText)sender;
                Ecrire(ss);
            });
            buttonOK.Click += ((sender, e) => {
                Enrégistrer();
            });
            buttonSupprimer.Click += ((sender, e) => {
                Supprimer();
            });
            buttonVider.Click += ((sender, e) => {
                // After clearing, the table shows the "no values" message.
                Clear();
                Voir(tableau, Tableau, 0);
            });
            buttonVoir.Click += ((sender, e) => {
                // The button's own text is the state: only the exact texts "Voir valeurs" and
                // "Retour" are handled, so changing either string breaks the toggle. Going back
                // runs ReLecture first, so edited and blanked labels become the stored values
                // before the totals panel reappears.
                if(buttonVoir.Text=="Voir valeurs") {
                    Voir(tableau, Tableau, n);
                    panel01.Visibility = ViewStates.Gone;
                    panel02.Visibility = ViewStates.Visible;
                    buttonVoir.Text = "Retour";
                }
                else if(buttonVoir.Text=="Retour") {
                    ReLecture(labels, n);
                    panel02.Visibility = ViewStates.Gone;
                    panel01.Visibility = ViewStates.Visible;
                    buttonVoir.Text = "Voir valeurs";
                }
            });
            return view;
        }

        void Enrégistrer() {
            bool err= false;
            String msg = "";
            try {
                // A comma is turned into a dot and parsed with the invariant culture, so "1,5" and
                // "1.5" both give 1.5. On a parse error tableau[i] keeps its previous content.
                tableau[i] = Double.Parse(textBoxValeurs.Text.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch(System.Exception ex) {
                err = true;
                msg = ex.Message;
            }
            // A negative value stays in tableau[i], but i does not advance, so the next accepted
            // entry overwrites it.
            if(tableau[i]<0) {
                err = true;
                msg = "Pas de valeurs négatives";
            }
            if(!err) {
                // After the increment the new value sits at i-1; T and S are updated incrementally
                // rather than summed again.
                i++;
                n = i;
                textBoxN.Text = "" + n;
                textBoxMém.Text = textBoxValeurs.Text;
                textBoxValeurs.Text = "";
                T += tableau[i-1];
                textBoxSomme.Text = "" + T;
                S += tableau[i-1] * tableau[i-1];
                textBoxCarré.Text = "" + S;
                m = T / n;
                textBoxMoyenne.Text = "" + m;
                // Population variance as mean of squares minus squared mean: for 2 and 4, S/n = 10
                // and m² = 9, giving V = 1. Rounding can make V slightly negative, which is taken
                // as 0 so that Sqrt does not return NaN.
                V = System.Math.Max(S / n - (m * m), 0);
                textBoxVariance.Text = "" + V;
                s = System.Math.Sqrt(V);
                textBoxEcart.Text = "" + s;
                // Min and max come from a scan of all n values. The loop variable i is a local
                // that hides the field i, which stays unchanged. Example: 3, 7 and 5 give max 7,
                // min 3 and E = 4.
                double min, max;
                min = tableau[0];
                max = tableau[0];
                if(n>1) {
                    for(int i=0;i<n;i++) {
                        if(tableau[i]>=max) {
                            max = tableau[i];
                        }
                        if(tableau[i]<min) {
                            min = tableau[i];
                        }
                    }
                    E = max - min;
                }
                else {
                    // A single value has a range of 0.
                    E = 0;
                }
                textBoxEtendue.Text = "" + E;
            }
            else {
                MessageBox01(msg);
            }
        }

        /// <summary>
        /// Removes the last stored value by stepping i back, subtracting that value from T and S
        /// and zeroing its slot, then recomputes the rest. Example: with 2 and 4 stored, T = 6 and
        /// S = 20; removing 4 leaves T = 2, S = 4, m = 2 and V = 0. If nothing is stored, i drops
        /// to -1, a toast is shown and i is set back to 0.
        /// </summary>
        void Supprimer() {
            i--;
            if(i>=0) {
                n = i;
                textBoxN.Text = "" + n;
                if(i>0) {
                    // The memory box shows the value that is now last, or stays blank when none
                    // remains.
                    textBoxMém.Text = "" + tableau[i-1];
                }
                else {
                    textBoxMém.Text = "";
                }
                textBoxValeurs.Text = "";
                T -= tableau[i];
                textBoxSomme.Text = "" + T;
                S -= tableau[i] * tableau[i];
                textBoxCarré.Text = "" + S;
                tableau[i] = 0;
                // With n = 0 these divisions do not give a number, so m and V are forced to 0
                // right after.
                m = T / n;
                if(n==0) { m = 0; }
                textBoxMoyenne.Text = "" + m;
                V = System.Math.Max(S / n - (m * m), 0);
                if(n==0) { V = 0; }
                textBoxVariance.Text = "" + V;
                s = System.Math.Sqrt(V);
                textBoxEcart.Text = "" + s;
                double min, max;
                // When n is 0 this reads slot 0, which was just zeroed, and E becomes 0.
                min = tableau[0];
                max = tableau[0];
                if(n>1) {
                    for(int i=0;i<n;i++) {
                        if(tableau[i]>=max) {
                            max = tableau[i];
                        }
                        if(tableau[i]<min) {
                            min = tableau[i];
                        }
                    }
                    E = max - min;
                }
                else {
                    E = 0;
                }
                textBoxEtendue.Text = "" + E;
            }
            else {
                Toast toast = Toast.MakeText(Activity, "Plus aucun élément en mémoire", ToastLength.Short);
                toast.Show();
                i = 0;
            }
        }

        /// <summary>
        /// Shows an alert titled ATTENTION with the given message and one OK button that closes it.
        /// </summary>
        void MessageBox01(string texte) {
            var cnt = Activity;
            AlertDialog.Builder dlgAlert = new AlertDialog.Builder(cnt);
            var MessageBox = dlgAlert.Create();
            MessageBox.SetTitle("ATTENTION");
            MessageBox.SetIcon(Resource.Drawable.ic_Danger);
            MessageBox.SetMessage(texte);
            MessageBox.SetButton("OK", (s, ev) => {
                MessageBox.Dismiss();
            });
            MessageBox.Show();
        }

        /// <summary>
        /// Resets the store, both counters, every statistic and every output field; the labels
        /// field is left as it was.
        /// </summary>
        void Clear() {
            tableau = new double[999999];
            n = 0;
            i = 0;
            T = 0;
            S = 0;
            V = 0;
            m = 0;
            s = 0;
            E = 0;
            textBoxValeurs.Text = "";
            textBoxN.Text = "";
            textBoxSomme.Text = "";
            textBoxCarré.Text = "";
            textBoxVariance.Text = "";
            textBoxMoyenne.Text = "";
            textBoxEcart.Text = "";
            textBoxEtendue.Text = "";
            textBoxMém.Text = "";
        }

        /// <summary>
        /// Rebuilds the table. It first clears it; for x greater than 0 it adds one row per value
        /// of tab, each followed by a 4-pixel spacer, and keeps the labels in the field for
        /// ReLecture. With x = 0 it shows a single red "no values" line instead.
        /// </summary>
        void Voir(double[] tab, TableLayout tablo, int x) {
            tablo.RemoveAllViewsInLayout();
            if(x>0) {
                labels = new TextView[x];
                var blanc01 = new Android.Views.View(cnt);
                var blanc02 = new Android.Views.View[x + 1];
                blanc01.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
                tablo.AddView(blanc01);
                var lvi = new TableRow[x];
                int i;
                for(i = 0;i < x;i++) {
                    lvi[i] = new TableRow(cnt);
                    labels[i] = new TextView(cnt);
                    labels[i].Text = "";
                    labels[i].TextSize = 18;
                    labels[i].SetTextColor(Color.Black);
                    labels[i].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    labels[i].SetMinimumWidth(120);
                    // The menu item is chosen by its title: Modifier opens statPadFragment on this
                    // label and Supprimer blanks it. Neither changes tableau; the change takes
                    // effect when ReLecture runs.
                    labels[i].Click += ((s, arg) => {
                        TextView showPopupMenu = (TextView)s;
                        PopupMenu menu = new PopupMenu(Activity, showPopupMenu);
                        menu.Inflate(Resource.Menu.showMenu);
                        menu.MenuItemClick +=
                            (s1, arg1) => {
                                if(arg1.Item.TitleFormatted.ToString()=="Modifier") {
                                    EcrireStat(showPopupMenu);
                                }
                                if(arg1.Item.TitleFormatted.ToString()=="Supprimer") {
                                    showPopupMenu.Text = "";
                                }
                            };
                        menu.DismissEvent +=
                            (s2, arg2) => {
                            };
                        menu.Show();
                    });
                    lvi[i].AddView(labels[i]);
                    tablo.AddView(lvi[i], new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
                    blanc02[i] = new Android.Views.View(cnt);
                    blanc02[i].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
                    tablo.AddView(blanc02[i]);
                }
                for(i = 0;i<x;i++) {
                    // Values are padded with spaces; ReLecture can still parse them, because
                    // Double.Parse with default number styles allows leading and trailing white
                    // space.
                    labels[i].Text = "  " + tab[i] + "   ";
                }
            }
            else {
                var blanc01 = new Android.Views.View(cnt);
                // This local hides the labels field, so the field keeps the array from the last
                // call that had values.
                var labels = new TextView(cnt);
                var lvi = new TableRow(cnt);
                blanc01.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 8);
                tablo.AddView(blanc01);
                labels.Text = "  Aucune valeur enrégistrée";
                labels.TextSize = 20;
                labels.SetTextColor(Color.Red);
                labels.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                labels.SetMinimumWidth(130);
                lvi.AddView(labels);
                tablo.AddView(lvi, new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
            }
        }

        /// <summary>
        /// Opens numericPadFragment as a dialog tagged "NumericPad" on the given field. Any earlier
        /// fragment with that tag is removed in the same transaction, which is also added to the
        /// back stack.
        /// </summary>
        void Ecrire(EditText tt) {
            FragmentTransaction transaction = FragmentManager.BeginTransaction();
            Android.App.Fragment prev = FragmentManager.FindFragmentByTag("NumericPad");
            if(prev!=null) {
                transaction.Remove(prev);
            }
            transaction.AddToBackStack(null);
            numericPadFragment stat = numericPadFragment.NewInstace(null);
            stat.getTextBox(tt);
            stat.getStat(true);
            stat.Show(transaction, "NumericPad");
        }

        /// <summary>
        /// Same flow as Ecrire with statPadFragment tagged "StatPad". The true flag disables its
        /// minus and divide keys, and its OK writes the accepted, padded text back into the label.
        /// </summary>
        void EcrireStat(TextView tt) {
            FragmentTransaction transaction = FragmentManager.BeginTransaction();
            Android.App.Fragment prev = FragmentManager.FindFragmentByTag("StatPad");
            if(prev!=null) {
                transaction.Remove(prev);
            }
            transaction.AddToBackStack(null);
            statPadFragment stat = statPadFragment.NewInstace(null);
            stat.getTextBox(tt);
            stat.getStat(true);
            stat.Show(transaction, "StatPad");
        }

        /// <summary>
        /// Rebuilds the store from the labels. Non-blank texts are parsed in order into a compact
        /// list, so blanked entries are dropped, and T, S and the other statistics are recomputed
        /// from scratch. Example: labels 2, blank and 4 give n = 2, T = 6, S = 20, m = 3, V = 1, s
        /// = 1 and E = 2.
        /// </summary>
        void ReLecture(TextView[] labels, int x) {
            int qc = 0;
            double[] valeurs = new double[999999];
            tableau = new double[999999];
            for(int i=0;i<x;i++) {
                if(labels[i].Text!="") {
                    qc++;
                    // The comma swap handles text entered on the pad, which uses a comma as its
                    // decimal separator.
                    valeurs[qc-1] = Double.Parse(labels[i].Text.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            // If every label was blanked, everything is cleared.
            if(qc>0) {
                double min, max;
                for(int i=0;i<qc;i++) {
                    tableau[i] = valeurs[i];
                }
                n = qc;
                // this.i is the field; setting it to n makes the next Enrégistrer append after the
                // rebuilt values.
                this.i = n;
                textBoxN.Text = "" + n;
                textBoxMém.Text = "" + tableau[qc-1];
                textBoxValeurs.Text = "";
                T = 0;
                for(int i=0;i<n;i++) {
                    T += tableau[i];
                }
                textBoxSomme.Text = "" + T;
                S = 0;
                for(int i=0;i<n;i++) {
                    S += tableau[i] * tableau[i];
                }
                textBoxCarré.Text = "" + S;
                m = T / n;
                textBoxMoyenne.Text = "" + m;
                V = System.Math.Max(S / n - (m * m), 0);
                textBoxVariance.Text = "" + V;
                s = System.Math.Sqrt(V);
                textBoxEcart.Text = "" + s;
                min = tableau[0];
                max = tableau[0];
                if(n>1) {
                    for(int i=0;i<n;i++) {
                        if(tableau[i]>=max) {
                            max = tableau[i];
                        }
                        if(tableau[i]<min) {
                            min = tableau[i];
                        }
                    }
                    E = max - min;
                }
                else {
                    E = 0;
                }
                textBoxEtendue.Text = "" + E;
            }
            else {
                Clear();
            }
        }
    }
}
