/*
 * Computes a task schedule from single-character task names, durations and predecessor lists,
 * shown in grids of EditText views inside a TableLayout. The first constructor builds an entry
 * grid of n task rows, which getValeurs reads back as an n×3 array. The second constructor takes
 * that array and builds a ten-column read-only grid with an extra final task "α". Place_Données
 * then fills it by running each calculation in turn. The steps share the per-task arrays, the
 * level list and the grid itself, since later steps read durations and immediate predecessors back
 * from its columns.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Graphics;

namespace Hyper_Calculator
{
	class Transporteur
	{
		Context cc;
		TableLayout Tableau;

		int n = 0;    //nbre total de lignes
		/// <summary>
		/// Shared counters: several methods loop with the field i, and each calculation sets j to
		/// the grid column it writes.
		/// </summary>
		int i = 0, j = 0;

		int niveau_taille = 0; //longueur de la chaine de la variable niveaux marquant la fin du tableau
		string[,] tab;	// variable de travail
		string[,] tab1; // variable de travail

		/// <summary>
		/// Cells are indexed [row, column]. Row 0 holds the headers, rows 1..n the tasks and, in
		/// the second grid, row n+1 the final task "α".
		/// </summary>
		EditText[,] textBox;

		/// <summary>
		/// Per-task results are indexed 0..n, where index n is "α". niveau instead holds one
		/// comma-separated string of task names per level.
		/// </summary>
		string[] tâches, précédents, im_précédents, durée, ddto, ddta, dfto, dfta, marge_l, marge_t, niveau;
	
		/// <summary>
		/// Entry grid: a header row plus one row per task, with three editable columns.
		/// </summary>
		public Transporteur(int x, TableLayout tablo, Context cc)
		{
			Tableau = tablo;
			this.cc = cc;
			n = x;

			Construire_Tableau(3, n + 1, "1");
		}
	

		/// <summary>
		/// Result grid: a header row, n task rows and the "α" row. The whole calculation runs
		/// before this constructor returns.
		/// </summary>
		public Transporteur(string[,] tablo, int x, TableLayout tabl, Context cc)
		{
			Tableau = tabl;
			this.cc = cc;
			tab1 = tablo;
			n = x;

			Construire_Tableau(10, n + 2, "2");
			Place_Données();
		}

		//**************************************************
		private void Construire_Tableau(int m, int n, string niveau)
		{
			// Here n is the row count, not the task count. niveau "2" disables every cell, and m
			// chooses which header labels are written.
			int columnCount = m, rowCount = n;
			textBox = new EditText[rowCount, columnCount];
			TableRow[] thisRow = new TableRow[rowCount + 1];

			//ajout espace supérieur
			View spaceV = new View(cc);
			spaceV.LayoutParameters = new TableRow.LayoutParams(TableRow.LayoutParams.FillParent, 4);
			Tableau.AddView(spaceV);
			for (int r = 0; r < rowCount; r++)
			{
				thisRow[r] = new TableRow(cc);
				for (int c = 0; c < columnCount; c++)
				{ 
				
					textBox[r, c] = new EditText(cc);
					textBox [r, c].TextSize = 18f;
					textBox[r, c].SetTextColor (Color.Black);
					textBox[r, c].LayoutParameters = new TableRow.LayoutParams(TableRow.LayoutParams.WrapContent, TableRow.LayoutParams.WrapContent);
					textBox[r, c].SetMinimumWidth(125);
					textBox[r, c].SetBackgroundResource(Resource.Drawable.txtbx);
					if (niveau == "2")
					{
						textBox[r, c].Enabled = false; //le second tableau est initialement en lecture seule
					}
					thisRow[r].AddView(textBox[r, c]);
				}
				Tableau.AddView(thisRow[r], new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
			}

			if (m == 3) // pour transporteur niveau 1
			{//Ajoute le texte au par-dessus de chaque colonnes
				textBox[0, 0].Text = "        Tâches";
				textBox[0, 0].Enabled = false;
				textBox[0, 1].Text = "  Durée (jours)";
				textBox[0, 1].Enabled = false;
				textBox[0, 2].Text = " Précédents";
				textBox[0, 2].Enabled = false;
			}

			if (m == 10) // pour transporteur niveau 2
			{//Ajoute le texte au par-dessus de chaque colonnes
				textBox[0, 0].Text = "        Tâches";
				textBox[0, 0].Enabled = false;
				textBox[0, 1].Text = "  Durée (jours)";
				textBox[0, 1].Enabled = false;
				textBox[0, 2].Text = " Précédents";
				textBox[0, 2].Enabled = false;
				textBox[0, 3].Text = " Précédents immédiats";
				textBox[0, 3].Enabled = false;
				textBox[0, 4].Text = " Début + tôt";
				textBox[0, 4].Enabled = false;
				textBox[0, 5].Text = " Début + tard";
				textBox[0, 5].Enabled = false;
				textBox[0, 6].Text = " Fin + tôt";
				textBox[0, 6].Enabled = false;
				textBox[0, 7].Text = " Fin + tard";
				textBox[0, 7].Enabled = false;
				textBox[0, 8].Text = " Marge libre";
				textBox[0, 8].Enabled = false;
				textBox[0, 9].Text = " Marge totale";
				textBox[0, 9].Enabled = false;
			}
		}

		/// <summary>
		/// Copies task rows 1..n of the first three columns into 0-based rows. A new array is built
		/// on every call, so the changes Niveau makes to it never reach the grid.
		/// </summary>
		public string[,] getValeurs()
		{ //Récupère les valeurs saisies dans le tableau
			tab = new string[n, 3];
			for (int k = 0; k < 3; k++)
			{
				for (i = 1; i <= n; i++)
				{
					tab[i - 1, k] = textBox[i, k].Text;
				}
			}
			return tab;
		}

		//pour débuter le calcul niveau 2

		void Place_Données()
		{
			for (int k = 0; k < 3; k++)
			{
				for (i = 1; i <= n; i++)
				{
					textBox[i, k].Text = tab1[i - 1, k];
				}
				// The inner loop always ends with i at n+1, so this fills the "α" row: name "α",
				// duration 0 and a note that it follows every task.
				if (i == n + 1)
				{
					if (k == 0)
					{
						textBox[i, k].Text = "α";
					}
					if (k == 1)
					{
						textBox[i, k].Text = "0";
					}
					if (k == 2)
					{
						textBox[i, k].Text = "toutes les tâches";
					}
				}
				textBox[i, k].Enabled = false;
			}
			// Précédents_immédiats must run before Niveau, because Niveau overwrites column 2 of
			// tab1 in place, and that column holds the predecessor lists read here.
			Précédents_immédiats(tab1);
			Niveau(tab1);
			// On rejected input the scheduling steps are skipped, so the result columns stay
			// empty.
			if (!getSaisieCorrecte())
				return;
			Début_tôt(tab1);
			Début_tard(tab1);
			Fin_tôt(tab1);
			Fin_tard(tab1);
			Marge_libre(tab1);
			Marge_totale(tab1);
		}

		/// <summary>
		/// Drops from each list any task that already appears in the list of another task in the
		/// same list. Example: A none, B "A", C "A,B". For C, B's list contains A, so A is marked
		/// '&amp;' and the result is "B". For "α" the list is every task name, so only tasks that
		/// no task lists as a predecessor are kept.
		/// </summary>
		void Précédents_immédiats(string[,] tablo)
		{ // Calcul les précédents immédiats
			//initialisations
			j = 3;
			im_précédents = new string[n + 1];
			for (i = 0; i < (n + 1); i++)
			{
				//Calcul les précédents immédiats
				string s = ""; // chaine pour saisir la liste des précedents d'une tache
				char[] c;
				if (i != n)
				{ //calcul pour les taches autres que la tache finale
					s = tablo[i, 2];
					c = tablo[i, 2].ToCharArray();
				}
				else
				{ //calcul uniquement pour la tache finale
					for (int k = 0; k < n; k++)
					{
						s = s + tablo[k, 0];
					}              
					c = s.ToCharArray();
				}
				int l = s.Length; //Longueur de la chaine s
				for (int k = 0; k < l; k++)
				{
					if (s[k] != ';' && s[k] != ',' && s[k] != '-')
					{ // on élimine les caractère de séparation
						char d = s[k];
						int e = 0;
						for (int r = 0; r < n; r++)
						{
							// Names are matched as one character. With no match, e stays 0 and the
							// first task's list is used.
							if (d.ToString() == tablo[r, 0])
							{
								e = r;
							}
						}
						string x = tablo[e, 2];
						int xl = x.Length;
						for (int y = 0; y < xl; y++)
						{
							for (int z = 0; z < l; z++)
							{
								if (x[y] == s[z] && x[y] != ' ')
								{
									c[z] = '&';
								}
							}
						}
					}
				}
				// Rebuilds the kept characters, adding a comma after each one not at the last
				// position of the original string.
				string ss = "";
				for (int z = 0; z < l; z++)
				{
					if (c[z] != ';' && c[z] != '&' && c[z] != ',')
					{
						ss += c[z].ToString();
						if (z != (l - 1))
						{
							ss += ",";
						}
					}
				}
				im_précédents[i] = ss;
			}
			// Written to column 3 for rows 1..n+1. The later steps read immediate predecessors
			// back from this column.
			for (int k = 1; k < (n + 2); k++)
			{
				textBox[k, j].Text = im_précédents[k - 1];
			}
		}

		/// <summary>
		/// Groups tasks into levels. Level 0 holds tasks with an empty or "-" list, and level l+1
		/// holds the tasks whose list empties once level l's names are removed. Example: A "-", B
		/// "A", C "A,B" gives "A", "B", "C" and niveau_taille 2.
		/// </summary>
		void Niveau(string[,] tablo)
		{//Fonction pour classer les différents niveaux
			// Each pass frees at least one task or returns, so l never exceeds n and only the
			// first entries are used.
			niveau = new string[9999];
			string[,] tableau = tablo;
			bool flag = true;
			int l = 0;
			string p = "";
			for (int k = 0; k < n; k++)
			{
				if (tableau[k, 2] == "" || tableau[k, 2] == "-")
				{
					p = p + tableau[k, 0];
					tableau[k, 2] = "&";
				}
			}
			if (p == "")
			{
				MessageBox01("Saisie erronée. RECOMMENCER.\nPour les taches sans précédents, laissez la colonne\ndes précédents vide ou mettez juste un tiret");
				return;
			}
			else
			{
				niveau[l] = p;
			}
			// Each pass removes the tasks of the last level from every predecessor list, and the
			// tasks left with an empty list form the next level. The loop stops once every task is
			// marked, or when a pass frees no task (a cycle or an unknown predecessor).
			do
			{
				flag = false;
				for (i = 0; i < n; i++)
				{
					string s = tableau[i, 2];
					char[] c = s.ToCharArray();
					int m = s.Length;
					for (int k = 0; k < m; k++)
					{
						for (int z = 0; z < niveau[l].Length; z++)
						{
							if (s[k] == niveau[l][z] && s[k] != ',')
							{
								c[k] = ' ';
							}
						}
					}
					string ss = "";
					for (int z = 0; z < m; z++)
					{
						if (c[z] != ' ' && c[z] != ',' && c[z] != ';' && c[z] != '-')
						{
							ss += c[z].ToString();
						}
					}
					tableau[i, 2] = ss;
				}
				// Freed tasks are marked "&" so that they stay out of later levels, since their
				// list is no longer empty.
				l++;
				p = "";
				for (int k = 0; k < n; k++)
				{
					if (tableau[k, 2] == "")
					{
						p = p + tableau[k, 0];
						tableau[k, 2] = "&";
					}
				}
				niveau[l] = p;
				for (int k = 0; k < n; k++)
				{
					if (tableau[k, 2] != "&")
					{
						flag = true;
					}
				}
				if (flag == true && p == "")
				{
					MessageBox01("Saisie erronée. RECOMMENCER.\nLes précédents forment une boucle ou\nnomment une tâche absente du tableau");
					niveau[0] = null; // aucun niveau n'est retenu
					return;
				}
			} while (flag == true);
			// niveau_taille is the index of the last level. When every task sits in level 0 it is
			// 1, and niveau[1] is empty.
			niveau_taille = l;
			for (int k = 0; k <= niveau_taille; k++)
			{
				niveau[k] = Mettre_Virgule(niveau[k]);
			}
		}

		public string Mettre_Virgule(string texte)
		{ // fonction permettant d'insérer des virgules entre chaque caractère de la chaine
			int a = texte.Length;
			// "ABC" becomes "A,B,C": length 3 gives 2*3-1 = 5 characters. An empty level, left
			// when every task is in level 0, stays empty.
			int b = System.Math.Max(2 * texte.Length - 1, 0);
			// c is the index of the next comma slot. It starts at -1 so that index 0 takes a
			// character, and e walks through texte.
			int c = -1;
			int e = 0;
			string texte_retour = "";

			char[] New_Texte = new char[b];
			for (int f = 0; f < b; f++)
			{
				if (f != c)
				{
					New_Texte[f] = texte[e];
					c = c + 2;
					e = e + 1;
				}
				else
				{
					New_Texte[f] = ',';
				}
			}
			for (int f = 0; f < b; f++)
			{
				texte_retour += New_Texte[f].ToString();
			}
			return texte_retour;
		}

		/// <summary>
		/// Early start is 0 for level 0. Every later task gets the largest early start plus
		/// duration among its immediate predecessors. Levels run in order, so each predecessor
		/// already has a value. Example: A 3 days, B 2 after A, C 4 after B gives A 0, B 3, C 5 and
		/// "α" 9.
		/// </summary>
		void Début_tôt(string[,] tablo)
		{// fonction pour calculer les débuts tôt
			j = 4;
			ddto = new string[n + 1];
			int l = niveau[0].Length;
			int e = 0, k = 0;
			for (int x = 0; x < l; x++)
			{ // initialisation a 0
				if (niveau[0][x] != ',')
				{
					char d = niveau[0][x];
					for (i = 0; i < n; i++)
					{
						if (d.ToString() == tablo[i, 0])
						{
							e = i;
						}
					}
					ddto[e] = "0";
				}
			}
			for (int z = 1; z <= niveau_taille; z++)
			{
				string niv1;
				if (z == niveau_taille)
				{
					// "α" follows every task but is not in niveau, so it is added to the last
					// level.
					niv1 = niveau[z] + ',' + "α";
				}
				else
				{
					niv1 = niveau[z];
				}
				l = niv1.Length;           //longueur de la chaine niveau
				for (int x = 0; x < l; x++)
				{
					if (niv1[x] != ',')
					{
						char d = niv1[x];

						// The search uses the grid's name column because "α" exists only there,
						// not in tablo.
						for (i = 1; i < n + 2; i++)
						{
							if (d.ToString() == textBox[i, 0].Text)
							{
								e = i - 1;
							}
						}
						string y = im_précédents[e];
						int lx = y.Length;
						int o = 0;
						int p = 0;
						k = 0;
						for (int q = 0; q < lx; q++)
						{
							if (y[q] != ',')
							{
								for (int r = 0; r < n; r++)
								{
									if (y[q].ToString() == tablo[r, 0])
									{
										o = r;
									}
								}
								p = int.Parse(tablo[o, 1]) + int.Parse(ddto[o]);
								if (p > k)
								{
									k = p;
								}
							}
						}
					}
					ddto[e] = k + "";
				}  // on écrit ddto[i] ici
			}
			for (int d = 1; d < (n + 2); d++)
			{
				textBox[d, j].Text = ddto[d - 1];
			}
		}

		/// <summary>
		/// Late start: "α" keeps its early start, then levels are walked from last to first so that
		/// every successor already has a value. Successors are the rows whose immediate-predecessor
		/// column contains the task's name. The late start is the smallest successor late start
		/// minus the task's own duration. In the example above: C 9-4 = 5, B 5-2 = 3, A 3-3 = 0.
		/// </summary>
		void Début_tard(string[,] tablo)
		{
			j = 5;
			ddta = new string[n + 1];
			int r = 0, e = 0, k = 0, d = 0, z = 0, l = 0, c = 0;
			string p, y;
			ddta[n] = ddto[n]; // pour la tache finale ddta est confondu avec ddto
			for (int i = niveau_taille; i >= 0; i--)
			{
				p = niveau[i];
				r = p.Length;
				for (int x = 0; x < r; x++)
				{
					if (p[x] != ',')
					{
						char q = p[x];
						y = "";
						for (d = 1; d < n + 2; d++)
						{
							if (q.ToString() == textBox[d, 0].Text)
							{
								e = d;
							}
						}
						for (d = 1; d < n + 2; d++)
						{
							string s = textBox[d, 3].Text;
							int t = s.Length;
							for (int u = 0; u < t; u++)
							{
								if (s[u] != ',')
								{
									if (q.ToString() == s[u].ToString())
									{
										y = y + textBox[d, 0].Text;
									}
								}
							}
						}
						k = y.Length;
						z = 0;
						l = 0;
						// c stays 0 for a task that no row lists as an immediate predecessor.
						c = 0;
						for (int o = 0; o < k; o++)
						{
							if (y[o] != ',')
							{
								for (int m = 1; m < n + 2; m++)
								{
									if (y[o].ToString() == textBox[m, 0].Text)
									{
										z = m - 1;
									}
								}

								l = int.Parse(ddta[z]) - int.Parse(textBox[e, 1].Text);
								if (o == 0)
								{
									c = l;
								}
								else
								{
									if (l < c)
									{
										c = l;
									}
								}
							}
						}
					}
					ddta[e - 1] = c + "";
				}
			}
			//écriture de ddta
			for (int i = 1; i < (n + 2); i++)
			{
				textBox[i, j].Text = ddta[i - 1];
			}
		}

		/// <summary>
		/// Early finish is early start plus duration. "α" has duration 0, so its value is the
		/// project length.
		/// </summary>
		void Fin_tôt(string[,] tablo)
		{
			j = 6;
			dfto = new string[n + 1];
			for (i = 1; i < n + 2; i++)
			{
				dfto[i - 1] = (int.Parse(ddto[i - 1]) + int.Parse(textBox[i, 1].Text)) + "";
			}
			for (i = 1; i < (n + 2); i++)
			{
				textBox[i, j].Text = dfto[i - 1];
			}
		}

		void Fin_tard(string[,] tablo)
		{
			j = 7;
			dfta = new string[n + 1];
			i = 1;
			do
			{
				string s = textBox[i, 0].Text;
				string y = "";
				// Same successor scan as in Début_tard: the names of the rows listing this task
				// are concatenated into y, one character each.
				for (int z = 1; z < n + 2; z++)
				{
					string tp = textBox[z, 3].Text;
					int tpl = tp.Length;
					for (int d = 0; d < tpl; d++)
					{
						if (tp[d] != ',')
						{
							if (s == tp[d].ToString())
							{
								y = y + textBox[z, 0].Text;
							}
						}
					}
				}
				int l = y.Length;
				int c = int.Parse(ddta[n]);
				int e = 0;
				for (int r = 0; r < (l); r++)
				{
					for (int x = 1; x < (n + 2); x++)
					{
						if (y[r].ToString() == textBox[x, 0].Text)
						{
							e = x - 1;
						}
					}
					// A task's late finish is the earliest late start among its successors; the
					// final task "α", which has none, finishes with the project.
					if (r == 0)
					{
						c = int.Parse(ddta[e]);

					}
					else
					{
						if (int.Parse(ddta[e]) < c)
						{
							c = int.Parse(ddta[e]);
						}
					}
				}
				dfta[i - 1] = c + "";
				i++;
			} while (i < n + 2);

			for (i = 1; i < n + 2; i++)
			{
				textBox[i, j].Text = dfta[i - 1];
			}
		}


		/// <summary>
		/// Free float is the smallest successor early start minus this task's early finish, or 0
		/// when there is no successor. Example: D of 1 day starting at 0, with successor C starting
		/// at 5, gives 5 - (0+1) = 4.
		/// </summary>
		void Marge_libre(string[,] tablo)
		{
			j = 8;
			marge_l = new string[n + 1];
			i = 1;
			do
			{
				string s = textBox[i, 0].Text;
				string tempo = "";
				for (int k = 1; k < n + 2; k++)
				{
					string tp = textBox[k, 3].Text;
					int tpl = tp.Length;
					for (int o = 0; o < tpl; o++)
					{
						if (tp[o] != ',')
						{
							if (s == tp[o].ToString())
							{
								tempo = tempo + textBox[k, 0].Text;
							}
						}
					}
				}
				int l = tempo.Length;
				int c = 0;
				int a = 0;
				int r = 0;
				for (int m = 0; m < (l); m++)
				{
					for (int x = 1; x < (n + 2); x++)
					{
						if (tempo[m].ToString() == textBox[x, 0].Text)
						{
							a = x - 1;
						}
					}
					r = int.Parse(ddto[a]) - (int.Parse(ddto[i - 1]) + int.Parse(textBox[i, 1].Text));
					if (m == 0)
					{
						c = r;

					}
					else
					{
						if (r < c)
						{
							c = r;
						}
					}
				}
				marge_l[i - 1] = c + "";
				i++;
			} while (i < n + 2);

			for (i = 1; i < n + 2; i++)
			{
				textBox[i, j].Text = marge_l[i - 1];
			}
		}

		/// <summary>
		/// Total float is late start minus early start. It is 0 for "α", whose late start is copied
		/// from its early start.
		/// </summary>
		void Marge_totale(string[,] tablo)
		{
			j = 9;
			marge_t = new string[n + 1];
			i = 1;
			do
			{
				marge_t[i - 1] = (int.Parse(ddta[i - 1]) - int.Parse(ddto[i - 1])) + "";
				i++;
			} while (i < n + 2);

			for (i = 1; i < n + 2; i++)
			{
				textBox[i, j].Text = marge_t[i - 1];
			}
		}

		// Niveau leaves level 0 empty, after its message, when every task has a predecessor or
		// when the predecessors can never be placed.
		public bool getSaisieCorrecte()
		{
			return niveau[0] != null;
		}

		/// <summary>
		/// Gives, for example, "Niveau 0 : A,B     Niveau 1 : C     " over levels 0..niveau_taille.
		/// </summary>
		public string getNiveaux()
		{
			string s = "";
			for (i = 0; i <= niveau_taille; i++)
			{
				s = s + "Niveau " + i + " : ";
				s = s + niveau[i] + "     ";
			}
			return s;
		}

		/// <summary>
		/// Lists every row whose early and late starts are equal, "α" included, each followed by "
		/// ; ".
		/// </summary>
		public string getTâchesCritiques()
		{
			string s = "";
			for (i = 1; i < n + 2; i++)
			{
				if (int.Parse(ddto[i - 1]) == int.Parse(ddta[i - 1]))
				{
					s = s + textBox[i, 0].Text;
					s = s + " ; ";
				}
			}
			return s;
		}
		/// <summary>
		/// Joins the zero-float tasks in row order, not level order, with " - ". The "α" row always
		/// qualifies, so the text ends with it and the closing note.
		/// </summary>
		public string getCheminCritique()
		{
			string s = "";
			for (i = 1; i < n + 2; i++)
			{
				if (int.Parse(ddto[i - 1]) == int.Parse(ddta[i - 1]))
				{
					s = s + textBox[i, 0].Text;
					if (i != (n + 1))
					{
						s = s + " - ";
					}
				}
				if (i == n + 1)
				{
					s = s + " avec 'α' une tâche de fin";
				}
			}
			return s;
		}
		/// <summary>
		/// The late start of "α", equal to its early start, which is the project length.
		/// </summary>
		public string getDurée()
		{
			string s = ddta[n] + "";
			return s;
		}

		//***********MessageBox**************************

		void MessageBox01(string texte)
		{
			// Alert titled ATTENTION with the given text; its OK button closes it.
			AlertDialog.Builder builder = new AlertDialog.Builder(cc);
			AlertDialog MessageBox = builder.Create();
			MessageBox.SetTitle("ATTENTION");
			MessageBox.SetIcon(Resource.Drawable.Attention);
			MessageBox.SetMessage(texte);
			MessageBox.SetButton("OK", (s, ev) => { MessageBox.Dismiss(); });
			MessageBox.Show();
		}
		//************************************************

		}
}
