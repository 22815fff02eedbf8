/*
 * Shows a calculator keypad in a dialog. The user builds an expression in the dialog's own edit
 * field, and once it checks out the expression is copied into an outside text field. The caller
 * creates the fragment with NewInstace, then sets the target field with getTextBox and the
 * restriction flag with getRestriction before the view is built, because OnCreateView reads the
 * flag through DoRestriction. Key presses go through inputText, InsérerFonction or Deleting, which
 * rebuild the text around the cursor. The confirm key hands the text to Machines and closes the
 * dialog only when its error log reads "Zero Error".
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;

namespace Hyper_Calculator
{
	public class fonctionsPadFragment : DialogFragment
	{
		//Déclaration des variables globales
		EditText textBox;
		/// <summary>
		/// When true, DoRestriction disables the X key. DoRestriction only runs inside
		/// OnCreateView, so the flag has to be set through getRestriction before the view is built;
		/// setting it afterwards leaves the X key as it is.
		/// </summary>
		bool restriction;
		/// <summary>
		/// Kept as a field rather than a local so that DoRestriction can reach the X key once
		/// OnCreateView has looked it up.
		/// </summary>
		Button buttonX;
		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}
		/// <summary>
		/// Attaches the bundle as the fragment's arguments; the target field and the restriction
		/// flag are supplied through getTextBox and getRestriction instead.
		/// </summary>
		public static fonctionsPadFragment NewInstace(Bundle bundle)//Création d'une nouvelle instance du FonctionsPad_Fragment
		{
			fonctionsPadFragment fragment = new fonctionsPadFragment();
			fragment.Arguments = bundle;
			return fragment;
		}
		/// <summary>
		/// The confirm handler writes the accepted expression into this field, so it must be set
		/// before the user confirms a valid expression.
		/// </summary>
		public void getTextBox(EditText tt)//Récupère la boîte texte à modifier
		{
			textBox = tt;
		}
		public void getRestriction(bool res)//Récupère les restrictions
		{
			restriction = res;
		}
		private void DoRestriction()//Méthode permettant d'appliquer les restrictions
		{
			if(restriction)
			{
				buttonX.Enabled = false;
			}
		}
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.fonctionsPad, container, false);
			//Récupération des ressources des composants du fragment
			var textBoxOpération = view.FindViewById<EditText>(Resource.Id.textView1);
			// The keypad is the only way to type into this field, so the soft keyboard stays
			// hidden.
			textBoxOpération.ShowSoftInputOnFocus = false;//La boîte texte ne montre pas le clavier lorsqu'elle est touchées

			// Focus with the cursor at 0 gives the insert and delete methods a valid SelectionEnd
			// before the first key press.
			textBoxOpération.RequestFocus();//La boîte texte reçoit le focus
			textBoxOpération.SetSelection(0);//La curseur est placé au début de la chaîne de caratère
			#region ButtonFonction
			Button ButtonPlus = view.FindViewById<Button>(Resource.Id.ButtonPlus);
			Button ButtonMoins = view.FindViewById<Button>(Resource.Id.ButtonMoins);
			Button ButtonMulti = view.FindViewById<Button>(Resource.Id.ButtonMulti);
			Button ButtonDiv = view.FindViewById<Button>(Resource.Id.ButtonDiv);
			Button ButtonParOuvre = view.FindViewById<Button>(Resource.Id.ButtonParOuvre);
			Button ButtonParFerme = view.FindViewById<Button>(Resource.Id.ButtonParFerme);
			Button ButtonFactorielle = view.FindViewById<Button>(Resource.Id.ButtonFactoriel);
			Button ButtonVirgule = view.FindViewById<Button>(Resource.Id.ButtonVirgule);
			Button Button0 = view.FindViewById<Button>(Resource.Id.Button0);
			Button ButtonDelete = view.FindViewById<Button>(Resource.Id.ButtonDelete);
			Button Button1 = view.FindViewById<Button>(Resource.Id.Button1);
			Button Button2 = view.FindViewById<Button>(Resource.Id.Button2);
			Button Button3 = view.FindViewById<Button>(Resource.Id.Button3);
			Button Button4 = view.FindViewById<Button>(Resource.Id.Button4);
			Button Button5 = view.FindViewById<Button>(Resource.Id.Button5);
			Button Button6 = view.FindViewById<Button>(Resource.Id.Button6);
			Button Button7 = view.FindViewById<Button>(Resource.Id.Button7);
			Button Button8 = view.FindViewById<Button>(Resource.Id.Button8);
			Button Button9 = view.FindViewById<Button>(Resource.Id.Button9);
			Button ButtonValider = view.FindViewById<Button>(Resource.Id.ButtonValider);
			buttonX = view.FindViewById<Button>(Resource.Id.ButtonX);
			// Runs right after buttonX is looked up, since DoRestriction needs that reference to
			// disable the key.
			DoRestriction();//Application des restrictions
			Button ButtonExpo = view.FindViewById<Button>(Resource.Id.ButtonExpo);
			Button ButtonLn = view.FindViewById<Button>(Resource.Id.ButtonLn);
			Button ButtonLog = view.FindViewById<Button>(Resource.Id.ButtonLog);
			Button ButtonCos = view.FindViewById<Button>(Resource.Id.ButtonCos);
			Button ButtonSin = view.FindViewById<Button>(Resource.Id.ButtonSin);
			Button ButtonTan = view.FindViewById<Button>(Resource.Id.ButtonTan);
			Button ButtonAcc = view.FindViewById<Button>(Resource.Id.ButtonAcc);
			Button ButtonAsin = view.FindViewById<Button>(Resource.Id.ButtonAsin);
			Button ButtonAtan = view.FindViewById<Button>(Resource.Id.ButtonAtan);
			Button ButtonChy = view.FindViewById<Button>(Resource.Id.ButtonChy);
			Button ButtonSHy = view.FindViewById<Button>(Resource.Id.ButtonShy);
			Button ButtonThy = view.FindViewById<Button>(Resource.Id.ButtonThy);
			Button ButtonPuissance = view.FindViewById<Button>(Resource.Id.ButtonPuissance);
			Button ButtonRac = view.FindViewById<Button>(Resource.Id.ButtonRac);
			Button ButtonPi = view.FindViewById<Button>(Resource.Id.ButtonPi);
			Button ButtonE = view.FindViewById<Button>(Resource.Id.ButtonE);
			#endregion
			#region ButtonEvents
			// An empty field does nothing. Otherwise a new Machines is given the text; only the
			// exact error string "Zero Error" copies the text to the outside field and closes the
			// dialog. Any other string turns the text red and keeps the dialog open for editing.
			ButtonValider.Click += delegate
			{
				if (textBoxOpération.Text != "")
				{
					Machines machines = new Machines();//création de la machine permettant d'évaluer l'expression
					machines.setOpération(textBoxOpération.Text);
					string error = machines.getErrorLog();
					if (error == "Zero Error")
					{
						textBox.Text = textBoxOpération.Text;
						Dismiss();
					}
					else
					textBoxOpération.SetTextColor(Color.Red);
				}
			};
			// Digit keys, like the plus and minus keys, insert at the cursor with no check, so
			// they are accepted on an empty field.
			Button0.Click += delegate
			{
				inputText(textBoxOpération, "0");
			};
			Button1.Click += delegate
			{
				inputText(textBoxOpération, "1");
			};
			Button2.Click += delegate
			{
				inputText(textBoxOpération, "2");
			};
			Button3.Click += delegate
			{
				inputText(textBoxOpération, "3");
			};
			Button4.Click += delegate
			{
				inputText(textBoxOpération, "4");
			};
			Button5.Click += delegate
			{
				inputText(textBoxOpération, "5");
			};
			Button6.Click += delegate
			{
				inputText(textBoxOpération, "6");
			};
			Button7.Click += delegate
			{
				inputText(textBoxOpération, "7");
			};
			Button8.Click += delegate
			{
				inputText(textBoxOpération, "8");
			};
			Button9.Click += delegate
			{
				inputText(textBoxOpération, "9");
			};
			ButtonDelete.Click += delegate
			{
				
				// A failed confirm turns the text red and only this key resets it to black, so
				// typing other keys after an error keeps the red colour until a deletion.
				textBoxOpération.SetTextColor(Color.Black);
				Deleting(textBoxOpération);
			};
			ButtonPlus.Click += delegate
			{
				inputText(textBoxOpération, "+");
			};
			ButtonMoins.Click += delegate
			{
				inputText(textBoxOpération, "-");
			};
			// Division, multiplication, closing parenthesis, factorial and power are ignored on an
			// empty field. The check is on the whole text, not the cursor, so they can still land
			// at position 0 of a non-empty text.
			ButtonDiv.Click += delegate
			{
				if (textBoxOpération.Text != "")
				{
					inputText(textBoxOpération, "/");
				}
			};
			ButtonMulti.Click += delegate
			{
				if (textBoxOpération.Text != "")
				{
					inputText(textBoxOpération, "*");
				}
			};
			// On an empty field a leading 0 is added, so the first press gives "0," rather than a
			// bare comma; otherwise only "," is inserted, whatever precedes the cursor.
			ButtonVirgule.Click += delegate
			{
				if (textBoxOpération.Text != "")
				{
					inputText(textBoxOpération, ",");
				}
				else
					inputText(textBoxOpération, "0,");
			};
			ButtonParOuvre.Click += delegate
			{
				// Looks at the character just before the cursor. After a digit, X, Y, !, ) or π an
				// implicit product is written, e.g. "2" with the cursor at the end becomes "2*(";
				// after an operator or with the cursor at 0, only "(" is added.
				int position = textBoxOpération.SelectionEnd - 1;
				if (textBoxOpération.Text == "" || position < 0)
				{
					inputText(textBoxOpération, "(");
				}
				else
				{
					if (textBoxOpération.Text[position] == 'X' ||
						textBoxOpération.Text[position] == 'Y' ||
						textBoxOpération.Text[position] == '!' ||
						textBoxOpération.Text[position] == ')' ||
						textBoxOpération.Text[position] == '0' ||
						textBoxOpération.Text[position] == '1' ||
						textBoxOpération.Text[position] == '2' ||
						textBoxOpération.Text[position] == '3' ||
						textBoxOpération.Text[position] == '4' ||
						textBoxOpération.Text[position] == '5' ||
						textBoxOpération.Text[position] == '6' ||
						textBoxOpération.Text[position] == '7' ||
						textBoxOpération.Text[position] == '8' ||
						textBoxOpération.Text[position] == '9' ||
						textBoxOpération.Text[position] == 'π')
					{
						inputText(textBoxOpération, "*(");
					}
					else
						inputText(textBoxOpération, "(");
				}
			};
			ButtonParFerme.Click += delegate
			{
				if (textBoxOpération.Text != "")
				{
					inputText(textBoxOpération, ")");
				}
			};
			ButtonFactorielle.Click += delegate
			{
				if (textBoxOpération.Text != "")
				{
					inputText(textBoxOpération, "!");
				}
			};
			// Function keys go through InsérerFonction, which applies the same implicit '*' rule
			// as the opening parenthesis key.
			ButtonExpo.Click += delegate
			{
				InsérerFonction(textBoxOpération, "expo(");
			};
			ButtonLn.Click += delegate
			{
				InsérerFonction(textBoxOpération, "ln(");
			};
			ButtonLog.Click += delegate
			{
				InsérerFonction(textBoxOpération, "log(");
			};
			ButtonCos.Click += delegate
			{
				InsérerFonction(textBoxOpération, "Cos(");
			};
			ButtonSin.Click += delegate
			{
				InsérerFonction(textBoxOpération, "Sin(");
			};
			ButtonTan.Click += delegate
			{
				InsérerFonction(textBoxOpération, "Tan(");
			};
			ButtonAcc.Click += delegate
			{
				InsérerFonction(textBoxOpération, "Arccos(");
			};
			ButtonAsin.Click += delegate
			{
				InsérerFonction(textBoxOpération, "Arcsin(");
			};
			ButtonAtan.Click += delegate
			{
				InsérerFonction(textBoxOpération, "Arctan(");
			};
			ButtonChy.Click += delegate
			{
				InsérerFonction(textBoxOpération, "CosH(");
			};
			ButtonSHy.Click += delegate
			{
				InsérerFonction(textBoxOpération, "SinH(");
			};
			ButtonThy.Click += delegate
			{
				InsérerFonction(textBoxOpération, "TanH(");
			};
			ButtonPuissance.Click += delegate
			{
				if (textBoxOpération.Text != "")
				{
					inputText(textBoxOpération, "^");
				}
			};
			ButtonRac.Click += delegate
			{
				InsérerFonction(textBoxOpération, "√(");
			};
			// π and X are inserted like functions, so "2" followed by π gives "2*π".
			ButtonPi.Click += delegate
			{
				InsérerFonction(textBoxOpération, "π");
			};
			buttonX.Click += delegate
			{
				InsérerFonction(textBoxOpération, "X");
			};
			ButtonE.Click += delegate
			{
				// With an empty field or the cursor at 0, "1E" is written so the marker has a
				// leading number. After a digit, X, Y or π only "E" is appended ("5" gives "5E"),
				// and after '!' it writes "*1E" ("3!" gives "3!*1E"). Any other character, ')'
				// included, gets "1E", so ")" gives ")1E".
				int position = textBoxOpération.SelectionEnd - 1;
				if (textBoxOpération.Text == "" || position < 0)
				{
					inputText(textBoxOpération, "1E");
				}
				else
				{
					if(textBoxOpération.Text[position] != '!' &&
						textBoxOpération.Text[position] != 'X' &&
						textBoxOpération.Text[position] != 'Y' &&
						textBoxOpération.Text[position] != '0' &&
						textBoxOpération.Text[position] != '1' &&
						textBoxOpération.Text[position] != '2' &&
						textBoxOpération.Text[position] != '3' &&
						textBoxOpération.Text[position] != '4' &&
						textBoxOpération.Text[position] != '5' &&
						textBoxOpération.Text[position] != '6' &&
						textBoxOpération.Text[position] != '7' &&
						textBoxOpération.Text[position] != '8' &&
						textBoxOpération.Text[position] != '9' &&
						textBoxOpération.Text[position] != 'π')
					{
						inputText(textBoxOpération, "1E");
					}
					else
						if (textBoxOpération.Text[position] == '!')
							inputText(textBoxOpération, "*1E");
						else
							inputText(textBoxOpération, "E");
				}
			};
			#endregion
			// Settings for the dialog hosting this fragment: no title bar, and a touch outside
			// does not close it, so the dialog closes only through Dismiss on a valid confirm.
			Dialog.Window.RequestFeature(WindowFeatures.NoTitle);//Pas de Titre
			Dialog.SetCanceledOnTouchOutside(false);//Le dialog ne peut pas être fermé par un touché en dehors du composant

			return view;
		}
		/// <summary>
		/// Inserts a function name, constant or variable at the cursor. With an empty field or the
		/// cursor at 0, signe goes in as is. Otherwise a '*' is put in front when the previous
		/// character is a digit, X, Y, !, ) or π, so "3" then "ln(" gives "3*ln(".
		/// </summary>
		private void InsérerFonction(EditText te, string signe)
		{

			if (te.Text == "" || te.SelectionEnd < 1)
			{
				inputText(te, signe);
			}
			else
			{
				int position = te.SelectionEnd - 1;
				if (te.Text[position] == 'Y' ||
						te.Text[position] == 'X' ||
						te.Text[position] == '!' ||
						te.Text[position] == ')' ||
						te.Text[position] == '0' ||
						te.Text[position] == '1' ||
						te.Text[position] == '2' ||
						te.Text[position] == '3' ||
						te.Text[position] == '4' ||
						te.Text[position] == '5' ||
						te.Text[position] == '6' ||
						te.Text[position] == '7' ||
						te.Text[position] == '8' ||
						te.Text[position] == '9' ||
						te.Text[position] == 'π')
				{
					inputText(te, "*" + signe);
				}
				else
					inputText(te, signe);
			}
		}
		/// <summary>
		/// Rebuilds the text as the characters before SelectionEnd, then the new text, then the
		/// rest, and moves the cursor past the insert. Example: "12" with the cursor at 1 and text
		/// "+" gives "1+2" with the cursor at 2. Only SelectionEnd is read, so a selected range is
		/// kept and the text goes after it.
		/// </summary>
		private void inputText(EditText textBox, string text)//Méthode permettant d'écrire les chaines de caractères
		{
			
			if (textBox.Text.Length > 0)
			{
				int size = textBox.Text.Length;//Récupère la taille de la chaine de caractère original
				char[] t = textBox.Text.ToCharArray();//Transforme la chaine de caractère en un tableau de caractères
				string Strtemp = "";
				int Start = textBox.SelectionEnd;//Récupère la position du nouveau text
				int End = Start - 1;//Récupère la position de la fin du text avant le nouveau text
				for (int i = 0; i <= End; i++)//Prendre la chaine de caractères avant la position du curseur
				{
					Strtemp += t[i].ToString();
				}
				Strtemp += text;//Ajoute la nouvelle chaine de caractère
				for (int i = End + 1; i < size; i++)//Prendre la chaine de caractère après la position du curseur
				{
					Strtemp += t[i].ToString();
				}
				textBox.Text = Strtemp;//Reconstitue la chaine de caractère
				textBox.RequestFocus();
				textBox.SetSelection(Start + text.Length);
			}
			else
			{
				// With an empty field the text is simply appended and the cursor placed at its
				// end.
				textBox.Text += text;//Ajoute la nouvelle chaine de caractère
				textBox.RequestFocus();
				textBox.SetSelection(textBox.Text.Length);
			}
		}
		/// <summary>
		/// Removes the one character just before the cursor and leaves the cursor where it stood;
		/// with the cursor at 0 nothing changes. Example: "1+2" with the cursor at 2 gives "12"
		/// with the cursor at 1.
		/// </summary>
		private void Deleting(EditText textBox)
		{
			if (textBox.SelectionEnd >= 1)
			{
				int size = textBox.Text.Length;//Récupère la taille de la chaine de caractère original
				char[] t = textBox.Text.ToCharArray();//Transforme la chaine de caractère en un tableau de caractères
				string Strtemp = "";
				int Start = textBox.SelectionEnd;//Récupère la position du curseur
				int End = Start - 1;//Récupère la position du caractère à supprimer
				// The loop stops before End, so the character at End, the one left of the cursor,
				// is the one dropped.
				for (int i = 0; i < End; i++)//Prendre la chaine de caractères avant la position du curseur
				{
					Strtemp += t[i].ToString();
				}
				for (int i = End + 1; i < size; i++)//Prendre la chaine de caractère après la position du curseur
				{
					Strtemp += t[i].ToString();
				}
				textBox.Text = Strtemp;//Reconstitue la chaine de caractère
				textBox.RequestFocus();
				textBox.SetSelection(End);
			}
		}
	}
}
