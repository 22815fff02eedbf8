/*
 * Runs the secant method on a function typed by the user and shows each iteration as a table on a
 * second page. OnCreateView wires every control. The execute button's handler checks the inputs
 * and evaluates the starting points and tolerance through a Machines instance. It computes each
 * iterate with fonctionFragment.Imageur and passes the filled string table to createPage. The
 * execute and back buttons keep their state in their own label text, so one button either runs the
 * algorithm or clears the form, and the other flips between the input and result pages.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Hyper_Calculator
{
	public class secanteFragment : Fragment
	{
		private Context cnt;
		private LinearLayout page01;
		private LinearLayout page02;
		private TableLayout pageTab;
		private EditText textBoxFonctionF;
		private EditText textBoxX1;
		private EditText textBoxX0;
		private EditText textBoxN;
		private EditText textBoxEpsilon;
		private CheckBox checkBoxArret;
		private Spinner comboBoxCritère;
		private Button buttonExécuter;
		private Button buttonBack;

		/// <summary>
		/// useCritère selects the tolerance stop instead of a fixed step count; end records whether
		/// the loop stopped by reaching its limit or its tolerance.
		/// </summary>
		private bool useCritère = false, end = false;

		/// <summary>
		/// errorType holds "0" for the ∆x criterion and "1" for Er, as set by
		/// spinnerError_ItemSelected.
		/// </summary>
		private string errorType = "", fonctionF = "";
		private double X0 = 0, X1 = 0;
		/// <summary>
		/// Iterates kept as strings: X[0] and X[1] are the two starting points, and step k writes
		/// X[k+1].
		/// </summary>
		private string[] X;

		private int N = 0, n = 0;
		private double epsilon = 0;
		/// <summary>
		/// Result table: row 0 holds the column headers and row k holds step k.
		/// </summary>
		private string[,] données;

		private Machines pont01;
		private fonctionFragment pont02;

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View returnView = inflater.Inflate (Resource.Layout.secanteForm, container, false);
			cnt = container.Context;
			page01 = returnView.FindViewById<LinearLayout> (Resource.Id.page01);
			page02 = returnView.FindViewById<LinearLayout> (Resource.Id.page02);
			pageTab = returnView.FindViewById<TableLayout> (Resource.Id.pageTab);
			textBoxFonctionF = returnView.FindViewById<EditText> (Resource.Id.textBoxFonctionF);
			textBoxX1 = returnView.FindViewById<EditText> (Resource.Id.textBoxX1);
			textBoxX0 = returnView.FindViewById<EditText> (Resource.Id.textBoxX0);
			// The system keyboard stays hidden on these boxes; tapping them opens the pad from
			// Ecrire instead.
			textBoxFonctionF.ShowSoftInputOnFocus = false;
			textBoxX1.ShowSoftInputOnFocus = false;
			textBoxX0.ShowSoftInputOnFocus = false;
			textBoxFonctionF.RequestFocus ();
			textBoxFonctionF.SetSelection (0);
			textBoxN = returnView.FindViewById<EditText> (Resource.Id.textBoxN);
			textBoxEpsilon = returnView.FindViewById<EditText> (Resource.Id.textBoxEpsilon);
			checkBoxArret = returnView.FindViewById<CheckBox> (Resource.Id.checkBoxArret);
			buttonExécuter = returnView.FindViewById<Button> (Resource.Id.buttonExécuter);
			buttonBack = returnView.FindViewById<Button> (Resource.Id.buttonBack);

			comboBoxCritère = returnView.FindViewById<Spinner> (Resource.Id.comboBoxCritère);
			comboBoxCritère.ItemSelected += spinnerError_ItemSelected;

			var adapterError = ArrayAdapter.CreateFromResource (
				cnt, Resource.Array.criteres_array, Android.Resource.Layout.SimpleSpinnerItem);
			adapterError.SetDropDownViewResource (Android.Resource.Layout.SimpleSpinnerDropDownItem);
			comboBoxCritère.Adapter = adapterError;
			comboBoxCritère.Enabled = false;

			// The function box passes false and both starting-point boxes pass true as the pad's
			// restriction flag.
			textBoxFonctionF.Click += delegate (object sender, EventArgs e)
				{
					var t = (EditText) sender;
					Ecrire (t, false);
				};
			textBoxX1.Click += delegate (object sender, EventArgs e)
				{
					var t = (EditText) sender;
					Ecrire (t, true);
				};
			textBoxX0.Click += delegate (object sender, EventArgs e)
				{
					var t = (EditText) sender;
					Ecrire (t, true);
				};

			buttonBack.Click += delegate
				{
					// The label doubles as state: ">" means the input page is showing, "<" means
					// the result page is.
					if (buttonBack.Text == ">")
					{
						page01.Visibility = ViewStates.Gone;
						page02.Visibility = ViewStates.Visible;
						buttonBack.Text = "<";
					} else if (buttonBack.Text == "<")
					{
						page02.Visibility = ViewStates.Gone;
						page01.Visibility = ViewStates.Visible;
						buttonBack.Text = ">";
					}
				};

			checkBoxArret.Click += delegate
				{
					// Tolerance mode enables epsilon and the criterion spinner and disables N;
					// clearing the box restores fixed-step mode.
					if (checkBoxArret.Checked)
					{
						textBoxEpsilon.Enabled = true;
						comboBoxCritère.Enabled = true;
						textBoxN.Enabled = false;
						useCritère = true;
					} else
					{
						textBoxEpsilon.Enabled = false;
						comboBoxCritère.Enabled = false;
						textBoxN.Enabled = true;
						useCritère = false;
					}
				};

			buttonExécuter.Click += delegate
				{
					if (buttonExécuter.Text == "Exécuter l'algorithme")
					{
						pont01 = new Machines ();
						pont02 = new fonctionFragment ();
						int ind = 0, ind2 = 0;
						var vide = false;

						if (!useCritère)
						{
							// Each mode requires the function, both starting points, and either N
							// or epsilon to be non-empty.
							if (textBoxFonctionF.Text == "" || textBoxX1.Text == "" || textBoxX0.Text == "" ||
								textBoxN.Text == "")
							{
								vide = true;
							}
						} else if (useCritère)
						{
							if (textBoxFonctionF.Text == "" || textBoxX1.Text == "" || textBoxX0.Text == "" ||
								textBoxEpsilon.Text == "")
							{
								vide = true;
							}
						}

						if (vide)
						{
							MessageBox ("Remplissez tous les champs nécessaires");
							return;
						}

						var exception = false;

						// Starting points go through pont01 as expressions and only its result
						// string is parsed; a failure only sets exception, so every field is
						// checked before a single message is shown.
						pont01.setOpération (textBoxX0.Text);
						pont01.Calculateur ();
						try
						{
							X0 = double.Parse (pont01.getRésultat ());
						} catch (Exception)
						{
							exception = true;
						}

						pont01.setOpération (textBoxX1.Text);
						pont01.Calculateur ();
						try
						{
							X1 = double.Parse (pont01.getRésultat ());
						} catch (Exception)
						{
							exception = true;
						}

						if (!useCritère)
						{
							try
							{
								// N is parsed directly rather than evaluated, so it must be a
								// plain positive integer.
								N = int.Parse (textBoxN.Text);
							} catch (Exception)
							{
								exception = true;
							}
							if (N <= 0)
							{
								exception = true;
							}
						}

						if (useCritère)
						{
							N = 0; // un N lu lors d'un essai précédent ne borne pas ce calcul
							pont01.setOpération (textBoxEpsilon.Text);
							pont01.Calculateur ();
							try
							{
								epsilon = double.Parse (pont01.getRésultat ());
							} catch (Exception)
							{
								exception = true;
							}
							// ∆x and Er are never negative, so epsilon must be above zero.
							if (epsilon <= 0)
							{
								exception = true;
							}
						}

						if (exception)
						{
							MessageBox (
								"Saisie incorrecte. Vérifier toutes vos entrées SVP");
							return;
						}

						textBoxFonctionF.Enabled = false;
						textBoxX1.Enabled = false;
						textBoxX0.Enabled = false;
						textBoxN.Enabled = false;
						textBoxEpsilon.Enabled = false;
						comboBoxCritère.Enabled = false;
						checkBoxArret.Enabled = false;
						if (!useCritère)
						{
							// Fixed mode needs N step rows after the header, and X slots up to
							// X[N+1], which the last step writes.
							données = new string[N + 1, 6];
							X = new string[N + 2];
						} else
						{
							// With a tolerance there is no step count, so a fixed large capacity
							// bounds how many steps can be stored; a run that needs more stops
							// without a table.
							données = new string[999999, 6];
							X = new string[999999];
						}
						X [0] = "" + X0;
						X [1] = "" + X1;

						données [0, 0] = "N";
						données [0, 1] = "Xn-1";
						données [0, 2] = "Xn";
						données [0, 3] = "Xn+1= Xn- (Xn-Xn-1)f(Xn)/(f(Xn)-f(Xn-1)";
						données [0, 4] = "∆x=|Xn+1 - Xn|";
						données [0, 5] = "Er= ∆x/|Xn+1|";

						fonctionF = textBoxFonctionF.Text;

						while (true)
						{
							// ind starts at 1, so the first step uses X[0] and X[1]. Example with
							// f(x)=x²−2, X0=1, X1=2: a=(2−1)·2=2, b=2−(−1)=3, and
							// X[2]=2−2/3≈1.6667.
							ind++;
							var a = (double.Parse (X [ind]) - double.Parse (X [ind - 1])) *
								double.Parse (pont02.Imageur (fonctionF, X [ind], ""));
							var b = double.Parse (pont02.Imageur (fonctionF, X [ind], "")) -
								double.Parse (pont02.Imageur (fonctionF, X [ind - 1], ""));

							X [ind + 1] = "" + (double.Parse (X [ind]) - (a / b));

							if (useCritère)
							{
								double c = 0;
								// c stays 0 when errorType holds neither value, which ends the run
								// after the first step.
								if (errorType == "0")
								{
									c = Math.Abs (double.Parse (X [ind + 1]) - double.Parse (X [ind]));
								}
								if (errorType == "1")
								{
									c = Math.Abs (double.Parse (X [ind + 1]) - double.Parse (X [ind])) /
										Math.Abs (double.Parse (X [ind + 1]));
								}
								if (c < epsilon)
								{
									end = true;
								} else
								{
									end = false;
								}
								// A NaN change never drops below epsilon, and X has no room past
								// its last slot.
								if (!end && (double.IsNaN (c) || ind + 2 == X.Length))
								{
									MessageBox ("L'algorithme ne converge pas. Vérifier toutes vos entrées SVP");
									break;
								}
							}
							// The row is stored before the stop test, so the final step, including
							// the one that met the tolerance, appears in the table.
							ind2 = ind;
							données [ind2, 0] = "" + ind;
							données [ind2, 1] = X [ind - 1];
							données [ind2, 2] = X [ind];
							données [ind2, 3] = X [ind + 1];
							données [ind2, 4] =
								"" + Math.Abs (double.Parse (X [ind + 1]) - double.Parse (X [ind]));
							données [ind2, 5] = "" + Math.Abs (double.Parse (X [ind + 1]) - double.Parse (X [ind])) /
								Math.Abs (double.Parse (X [ind + 1]));
							// With N set to 0 in tolerance mode, ind2 never equals N, so only end
							// can stop that loop.
							if (ind2 == N || end)
							{
								end = true;
								break;
							}
							end = false;
						}
						// A run that did not converge leaves end false, so no table is built, but
						// the result page and the clear button still appear.
						if (end)
						{
							// ind2 + 1 rows cover the header plus steps 1 through ind2.
							createPage (données, ind2 + 1, 6, pageTab);
						}
						page01.Visibility = ViewStates.Gone;
						page02.Visibility = ViewStates.Visible;
						buttonBack.Text = "<";
						buttonBack.Enabled = true;
						buttonExécuter.Text = "Vider les champs";
					} else if (buttonExécuter.Text == "Vider les champs")
					{
						// Clearing re-enables the inputs, returns to fixed-step mode, removes the
						// table's views and resets every run field so the next run starts fresh.
						textBoxFonctionF.Text = "";
						textBoxFonctionF.Enabled = true;
						textBoxX1.Text = "";
						textBoxX1.Enabled = true;
						textBoxX0.Text = "";
						textBoxX0.Enabled = true;
						textBoxN.Text = "";
						textBoxEpsilon.Text = "";
						textBoxN.Enabled = true;
						checkBoxArret.Checked = false;
						checkBoxArret.Enabled = true;
						textBoxEpsilon.Enabled = false;
						comboBoxCritère.Enabled = false;
						pageTab.RemoveAllViewsInLayout ();
						page02.Visibility = ViewStates.Gone;
						buttonBack.Enabled = false;
						useCritère = false;
						end = false;
						fonctionF = "";
						X0 = 0;
						X1 = 0;
						N = 0;
						n = 0;
						epsilon = 0;
						buttonExécuter.Text = "Exécuter l'algorithme";
					}
				};

			return returnView;
		}

		private void spinnerError_ItemSelected (object sender, AdapterView.ItemSelectedEventArgs e)
		{
			var spinner = (Spinner)sender;

			// Labels other than ∆x and Er leave errorType unchanged.
			if (spinner.GetItemAtPosition (e.Position).ToString () == "∆x")
			{
				errorType = "0";
			}
			if (spinner.GetItemAtPosition (e.Position).ToString () == "Er")
			{
				errorType = "1";
			}
		}

		private void MessageBox (string texte)
		{
			var ctx = Activity;
			// Show does not wait for OK, so callers return or break on their own after calling
			// this.
			var builder = new AlertDialog.Builder (ctx);
			var MessageBox = builder.Create ();
			MessageBox.SetTitle ("ATTENTION");
			MessageBox.SetIcon (Resource.Drawable.icon);
			MessageBox.SetMessage (texte);
			MessageBox.SetButton ("OK", delegate (object s, DialogClickEventArgs ev)
				{
					MessageBox.Dismiss ();
				});
			MessageBox.Show ();
		}

		private void createPage (string[,] tab, int x, int y, TableLayout tableau)
		{
			var têtePage = new TextView[x, y];
			var view = new View (cnt);
			var view2 = new View[x];
			// -1 and -2 are the layout MATCH_PARENT and WRAP_CONTENT values; this full-width view,
			// 4 pixels high, sits above the rows.
			view.LayoutParameters = new TableRow.LayoutParams (-1, 4);
			tableau.AddView (view);
			var lignes = new TableRow[x];
			// Builds x rows of y styled cells first, then fills them from tab in a second pass,
			// padding each value with two spaces.
			for (int i = 0; i < x; i++)
			{
				lignes [i] = new TableRow (cnt);
				for (int j = 0; j < y; j++)
				{
					têtePage [i, j] = new TextView (cnt);
					têtePage [i, j].Text = "label " + j;
					têtePage [i, j].TextSize = 18;
					têtePage [i, j].SetTextColor (Android.Graphics.Color.Black);
					têtePage [i, j].LayoutParameters = new TableRow.LayoutParams (-2, -2);
					têtePage [i, j].SetMinimumWidth (120);
					têtePage [i, j].SetBackgroundResource (Resource.Drawable.tete_page);
					lignes [i].AddView (têtePage [i, j]);
				}
				tableau.AddView (lignes [i], new TableLayout.LayoutParams (-2, -2));
			}
			for (int i = 0; i < x; i++)
			{
				for (int j = 0; j < y; j++)
				{
					têtePage [i, j].Text = "  " + tab [i, j] + "  ";
				}
			}
		}

		private void Ecrire (EditText tt, bool restr)
		{
			// Any open pad tagged FonctionPad is removed in the same transaction, so only one
			// shows at a time, and the transaction is added to the back stack.
			FragmentTransaction ft = FragmentManager.BeginTransaction ();
			Android.App.Fragment prev = FragmentManager.FindFragmentByTag ("FonctionPad");
			if (prev != null)
			{
				ft.Remove (prev);
			}
			ft.AddToBackStack (null);

			// The pad receives the tapped box and the restriction flag before it is shown.
			var fragment = fonctionsPadFragment.NewInstace (null);
			fragment.getTextBox (tt);
			fragment.getRestriction (restr);

			fragment.Show (ft, "FonctionPad");
		}
	}
}
