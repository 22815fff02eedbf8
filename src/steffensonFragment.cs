/*
 * Runs Steffensen's iteration on the function typed in the G box, starting from X0, and shows each
 * step in a table. OnCreateView wires every control, and the Execute button's handler does all of
 * the work: it checks the fields, reads X0 and epsilon through pont01, and gets each value of g
 * from pont02.Imageur. The rows go into données, and createPage turns them into views on the
 * second page. The checkbox sets useCritère and the spinner sets errorType before a run; the same
 * button then clears the fields and resets the fields of this class.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using System;

namespace Hyper_Calculator
{
	/// <summary>
	/// Holds two pages: page01 for the inputs and page02 for the result table; buttonBack swaps
	/// between them.
	/// </summary>
	public class steffensonFragment : Fragment
	{
		Context cnt;

		LinearLayout page01, page02;

		TableLayout pageTab;

		EditText textBoxFonctionF, textBoxFonctionG, textBoxX0, textBoxN, textBoxEpsilon;

		CheckBox checkBoxArret;

		Spinner comboBoxCritère;

		Button buttonExécuter, buttonBack;

		/// <summary>
		/// errorType is "0" for the absolute ∆x test and "1" for the relative Er test. If it
		/// matches neither, error stays 0, which is below any accepted epsilon, so a stop-criterion
		/// run ends after one row.
		/// </summary>
		string errorType = "", fonctionF="", fonctionG="";
		/// <summary>
		/// useCritère follows the checkbox. end is true once a run has finished, either after N
		/// rows or because the criterion was met.
		/// </summary>
		bool useCritère = false, end = false;

		double X0 = 0, X1 = 0, X2 = 0, Xe = 0;

		int N = 0, n = 0;

		double epsilon = 0;

		/// <summary>
		/// Row 0 holds the column titles, and row k holds iteration k, with its 7 columns matching
		/// those titles.
		/// </summary>
		string [,] données;

		Machines pont01;
		fonctionFragment pont02;

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate (Resource.Layout.SteffensonLayout, container, false);

			// The container's context is kept for the spinner adapter and for the views that
			// createPage builds.
			cnt = container.Context;

			page01 = view.FindViewById<LinearLayout> (Resource.Id.steffensonPage01);
			page02 = view.FindViewById<LinearLayout> (Resource.Id.steffensonPage02);

			pageTab = view.FindViewById<TableLayout> (Resource.Id.steffenson_table);

			textBoxFonctionF = view.FindViewById<EditText> (Resource.Id.textBox_steffenson_functionF);
			textBoxFonctionG = view.FindViewById<EditText> (Resource.Id.textBox_steffenson_functionG);

			textBoxX0 = view.FindViewById<EditText> (Resource.Id.textBox_steffenson_valueX0);

			//on désactive le clavier systeme pour ne proposer que notre clavier personnalisé
			textBoxFonctionG.ShowSoftInputOnFocus = false;
			textBoxX0.ShowSoftInputOnFocus = false;

			//Code nécessaire pour l'utilisation de ShowSoftInputOnFocus
			textBoxFonctionF.ShowSoftInputOnFocus = false;
			textBoxFonctionF.RequestFocus ();
			textBoxFonctionF.SetSelection (0);
			//Nécessaire

			textBoxN = view.FindViewById<EditText> (Resource.Id.textBox_steffenson_valueN);
			textBoxEpsilon = view.FindViewById<EditText> (Resource.Id.textBox_steffenson_valueEpsilon);

			checkBoxArret = view.FindViewById<CheckBox> (Resource.Id.checkbox_steffenson_arret);

			buttonExécuter = view.FindViewById<Button> (Resource.Id.button_Executer_steffenson);
			buttonBack = view.FindViewById<Button> (Resource.Id.button_back_steffenson);

			comboBoxCritère = view.FindViewById<Spinner> (Resource.Id.combobox_steffenson_typeerror);

			comboBoxCritère.ItemSelected += spinnerError_ItemSelected;

			var adapter = ArrayAdapter.CreateFromResource (
				cnt, Resource.Array.ErrorTypeNames, Android.Resource.Layout.SimpleSpinnerItem);

			adapter.SetDropDownViewResource (Android.Resource.Layout.SimpleSpinnerDropDownItem);

			comboBoxCritère.Adapter = adapter;

			// The criterion spinner stays disabled until the checkbox turns on stop-criterion
			// mode.
			comboBoxCritère.Enabled = false;

			// Tapping a box opens the custom pad through Ecrire. The function boxes pass false as
			// the restriction flag, and X0 passes true.
			textBoxFonctionF.Click += delegate (object sender, EventArgs e) {
				EditText textBox = (EditText)sender;
				Ecrire (textBox, false);
			};

			textBoxFonctionG.Click += delegate (object sender, EventArgs e) {
				EditText textBox = (EditText)sender;
				Ecrire (textBox, false);
			};

			textBoxX0.Click += delegate (object sender, EventArgs e) {
				EditText textBox = (EditText)sender;
				Ecrire (textBox, true);
			};

			buttonBack.Click += delegate {
				// The button's text is its state: ">" means the inputs are showing and a tap shows
				// the table; "<" means the reverse.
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

			checkBoxArret.Click += delegate {
			
				// Checked means stop on epsilon, so epsilon and the spinner are enabled and N is
				// disabled; unchecked restores the fixed-count mode.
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
				// The button's text picks the action. A successful run renames it "Vider les
				// champs", so the next tap clears everything instead of running.
				if (buttonExécuter.Text == "Exécuter l'algorithme")
				{
					pont01 = new Machines ();
					pont02 = new fonctionFragment ();

					int cpt = -1, size = 0;

					bool casse = false;

					if (!useCritère)
					{
						// In fixed-count mode F, G, X0 and N are required; in criterion mode,
						// epsilon takes N's place.
						if (textBoxFonctionF.Text == "" || textBoxFonctionG.Text == "" || textBoxX0.Text == "" || textBoxN.Text == "") {
							casse = true;
						}
					}
					else if (useCritère)
					{
						if (textBoxFonctionF.Text == "" || textBoxFonctionG.Text == "" || textBoxX0.Text == ""
							|| textBoxEpsilon.Text == "") {
							casse = true;
						}
					}

					if (casse)
					{
						MessageBox ("Remplissez tous les champs nécessaires");
						return;
					}

					bool errorSaisie = false;

					// X0 is not parsed straight from the box: its text goes through setOpération
					// and Calculateur, and only the string from getRésultat is parsed.
					pont01.setOpération (textBoxX0.Text);
					pont01.Calculateur ();

					try {
						X0 = Double.Parse (pont01.getRésultat ());
					} catch (Exception error) {
						errorSaisie = true;
					}

					if (!useCritère)
					{
						try {
							N = Int32.Parse (textBoxN.Text);
						} catch (Exception error) {
							errorSaisie = true;
						}

						// N is also the number of table rows after the header, so zero or a
						// negative value is rejected.
						if (N <= 0)
							errorSaisie = true;
					}

					if (useCritère)
					{
						N = 0; // un N lu lors d'un essai précédent ne borne pas ce calcul
						pont01.setOpération (textBoxEpsilon.Text);
						pont01.Calculateur ();

						try {
							epsilon = Double.Parse (pont01.getRésultat ());
						} catch (Exception error) {
							errorSaisie = true;
						}

						// ∆x and Er are never negative, so epsilon must be above zero.
						if (epsilon <= 0)
							errorSaisie = true;
					}

					if (errorSaisie) {
						MessageBox ("Saisie incorrecte. Vérifier toutes vos entrées SVP");
						return;
					}

					// The inputs stay locked while the result is on screen; only the clear action
					// re-enables them.
					textBoxFonctionF.Enabled = false;
					textBoxFonctionG.Enabled = false;
					textBoxX0.Enabled = false;
					textBoxN.Enabled = false;
					textBoxEpsilon.Enabled = false;
					comboBoxCritère.Enabled = false;
					checkBoxArret.Enabled = false;

					if (!useCritère)
					{
						// N+1 rows: the header plus exactly N iterations.
						données = new string[N + 1, 7];
					}
					else
					{
						// Criterion mode has no known count, so a fixed 999999 rows bound it; the
						// check inside the loop stops the run before the last row is passed.
						données = new string[999999, 7];
					}

					données [0, 0] = "N";
					données [0, 1] = "X0";
					données [0, 2] = "X1= g(X0)";
					données [0, 3] = "X2= g(X1)";
					données [0, 4] = "Xe= X0-((X1-X0)²/(X2-2X1+X0))";
					données [0, 5] = "∆x=|Xe - X0|";
					données [0, 6] = "Er= ∆x/|Xe|";

					fonctionG = textBoxFonctionG.Text;

					while (true)
					{
						cpt++;

						// X1 = g(X0) and X2 = g(X1); each value is sent to Imageur as a string
						// together with the G text, and its string result is parsed.
						X1 = Double.Parse (pont02.Imageur (fonctionG, X0.ToString (), ""));
						X2 = Double.Parse (pont02.Imageur (fonctionG, X1.ToString (), ""));

						// Aitken/Steffensen step: for X0=1, X1=0.5, X2=0.25 the denominator is
						// 0.25-1+1=0.25, so Xe=1-0.25/0.25=0. When X0 is a fixed point, g(X0) = X0
						// and the step would be 0/0: Xe stays X0. Another zero denominator gives
						// an infinity, and the values that follow it are NaN.
						Xe = X0 - ((X1-X0)*(X1-X0)/(X2-2*X1+X0));
						if (X1 == X0)
							Xe = X0;

						if (useCritère)
						{
							double error = 0;

							// Er divides by |Xe|, so an Xe of 0 gives an infinity or NaN here.
							if (errorType == "1") {
								error = Math.Abs (Xe - X0) / Math.Abs (Xe);
							}

							if (errorType == "0") {
								error = Math.Abs (Xe - X0);
							}

							if (error < epsilon)
								end = true;
							else
								end = false;
							// A NaN error never drops below epsilon, and the table has no row
							// past its last.
							if (!end && (double.IsNaN (error) || cpt + 2 == données.GetLength (0)))
							{
								MessageBox ("L'algorithme ne converge pas. Vérifier toutes vos entrées SVP");
								break;
							}
						}

						// Row = cpt+1, which keeps row 0 for the titles. With N=3, cpt runs 0, 1,
						// 2, fills rows 1 to 3 and stops when size reaches 3.
						size = cpt + 1;
						données [size, 0] = size.ToString ();
						données [size, 1] = X0.ToString ();
						données [size, 2] = X1.ToString ();
						données [size, 3] = X2.ToString ();
						données [size, 4] = Xe.ToString ();
						données [size, 5] = Math.Abs(Xe - X0).ToString();
						// The ∆x and Er cells are filled in both modes, whichever criterion (if
						// any) was used to stop.
						données [size, 6] = (Math.Abs(Xe - X0) / Math.Abs (Xe)).ToString();

						if (size == N || end)
						{
							end = true;
							break;
						} 
						else
						{
							end = false;
							// The accelerated value Xe becomes the starting point of the next
							// iteration.
							X0 = Xe;
						}

					}

					// end is false only after a run that does not converge, which builds no
					// table.
					if (end)
						createPage (données, size + 1, 7, pageTab);

					// The page switch also happens after a run that does not converge, so page02
					// then shows no table.
					page01.Visibility = ViewStates.Gone;
					page02.Visibility = ViewStates.Visible;
					buttonBack.Text = "<";
					buttonBack.Enabled = true;
					buttonExécuter.Text = "Vider les champs";
				}
				else if (buttonExécuter.Text == "Vider les champs")
				{
					//On nettoie tous les champs après avoir effectué un calcul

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

					// Removes the border and rows that createPage added, so the next run starts
					// with an empty table.
					pageTab.RemoveAllViewsInLayout ();

					page02.Visibility = ViewStates.Gone;
					// Back stays disabled until a new run produces a second page to show.
					buttonBack.Enabled = false;

					useCritère = false;

					end = false;

					fonctionF = "";
					fonctionG = "";

					X0 = 0;
					X1 = 0;
					X2 = 0;
					Xe = 0;

					N = 0;
					n = 0;

					epsilon = 0;


					buttonExécuter.Text = "Exécuter l'algorithme";
				}
			};

			return view;
		}

		/// <summary>
		/// Turns the spinner text into the errorType code that the loop compares: "∆x" gives "0"
		/// and "Er" gives "1"; any other item leaves errorType unchanged.
		/// </summary>
		private void spinnerError_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			Spinner spinner = (Spinner)sender;

			var choix = spinner.GetItemAtPosition (e.Position).ToString ();
			if (choix == "∆x") {
				errorType = "0";
			}

			if (choix == "Er") {
				errorType = "1";
			}
		}

		void MessageBox(string texte)
		{
			// Builds a dialog on the hosting activity with a title, icon and message; its OK
			// button dismisses it.
			Context cntxt = this.Activity;
			AlertDialog.Builder alert = new AlertDialog.Builder (cntxt);

			AlertDialog MessageBox = alert.Create ();
		
			MessageBox.SetTitle ("ATTENTION");
			MessageBox.SetIcon (Resource.Drawable.Icon);
			MessageBox.SetMessage (texte);

			MessageBox.SetButton ("OK", (s, ev) => {
				MessageBox.Dismiss ();
			});

			MessageBox.Show ();
		}

		/// <summary>
		/// Builds x rows of y cells under a 4-pixel-high border row. It creates every TextView
		/// first with placeholder text and overwrites each one in a second pass with its padded
		/// cell from tab. The caller passes size+1, so only the title row and the filled rows are
		/// shown.
		/// </summary>
		void createPage (string[,] tab, int x, int y, TableLayout tableau)
		{
			//On défini les tableaux de vues
			TextView[,] textView = new TextView[x, y];
			View[] space = new View[x];
			TableRow[] ligne = new TableRow[x];

			//On crée la premiere ligne qui fais la bordure
			View view = new View (cnt);
			view.LayoutParameters = new TableRow.LayoutParams (ViewGroup.LayoutParams.MatchParent, 4);
			tableau.AddView (view);

			//On crée les lignes
			for (int i = 0; i < x; i++)
			{

				//On crée le ligne n
				ligne [i] = new TableRow (cnt);

				//On place dans la cellule chaque caractère en l'attribuant à son textView de tableau 2D
				for (int j = 0; j < y; j++)
				{
					textView [i, j] = new TextView (cnt);
					textView [i, j].Text = "label " + j;
					textView [i, j].TextSize = 18;
					textView [i, j].SetTextColor (Color.Black);
					textView [i, j].LayoutParameters = new TableRow.LayoutParams (
						ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent); 
					textView [i, j].SetMinimumWidth (120);
					textView [i, j].SetBackgroundResource (Resource.Drawable.cellule);
					//On ajoute à la row n le textView
					ligne [i].AddView (textView [i, j]);
				}

				//A la fin de la cellule on add la ligne complete à la TableLayout
				tableau.AddView (ligne [i], new TableLayout.LayoutParams (
					ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));

			}

			//On rempli les textView avec les éléments spécifiés dans tab
			for (int i = 0; i < x; i++) 
			{
				for (int j = 0; j < y; j++)
				{
					textView [i, j].Text = "  " + tab [i, j] + "  ";
				}
			}

		}

		/// <summary>
		/// Any open "FonctionPad" dialog is removed in the same transaction that shows the new one,
		/// so only one pad is open at a time. The new pad gets the tapped box and the restriction
		/// flag before it is shown under that tag and added to the back stack.
		/// </summary>
		void Ecrire(EditText tt, bool restr)
		{
			FragmentTransaction ft = this.FragmentManager.BeginTransaction ();
			Fragment prevf = this.FragmentManager.FindFragmentByTag ("FonctionPad");

			if (prevf != null)
				ft.Remove (prevf);

			//créer et afficher le dialog
			ft.AddToBackStack (null);
			var Pad = fonctionsPadFragment.NewInstace (null);
			Pad.getTextBox (tt);
			Pad.getRestriction (restr);
			Pad.Show (ft, "FonctionPad");
		}
	}
}
