/*
 * Finds which of the letters M, N, R, U, V, W, X and Y occur in a formula string. It then builds,
 * in a TableLayout, one labelled input row per distinct letter, in order of first appearance. A
 * first pass counts the letters so the name array is sized exactly, and a second pass fills it.
 * getDonnées later reads the inputs back as numbers, and getError reports whether that read
 * failed.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Android.Views;

namespace Hyper_Calculator
{
	class UseFormuleClass
	{
		int N_var;  // Nbre de variables
		string[] variables; // nom des variables
		TextView[] label;  // labels des variables
		EditText[] textBox;
		string[] données;
		Context cc;
		bool errorfound;
		TableLayout tableau;

		/// <summary>
		/// Instance with no variables: getN_var returns 0 and getDonnées an empty array, since its
		/// loops never touch the inputs.
		/// </summary>
		public UseFormuleClass()
		{//fonction utile si la formule est tarée
			N_var = 0;
		}

		public UseFormuleClass(string texte, Context cc, TableLayout tab)
		{
			this.cc = cc;
			tableau = tab;

			string formule = texte;
			int l = formule.Length;

			//Répérer le nombre de variable
			bool[] flag = new bool[8];
			// One flag per letter, in the order M, N, R, U, V, W, X, Y, so that each letter is
			// counted once. Matching is case-sensitive. Example: "X*Y+X" gives N = 2.
			for (int i = 0; i < 8; i++)
			{
				flag[i] = false;
			}
			int N = 0;
			for (int i = 0; i < l; i++)
			{
				if (formule[i] == 'M' && flag[0] == false)
				{
					N++;
					flag[0] = true;
				} 
				if (formule[i] == 'N' && flag[1] == false)
				{
					N++;
					flag[1] = true;
				}
				if (formule[i] == 'R' && flag[2] == false)
				{
					N++;
					flag[2] = true;
				}
				if (formule[i] == 'U' && flag[3] == false)
				{
					N++;
					flag[3] = true;
				}
				if (formule[i] == 'V' && flag[4] == false)
				{
					N++;
					flag[4] = true;
				}
				if (formule[i] == 'W' && flag[5] == false)
				{
					N++;
					flag[5] = true;
				}
				if (formule[i] == 'X' && flag[6] == false)
				{
					N++;
					flag[6] = true;
				}
				if (formule[i] == 'Y' && flag[7] == false)
				{
					N++;
					flag[7] = true;
				}
			}
			N_var = N;
			//nommer les variables
			for (int i = 0; i < 8; i++)
			{
				flag[i] = false;
			}
			// The flags were reset so that this pass again takes each letter once, at its first
			// occurrence. "X*Y+X" gives {"X", "Y"}.
			string[] name_var = new string[N];
			int j = 0;
			for (int i = 0; i < l; i++)
			{
				if (formule[i] == 'M' && flag[0] == false)
				{
					name_var[j] = formule[i] + "";
					j++;
					flag[0] = true;
				}
				if (formule[i] == 'N' && flag[1] == false)
				{
					name_var[j] = formule[i] + "";
					j++;
					flag[1] = true;
				}
				if (formule[i] == 'R' && flag[2] == false)
				{
					name_var[j] = formule[i] + "";
					j++;
					flag[2] = true;
				}
				if (formule[i] == 'U' && flag[3] == false)
				{
					name_var[j] = formule[i] + "";
					j++;
					flag[3] = true;
				}
				if (formule[i] == 'V' && flag[4] == false)
				{
					name_var[j] = formule[i] + "";
					j++;
					flag[4] = true;
				}
				if (formule[i] == 'W' && flag[5] == false)
				{
					name_var[j] = formule[i] + "";
					j++;
					flag[5] = true;
				}
				if (formule[i] == 'X' && flag[6] == false)
				{
					name_var[j] = formule[i] + "";
					j++;
					flag[6] = true;
				}
				if (formule[i] == 'Y' && flag[7] == false)
				{
					name_var[j] = formule[i] + "";
					j++;
					flag[7] = true;
				}
			}

			// Création des Views dans tableau
			label = new TextView[N];
			textBox = new EditText[N];
			View[] space1 = new View[N];
			TableRow[] thisRow = new TableRow[N + 1];
			for (int i = 0; i < N; i++)
			{
				thisRow[i] = new TableRow(cc);
				//label
				label[i] = new TextView(cc);
				label[i].Text = name_var[i] + "= ";
				label[i].TextSize = 18f;
				label[i].SetTextColor (Color.Black);
				label[i].LayoutParameters = new TableRow.LayoutParams(80, TableRow.LayoutParams.WrapContent);
				thisRow[i].AddView(label[i]);
				//textBox
				textBox[i] = new EditText(cc);
				textBox[i].SetBackgroundResource(Resource.Drawable.txtbx);
				textBox[i].TextSize = 18f;
				textBox[i].SetTextColor (Color.Black);
				textBox[i].LayoutParameters = new TableRow.LayoutParams(TableRow.LayoutParams.WrapContent, TableRow.LayoutParams.WrapContent);
				textBox[i].SetMinimumWidth(50);
				thisRow[i].AddView(textBox[i]);
				//
				tableau.AddView(thisRow[i], new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));

				//space
				if (i < N)
				{
					// The test always holds inside the loop, so a 6-pixel spacer follows every
					// row, the last included.
					space1[i] = new View(cc);
					space1[i].LayoutParameters = new TableRow.LayoutParams(TableRow.LayoutParams.FillParent, 6);
					tableau.AddView(space1[i]);
				}
			}

			variables = name_var;
		}

		public int getN_var()
		{
			return N_var;
		}
		public string[] getVariables()
		{
			return variables;
		}
		/// <summary>
		/// Each text is parsed and re-formatted as a double, using the current culture. A failed
		/// entry keeps its raw text and sets errorfound, so getError reflects only the latest call.
		/// </summary>
		public string[] getDonnées()
		{
			données = new string[N_var];
			for (int i = 0; i < N_var; i++)
			{
				données[i] = textBox[i].Text;
			}
			errorfound = false;
			for (int i = 0; i < N_var; i++)
			{
				try 
				{ 
					données[i] = double.Parse(données[i]) + "";
				}
				catch(Exception) 
				{ 
					errorfound = true;
				}
			}
			return données;
		}
		public bool getError()
		{
			return errorfound;
		}

	}
}
