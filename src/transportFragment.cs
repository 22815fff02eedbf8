/*
 * Drives a three-step task-scheduling screen. Ok reads the task count and builds the entry grid in
 * tableau1. The first Valider click builds the result grid in tableau2 from the entered values and
 * fills the summary labels shown in tableau3. Later Valider clicks switch between tableau2 and
 * tableau3, with the button's own text recording the step. Effacer clears both grids and restores
 * the first step. The handlers share n and the two Transporteur instances.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;

namespace Hyper_Calculator
{
    public class transportFragment : Fragment
    {
		Context cnt;

		/// <summary>
		/// Task count from the last accepted Ok click, reused by the Valider handler.
		/// </summary>
		int n = 0; // nb total de lignes
		string[,] tab;
		Transporteur page;
		Transporteur page2;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
			View fview = inflater.Inflate(Resource.Layout.transportForm, container, false);

			cnt = container.Context;

			//permet de récupérer les View du layout
			EditText textBoxInc = fview.FindViewById<EditText>(Resource.Id.textBoxIncrement);
			Button buttonOk = fview.FindViewById<Button>(Resource.Id.buttonOk);
			TableLayout tableau1 = fview.FindViewById<TableLayout>(Resource.Id.tableau1);
			TableLayout tableau2 = fview.FindViewById<TableLayout>(Resource.Id.tableau2);
			LinearLayout tableau3 = fview.FindViewById<LinearLayout>(Resource.Id.tableau3);
			Button buttonValider = fview.FindViewById<Button>(Resource.Id.buttonValider);
			Button buttonEffacer = fview.FindViewById<Button>(Resource.Id.buttonEffacer);
			TextView labelNiveau = fview.FindViewById<TextView>(Resource.Id.labelNiveau);
			TextView labelTaches = fview.FindViewById<TextView>(Resource.Id.labelTaches);
			TextView labelChemin = fview.FindViewById<TextView>(Resource.Id.labelChemin);
			TextView labelDurée = fview.FindViewById<TextView>(Resource.Id.labelDurée);



			//actionlistener du bouton Ok
			buttonOk.Click += delegate
			{
				bool flag = false;
				string s="";
				try
				{
					n = int.Parse(textBoxInc.Text);
					// A zero or negative count is rejected like unparsable text. s holds an
					// exception message only when parsing fails, and the dialog then shows that
					// message first.
					if (n <= 0)
					{
						flag = true;
					}
				}
				catch (Exception e)
				{
					flag = true;
					s = e.Message;
				}
				if (flag == false)
				{
					textBoxInc.Enabled = true;
					page = new Transporteur(n, tableau1, container.Context);
					// Ok stays disabled until Effacer, so only one entry grid exists at a time.
					buttonOk.Enabled = false;
					buttonValider.Enabled = true; //rendre cliquable le bouton valider
				}
				else
				{
					MessageBox01(s + "Veuillez vérifier votre entrée");
				}
			};

			//actionlistener du bouton Valider
			buttonValider.Click += delegate
			{
				// The button text marks the current step, and Effacer resets it to this value.
				if (buttonValider.Text == "Valider les données")
				{ //Premier clic
					tab = page.getValeurs();
					// getValeurs returns a fresh array on each click, so rejected input can be
					// corrected in tableau1 and validated again.
					page2 = new Transporteur(tab, n, tableau2, container.Context);
					if (!page2.getSaisieCorrecte())
					{ // les lignes seront reconstruites au prochain clic
						tableau2.RemoveAllViewsInLayout();
						return;
					}
					tableau1.Visibility = ViewStates.Gone;
					tableau2.Visibility = ViewStates.Visible;
					buttonEffacer.Enabled = true; //rendre cliquable le bouton Effacer
					//remplissage des labels du tableau 3
					labelNiveau.Text = page2.getNiveaux();
					labelTaches.Text = page2.getTâchesCritiques();
					labelChemin.Text = page2.getCheminCritique();
					labelDurée.Text = page2.getDurée();
					buttonValider.Text = "Suiv.>>";
				}
				else if (buttonValider.Text == "Suiv.>>")
				{//Second Clic
					tableau1.Visibility = ViewStates.Gone;
					tableau2.Visibility = ViewStates.Gone;
					tableau3.Visibility = ViewStates.Visible;
					buttonValider.Text = "<<.Préc";
				}
				else if (buttonValider.Text == "<<.Préc")
				{//Troisième Clic
					tableau1.Visibility = ViewStates.Gone;
					tableau2.Visibility = ViewStates.Visible;
					tableau3.Visibility = ViewStates.Gone;
					buttonValider.Text = "Suiv.>>";
				}
			};

			//actionlistener du bouton Effacer
			buttonEffacer.Click += delegate
			{
				tableau1.RemoveAllViewsInLayout();
				tableau2.RemoveAllViewsInLayout();
				buttonEffacer.Enabled = false;
				buttonValider.Enabled = false;
				buttonOk.Enabled = true;
				textBoxInc.Enabled = true;
				textBoxInc.Text = "";
				buttonValider.Text = "Valider les données";
				tableau1.Visibility = ViewStates.Visible;
				tableau3.Visibility = ViewStates.Gone;
			};


			return fview;
        }

		/// <summary>
		/// Replaces the stored context; OnCreateView also sets it from the container.
		/// </summary>
		public void getContext(Context cc)
		{
			cnt = cc;
		}

		void MessageBox01(string texte)
		{
			// The dialog uses the hosting Activity as its context.
			AlertDialog.Builder builder = new AlertDialog.Builder(base.Activity);
			AlertDialog MessageBox = builder.Create();
			MessageBox.SetTitle("ATTENTION");
			MessageBox.SetIcon(Resource.Drawable.Attention);
			MessageBox.SetMessage(texte);
			MessageBox.SetButton("OK", (s, ev) => { MessageBox.Dismiss(); });
			MessageBox.Show();
		}
    }
}
