/*
 * Runs a fixed-point iteration Xn+1 = g(Xn) from a user-entered g and starting value X0, and shows
 * each step as a table. The first page collects g, X0 and either a step count N or a tolerance
 * with a ∆x or Er criterion. The run button checks the input, iterates, fills données, then
 * switches to the second page, where createPage draws the table. The same button then clears the
 * fields, state and table, and the back button switches between the two pages. X0 and epsilon are
 * evaluated through a Machines instance, iterates come from fonctionFragment.Imageur, and text
 * fields are typed through a pad dialog opened by Ecrire.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;

namespace Hyper_Calculator
{
	public class pointfixeFragment : Fragment
	{

		Context cnt;
		LinearLayout page01, page02;
		TableLayout pageTab;
		EditText textBoxFonctionF, textBoxFonctionG, textBoxX0, textBoxN, textBoxEpsilon;
		CheckBox checkBoxArret;
		Spinner comboBoxCritère;
		Button buttonExécuter, buttonBack; 
		/// <summary>
		/// useCritère mirrors the checkbox; end is true after a run that finished normally, by
		/// reaching N or by meeting the tolerance.
		/// </summary>
		bool useCritère = false, end = false;
		double X0 = 0;
		/// <summary>
		/// X holds each iterate as text with X[0] = X0; données row 0 holds headers and row i holds
		/// step i, so both need one more row than there are steps.
		/// </summary>
		string[] X;
		int N = 0, n = 0;
		double epsilon = 0;
		string errorType = "";
		string[,] données;
		string fonctionF = "", fonctionG = "";
		Machines pont01;
		fonctionFragment pont02;


		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View rootView = inflater.Inflate(Resource.Layout.pointfixeForm, container, false);
			// Kept for building the table views in createPage.
			cnt = container.Context;
			page01 = rootView.FindViewById<LinearLayout>(Resource.Id.pageFixe01);
			page02 = rootView.FindViewById<LinearLayout>(Resource.Id.pageFixe02);
			pageTab = rootView.FindViewById<TableLayout>(Resource.Id.tabTableauFixe);
			textBoxFonctionF = rootView.FindViewById<EditText>(Resource.Id.textBoxFonctionF);
			textBoxFonctionG = rootView.FindViewById<EditText>(Resource.Id.textBoxFonctionG);
			textBoxX0 = rootView.FindViewById<EditText>(Resource.Id.textBoxX0);
			// The system keyboard is suppressed on these fields because input comes from the pad
			// dialog opened by the click handlers below.
			textBoxFonctionG.ShowSoftInputOnFocus = false;
			textBoxX0.ShowSoftInputOnFocus = false;
			textBoxFonctionF.ShowSoftInputOnFocus = false;
			textBoxFonctionF.RequestFocus();
			textBoxFonctionF.SetSelection(0);
			textBoxN = rootView.FindViewById<EditText>(Resource.Id.textBoxN);
			textBoxEpsilon = rootView.FindViewById<EditText>(Resource.Id.textBoxÉpsilon);
			checkBoxArret = rootView.FindViewById<CheckBox>(Resource.Id.checkBoxDérivée);
			buttonExécuter = rootView.FindViewById<Button>(Resource.Id.buttonExécuter);
			buttonBack = rootView.FindViewById<Button>(Resource.Id.buttonBack);
			comboBoxCritère = rootView.FindViewById<Spinner>(Resource.Id.comboBoxCritère);

			// fill choices list of error type
			comboBoxCritère.ItemSelected += spinnerError_ItemSelected;
			var adapter = ArrayAdapter.CreateFromResource(cnt, Resource.Array.errorType, Android.Resource.Layout.SimpleSpinnerItem);
			adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
			comboBoxCritère.Adapter = adapter;
			// Stays disabled until the checkbox switches to tolerance mode.
			comboBoxCritère.Enabled = false;

			textBoxFonctionF.Click += delegate (object sender, EventArgs e) {
				EditText tx = (EditText)sender;
				Ecrire(tx, false);
			};
			textBoxFonctionG.Click += delegate (object sender, EventArgs e) {
				EditText tx = (EditText)sender;
				Ecrire(tx, false);
			};
			textBoxX0.Click += delegate (object sender, EventArgs e) {
				EditText tx = (EditText)sender;
				// Only the X0 field passes true as the pad restriction flag.
				Ecrire(tx, true);
			};
		

			//method to backpage
			buttonBack.Click += delegate
			{
				// The button's own text records which page is showing: ">" means the first page,
				// "<" the second.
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

			// Tolerance mode and step-count mode exclude each other, so N and the epsilon controls
			// are never enabled together.
			checkBoxArret.Click += delegate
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
			buttonExécuter.Click += delegate
			{
				// The button text is the mode switch: run when it reads "Exécuter l'algorithme",
				// reset after a run.
				if (buttonExécuter.Text == "Exécuter l'algorithme")
				{
					pont01 = new Machines();
					pont02 = new fonctionFragment();
					int k = -1, i1 = 0;
					bool fill = false;
					if (!useCritère)
					{
						if (textBoxFonctionF.Text == "" || textBoxFonctionG.Text == "" || textBoxX0.Text == "" || textBoxN.Text == "")
							fill = true;

					}
					else if (useCritère)
					{
						if (textBoxFonctionF.Text == "" || textBoxFonctionG.Text == "" || textBoxX0.Text == "" || textBoxEpsilon.Text == "")
							fill = true;

					}
					if (fill)
					{
						MessageBox("Remplissez tous les champs nécessaires");
						return;
					}
					bool saisie_correcte = false;
					// X0 goes through pont01 first and only its result text is parsed, so a field
					// that does not evaluate to a number is rejected.
					pont01.setOpération(textBoxX0.Text);
					pont01.Calculateur();
					try
					{
						X0 = double.Parse(pont01.getRésultat());
					}
					catch (Exception ex)
					{
						saisie_correcte = true;
					}
					if (!useCritère)
					{
						try
						{
							N = int.Parse(textBoxN.Text);
						}
						catch (Exception ex)
						{
							saisie_correcte = true;
						}
						// N must be at least 1; the loop stops when the row index reaches N, and
						// row N must exist in données.
						if (N <= 0)
						{
							saisie_correcte = true;
						}
					}
					if (useCritère)
					{
						N = 0; // un N lu lors d'un essai précédent ne borne pas ce calcul
						pont01.setOpération(textBoxEpsilon.Text);
						pont01.Calculateur();
						try
						{
							epsilon = double.Parse(pont01.getRésultat());
						}
						catch (Exception ex)
						{
							saisie_correcte = true;
						}
						// ∆x and Er are never negative, so epsilon must be above zero.
						if (epsilon <= 0)
						{
							saisie_correcte = true;
						}
					}
					if (saisie_correcte)
					{
						MessageBox("Saisie incorrecte. Vérifier toutes vos entrées SVP");
						return;
					}
					// Inputs stay locked until the reset branch re-enables them.
					textBoxFonctionF.Enabled = false;
					textBoxFonctionG.Enabled = false;
					textBoxX0.Enabled = false;
					textBoxN.Enabled = false;
					textBoxEpsilon.Enabled = false;
					comboBoxCritère.Enabled = false;
					checkBoxArret.Enabled = false;

					if (!useCritère)
					{
						// Example: N = 3 gives 4 rows, the header plus steps 1 to 3, and X[0] to
						// X[3].
						données = new string[N + 1, 5];
						X = new string[N + 1];
					}
					else {
						// With a tolerance there is no step count, so the buffers get a fixed
						// 999999 rows; a run that never drops below epsilon stops, without a
						// table, at the last of them.
						données = new string[999999, 5];
						X = new string[999999];
					}
					X[0] = X0.ToString();
					données[0, 0] = "N";
					données[0, 1] = "Xn";
					données[0, 2] = "Xn+1= g(Xn)";
					données[0, 3] = "∆x=|Xn+1 - Xn|";
					données[0, 4] = "Er= ∆x/|Xn+1|";
					fonctionG = textBoxFonctionG.Text;
					while (true)
					{
						k++;
						// Imageur receives g and the previous iterate as text, and its returned
						// text becomes the next iterate.
						X[k + 1] = pont02.Imageur(fonctionG, X[k], "");


						if (useCritère)
						{
							double E = 0;
							// If errorType is neither "0" nor "1", E stays 0, which is below every
							// accepted epsilon, so the run ends after one step.
							if (errorType == "1")
							{
								// Relative error divides by |X[k+1]|, so an iterate of exactly 0
								// gives Infinity or NaN; NaN is never below epsilon, so the run
								// stops below as one that does not converge.
								E = Math.Abs(double.Parse(X[k + 1]) - double.Parse(X[k])) / Math.Abs(double.Parse(X[k + 1]));
							}
							if (errorType == "0")
							{
								E = Math.Abs(double.Parse(X[k + 1]) - double.Parse(X[k]));
							}

							if (E < epsilon)
							{
								end = true;
							}
							else {
								end = false;
							}
							// A NaN error never drops below epsilon, and X has no room past its
							// last slot.
							if (!end && (double.IsNaN(E) || k + 2 == X.Length))
							{
								MessageBox("L'algorithme ne converge pas. Vérifier toutes vos entrées SVP");
								break;
							}

						}
						// i1 is the 1-based table row for this step. ∆x and Er are always filled
						// for display, whatever the mode or criterion.
						i1 = k + 1;
						données[i1, 0] = i1.ToString();
						données[i1, 1] = X[k];
						données[i1, 2] = X[k + 1];
						données[i1, 3] = Math.Abs(double.Parse(X[k + 1]) - double.Parse(X[k])).ToString();
						données[i1, 4] = (Math.Abs(double.Parse(X[k + 1]) - double.Parse(X[k])) / Math.Abs(double.Parse(X[k + 1]))).ToString();


						// In tolerance mode N is 0 and i1 starts at 1, so only end can stop the
						// loop here.
						if (i1 == N || end)
						{
							end = true;
							break;
						}
						else {
							end = false;
						}

					}
					// After a non-converging break, end is false, so no table is drawn, yet the
					// second page is still shown.
					if (end)
					{
						// i1 + 1 rows covers the header row plus i1 steps.
						createPage(données, i1 + 1, 5, pageTab);
					}
					page01.Visibility = ViewStates.Gone;
					page02.Visibility = ViewStates.Visible;
					buttonBack.Text = "<";
					buttonBack.Enabled = true;
					buttonExécuter.Text = "Vider les champs";
				}
				else if (buttonExécuter.Text == "Vider les champs")
				{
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
					// Removes the rows createPage added, so the next run starts with an empty
					// table.
					pageTab.RemoveAllViewsInLayout();
					page02.Visibility = ViewStates.Gone;
					buttonBack.Enabled = false;
					useCritère = false;
					end = false;
					fonctionF = "";
					fonctionG = "";
					X0 = 0.0;
					N = 0;
					n = 0;
					epsilon = 0.0;
					buttonExécuter.Text = "Exécuter l'algorithme";
				}
			};
			return rootView;
		}

		/// <summary>
		/// Maps the spinner label to the code the loop tests: "∆x" gives "0" and "Er" gives "1";
		/// other labels leave errorType unchanged.
		/// </summary>
		private void spinnerError_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			Spinner spinner = (Spinner)sender;
			if (spinner.GetItemAtPosition(e.Position).ToString() == "∆x")
			{
				errorType = "0";
			}
			if (spinner.GetItemAtPosition(e.Position).ToString() == "Er")
			{
				errorType = "1";
			}
		}
		void MessageBox(String texte)
		{
			// Uses the hosting Activity as the dialog context; this local hides the cnt field.
			Context cnt = this.Activity;
			AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(cnt);
			AlertDialog MessageBox = dialogBuilder.Create();
			MessageBox.SetTitle("ATTENTION");
			MessageBox.SetIcon(Resource.Mipmap.alerte32);
			MessageBox.SetMessage(texte);
			MessageBox.SetButton("OK", (s, ev) =>
		   {
			   MessageBox.Dismiss();
		   });
			MessageBox.Show();
		}

		/// <summary>
		/// Create a layout page when a two-dimensional table pass like entry
		/// </summary>
		void createPage(String[,] tab, int x, int y, TableLayout tableau)
		{
			// Builds all cells first with placeholder text, then fills them from tab in a second
			// pass; x is the row count and y the column count.
			TextView[,] vue = new TextView[x, y];
			View ligne = new View(cnt);
			View[] barre = new View[x];

			// A 4-pixel-high full-width view is added first as a separator above the rows.
			ligne.LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent, 4);
			tableau.AddView(ligne);

			TableRow[] row = new TableRow[x];
			for (int i = 0; i < x; i++)
			{
				row[i] = new TableRow(cnt);
				for (int j = 0; j < y; j++)
				{
					vue[i, j] = new TextView(cnt);

					vue[i, j].Text = "label " + j;
					vue[i, j].TextSize = 18;
					vue[i, j].SetTextColor(Android.Graphics.Color.Black);
					vue[i, j].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
					vue[i, j].SetMinimumWidth(120);
					vue[i, j].SetBackgroundResource(Resource.Layout.layout_border);
					row[i].AddView(vue[i, j]);
				}

				tableau.AddView(row[i], new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));

			}
			for (int i = 0; i < x; i++)
			{
				for (int j = 0; j < y; j++)
				{
					// Each value is padded with two spaces on both sides inside its bordered cell.
					vue[i, j].Text = "  " + tab[i, j] + "  ";;
				}

			}

		}
		private void Ecrire(EditText tt, bool restr)
		{
			// Opens the input pad bound to the tapped field; the transaction goes on the back
			// stack.
			var ft = FragmentManager.BeginTransaction();
			Android.App.Fragment prev = FragmentManager.FindFragmentByTag("FonctionPad");
			// Any pad still tagged "FonctionPad" is removed first, so only one pad is open at a
			// time.
			if (prev != null)
			{
				ft.Remove(prev);
			}
			ft.AddToBackStack(null);
			var FonctionPad = fonctionsPadFragment.NewInstace(null);
			FonctionPad.getTextBox(tt);
			FonctionPad.getRestriction(restr);
			FonctionPad.Show(ft, "FonctionPad");

		}
		}
}
