namespace Hyper_Calculator {
  using Android.App;

  using Android.Content;

  using Android.OS;

  using Android.Widget;


  using System;


  using System.Linq;


  using System.Security.Cryptography;

  using System.IO;



  using Android.Graphics;

  using System.Timers;


  using Android.Views;

  public class enregistreformuleFragment: Fragment {
    /// <summary>
    /// Every saved formula goes to this one path on shared storage, and OnFormLoad counts entries
    /// in the same file, so both must keep using this field.
    /// </summary>
    private string path_Of_File = Android.OS.Environment.GetExternalStoragePublicDirectory("formula.Rix").ToString();
    private Context cnt;
    private EditText textBoxOpération;
    /// <summary>
    /// Which pad is showing: 0 for the digit pad, 1 for the function pad. Only the Image button
    /// changes it, and it starts at 0.
    /// </summary>
    private int pas;

    /// <summary>
    /// Count of entries already in the file. Save increments it before writing, so it is also the
    /// number given to the next formula.
    /// </summary>
    private int nmbre_elemnt;

//On démarre l'activité
    public override void OnCreate(Bundle savedInstanceState) {
      base.OnCreate(savedInstanceState);
    }

    /// <summary>
    /// Builds the input screen and wires every key to a routine that edits textBoxOpération at the
    /// cursor.
    /// </summary>
    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
      View view = inflater.Inflate(Resource.Layout.enregistreformuleForm, container, false);

      cnt = container.Context;

      // The existing entries are counted here, before any Save handler is wired, so the first
      // formula saved in this session continues the numbering already in the file.
      OnFormLoad();

      textBoxOpération = view.FindViewById<EditText>(Resource.Id.textBoxOpération);

      // The text box still takes focus and shows a cursor, but input comes only from the on-screen
      // keys, never from the system keyboard.
      textBoxOpération.ShowSoftInputOnFocus = false; // on désactive l'ouverture du clavier

      textBoxOpération.RequestFocus(); //on donne le focus à la zone textBoxOpération

      // Starting the cursor at 0 keeps SelectionEnd valid for the first insert through inputText.
      textBoxOpération.SetSelection(0); // On met le curseur en zone de saisie au debut.

      Button buttonPlus = view.FindViewById<Button>(Resource.Id.buttonPlus); //On lie le bouton rectangulaire avec le fichier

      Button buttonMoins = view.FindViewById<Button>(Resource.Id.buttonMoins); //On lie le bouton rectangulaire avec le fichier

      Button buttonFois = view.FindViewById<Button>(Resource.Id.buttonFois); //On lie le bouton rectangulaire avec le fichier

      Button buttonDiviser = view.FindViewById<Button>(Resource.Id.buttonDiviser); //On lie le bouton rectangulaire avec le fichier

      Button buttonParenOuv = view.FindViewById<Button>(Resource.Id.ParenOuv); //On lie le bouton rectangulaire avec le fichier

      Button buttonParenFerm = view.FindViewById<Button>(Resource.Id.ParenFerm); //On lie le bouton rectangulaire avec le fichier

      Button buttonExclammation = view.FindViewById<Button>(Resource.Id.Exclamation); //On lie le bouton rectangulaire avec le fichier

      Button buttonFoctionImage = view.FindViewById<Button>(Resource.Id.fonctionbuttonimage); //On lie le bouton rectangulaire avec le fichier

      Button FoctionRac = view.FindViewById<Button>(Resource.Id.fonctionbuttonrac); //On lie le bouton rectangulaire avec le fichier

      Button FoctionPI = view.FindViewById<Button>(Resource.Id.fonctionbuttonpi); //On lie le bouton rectangulaire avec le fichier

      Button fonctionbuttonexponent = view.FindViewById<Button>(Resource.Id.fonctionbuttonexponent); //On lie le bouton rectangulaire avec le fichier

      Button fonctionbuttonpower = view.FindViewById<Button>(Resource.Id.fonctionbuttonpower); //On lie le bouton rectangulaire avec le fichier

      Button fonctionbuttonexpo = view.FindViewById<Button>(Resource.Id.fonctionbuttonexpo); //On lie le bouton rectangulaire avec le fichier

      Button fonctionbuttonln = view.FindViewById<Button>(Resource.Id.fonctionbuttonln); //On lie le bouton rectangulaire avec le fichier

      Button fonctionbuttonlog = view.FindViewById<Button>(Resource.Id.fonctionbuttonlog); //On lie le bouton rectangulaire avec le fichier

      Button fonctionbuttonCos = view.FindViewById<Button>(Resource.Id.fonctionbuttonCos); //On lie le bouton rectangulaire avec le fichier

      Button fonctionbuttonSin = view.FindViewById<Button>(Resource.Id.fonctionbuttonSin); //On lie le bouton rectangulaire avec le fichier

      Button fonctionbuttonTan = view.FindViewById<Button>(Resource.Id.fonctionbuttonTan); //On lie le bouton rectangulaire avec le fichier

      Button fonctionbuttonArccos = view.FindViewById<Button>(Resource.Id.fonctionbuttonArccos); //On lie le bouton rectangulaire avec le fichier

      Button fonctionbuttonArcsin = view.FindViewById<Button>(Resource.Id.fonctionbuttonArcsin); //On lie le bouton rectangulaire avec le fichier

      Button fonctionbuttonArctan = view.FindViewById<Button>(Resource.Id.fonctionbuttonArctan); //On lie le bouton rectangulaire avec le fichier

      Button fonctionbuttoncosH = view.FindViewById<Button>(Resource.Id.fonctionbuttoncosH); //On lie le bouton rectangulaire avec le fichier

      Button fonctionbuttonsinH = view.FindViewById<Button>(Resource.Id.fonctionbuttonsinH); //On lie le bouton rectangulaire avec le fichier

      Button fonctionbuttontanH = view.FindViewById<Button>(Resource.Id.fonctionbuttontanH); //On lie le bouton rectangulaire avec le fichier

      Button button0 = view.FindViewById<Button>(Resource.Id.button0); //On lie le bouton rectangulaire avec le fichier

      Button button1 = view.FindViewById<Button>(Resource.Id.button1); //On lie le bouton rectangulaire avec le fichier

      Button button2 = view.FindViewById<Button>(Resource.Id.button2); //On lie le bouton rectangulaire avec le fichier

      Button button3 = view.FindViewById<Button>(Resource.Id.button3); //On lie le bouton rectangulaire avec le fichier

      Button button4 = view.FindViewById<Button>(Resource.Id.button4); //On lie le bouton rectangulaire avec le fichier

      Button button5 = view.FindViewById<Button>(Resource.Id.button5); //On lie le bouton rectangulaire avec le fichier

      Button button6 = view.FindViewById<Button>(Resource.Id.button6); //On lie le bouton rectangulaire avec le fichier

      Button button7 = view.FindViewById<Button>(Resource.Id.button7); //On lie le bouton rectangulaire avec le fichier

      Button button8 = view.FindViewById<Button>(Resource.Id.button8); //On lie le bouton rectangulaire avec le fichier

      Button button9 = view.FindViewById<Button>(Resource.Id.button9); //On lie le bouton rectangulaire avec le fichier

      Button buttonvirgule = view.FindViewById<Button>(Resource.Id.buttonvirgule); //On lie le bouton rectangulaire avec le fichier

      Button buttonDel = view.FindViewById<Button>(Resource.Id.buttonDel); //On lie le bouton rectangulaire avec le fichier

      Button B_G10 = view.FindViewById<Button>(Resource.Id.B_G10); //On lie le bouton rectangulaire avec le fichier

      Button B_G11 = view.FindViewById<Button>(Resource.Id.B_G11); //On lie le bouton rectangulaire avec le fichier

      Button B_G12 = view.FindViewById<Button>(Resource.Id.B_G12); //On lie le bouton rectangulaire avec le fichier

      Button B_G13 = view.FindViewById<Button>(Resource.Id.B_G13); //On lie le bouton rectangulaire avec le fichier

      Button B_G14 = view.FindViewById<Button>(Resource.Id.B_G14); //On lie le bouton rectangulaire avec le fichier

      Button B_G15 = view.FindViewById<Button>(Resource.Id.B_G15); //On lie le bouton rectangulaire avec le fichier

      Button B_G16 = view.FindViewById<Button>(Resource.Id.B_G16); //On lie le bouton rectangulaire avec le fichier

      Button B_G17 = view.FindViewById<Button>(Resource.Id.B_G17); //On lie le bouton rectangulaire avec le fichier

      Button B_G20 = view.FindViewById<Button>(Resource.Id.B_G20); //On lie le bouton rectangulaire avec le fichier

      Button B_G21 = view.FindViewById<Button>(Resource.Id.B_G21); //On lie le bouton rectangulaire avec le fichier

      LinearLayout layoutButtonPad = view.FindViewById<LinearLayout>(Resource.Id.layoutButtonPad); //On lie le layout avec le fichier

      RelativeLayout layoutFonctionsPad = view.FindViewById<RelativeLayout>(Resource.Id.layoutFonctionsPad); //On lie le layout avec le fichier

      //Au click du bouton "Plus" , la fonction Plus est lancée...
      buttonPlus.Click += delegate {
        Plus();
      };

      //Au click du bouton "Moins" , la fonction Moins est lancée...
      buttonMoins.Click += delegate {
        Moins();
      };

      //Au click du bouton "Fois" , la fonction Fois est lancée...
      buttonFois.Click += delegate {
        Fois();
      };

      //Au click du bouton "Diviser" , la fonction Diviser est lancée...
      buttonDiviser.Click += delegate {
        Diviser();
      };

      //Au click du bouton "Parenthèse Ouvrante" , la fonction ParenOuv est lancée...
      buttonParenOuv.Click += delegate {
        ParenOuv();
      };

      //Au click du bouton "Parenthèse Fermante" , la fonction ParenFerm est lancée...
      buttonParenFerm.Click += delegate {
        ParenFerm();
      };

      //Au click du bouton "Puissance" , le signe "^" est inséré...
      fonctionbuttonpower.Click += delegate {
        inputText(textBoxOpération, "^");
      };

      //Au click du bouton "Racine carrée" , la fonction fonc est lancée...
      FoctionRac.Click += delegate {
        fonc("√(");
      };

      //Au click du bouton "PI" , la fonction fonc est lancée...
      FoctionPI.Click += delegate {
        fonc("π");
      };

      //Au click du bouton "Exp" , la fonction Exp est lancée...
      fonctionbuttonexponent.Click += delegate {
        Exp();
      };

      //Au click du bouton "Factorial" , la fonction Exclammation est lancée...
      buttonExclammation.Click += delegate {
        Exclammation();
      };

      //Au click du bouton "Image", on bascule entre le pavé des chiffres et le pavé des fonctions...
      buttonFoctionImage.Click += delegate {
        // The value flips between 0 and 1 and the matching pad is shown. Any other value of pas
        // would make this button do nothing.
        if (pas == 0) {
          layoutButtonPad.Visibility = ViewStates.Gone;
          layoutFonctionsPad.Visibility = ViewStates.Visible;
          pas = 1;
        } else if (pas == 1) {
          layoutButtonPad.Visibility = ViewStates.Visible;
          layoutFonctionsPad.Visibility = ViewStates.Gone;
          pas = 0;
        }

      };

      //Au click du bouton "Expo" , la fonction fonc est lancée...
      fonctionbuttonexpo.Click += delegate {
        fonc("expo(");
      };

      //Au click du bouton "Ln" , la fonction fonc est lancée...
      fonctionbuttonln.Click += delegate {
        fonc("ln(");
      };

      //Au click du bouton "Log" , la fonction fonc est lancée...
      fonctionbuttonlog.Click += delegate {
        fonc("log(");
      };

      //Au click du bouton "Cos" , la fonction fonc est lancée...
      fonctionbuttonCos.Click += delegate {
        fonc("Cos(");
      };

      //Au click du bouton "Sin" , la fonction fonc est lancée...
      fonctionbuttonSin.Click += delegate {
        fonc("Sin(");
      };

      //Au click du bouton "Tan" , la fonction fonc est lancée...
      fonctionbuttonTan.Click += delegate {
        fonc("Tan(");
      };

      //Au click du bouton "ArcCos" , la fonction fonc est lancée...
      fonctionbuttonArccos.Click += delegate {
        fonc("Arccos(");
      };

      //Au click du bouton "ArcSin" , la fonction fonc est lancée...
      fonctionbuttonArcsin.Click += delegate {
        fonc("Arcsin(");
      };

      //Au click du bouton "ArcTan" , la fonction fonc est lancée...
      fonctionbuttonArctan.Click += delegate {
        fonc("Arctan(");
      };

      //Au click du bouton "CosH" , la fonction fonc est lancée...
      fonctionbuttoncosH.Click += delegate {
        fonc("CosH(");
      };

      //Au click du bouton "SinH" , la fonction fonc est lancée...
      fonctionbuttonsinH.Click += delegate {
        fonc("SinH(");
      };

      //Au click du bouton "TanH" , la fonction fonc est lancée...
      fonctionbuttontanH.Click += delegate {
        fonc("TanH(");
      };

      //Au click du bouton "0" , le chiffre est inséré...
      button0.Click += delegate {
        inputText(textBoxOpération, "0");
      };

      //Au click du bouton "1" , le chiffre est inséré...
      button1.Click += delegate {
        inputText(textBoxOpération, "1");
      };

      //Au click du bouton "2" , le chiffre est inséré...
      button2.Click += delegate {
        inputText(textBoxOpération, "2");
      };

      //Au click du bouton "3" , le chiffre est inséré...
      button3.Click += delegate {
        inputText(textBoxOpération, "3");
      };

      //Au click du bouton "4" , le chiffre est inséré...
      button4.Click += delegate {
        inputText(textBoxOpération, "4");
      };

      //Au click du bouton "5" , le chiffre est inséré...
      button5.Click += delegate {
        inputText(textBoxOpération, "5");
      };

      //Au click du bouton "6" , le chiffre est inséré...
      button6.Click += delegate {
        inputText(textBoxOpération, "6");
      };

      //Au click du bouton "7" , le chiffre est inséré...
      button7.Click += delegate {
        inputText(textBoxOpération, "7");
      };

      //Au click du bouton "8" , le chiffre est inséré...
      button8.Click += delegate {
        inputText(textBoxOpération, "8");
      };

      //Au click du bouton "9" , le chiffre est inséré...
      button9.Click += delegate {
        inputText(textBoxOpération, "9");
      };

      //Au click du bouton "virgule" , la fonction Virgule est lancée...
      buttonvirgule.Click += delegate {
        Virgule();
      };

      //Au click du bouton "delete" , la fonction Deleting est lancée...
      buttonDel.Click += delegate {
        Deleting(textBoxOpération);
      };

      //Au click du bouton "M", la fonction B_G est lancée...
      B_G10.Click += delegate {
        B_G("M");
      };

      //Au click du bouton "N", la fonction B_G est lancée...
      B_G11.Click += delegate {
        B_G("N");
      };

      //Au click du bouton "R", la fonction B_G est lancée...
      B_G12.Click += delegate {
        B_G("R");
      };

      //Au click du bouton "U", la fonction B_G est lancée...
      B_G13.Click += delegate {
        B_G("U");
      };

      //Au click du bouton "V", la fonction B_G est lancée...
      B_G14.Click += delegate {
        B_G("V");
      };

      //Au click du bouton "W", la fonction B_G est lancée...
      B_G15.Click += delegate {
        B_G("W");
      };

      //Au click du bouton "X", la fonction B_G est lancée...
      B_G16.Click += delegate {
        B_G("X");
      };

      //Au click du bouton "Y", la fonction B_G est lancée...
      B_G17.Click += delegate {
        B_G("Y");
      };

      //Au click du bouton "RESET", la zone de saisie est vidée...
      B_G21.Click += delegate {
        textBoxOpération.Text = "";
      };

      //Au click du bouton "Save", la formule est enregistrée...
      B_G20.Click += delegate {
        // An empty box is refused with a warning, so no entry with an empty formula is written and
        // the counter does not move.
        if (textBoxOpération.Text == "") {
          MessageBox("Aucune formule saisie. Réessayer");
          return;
        }
        // An I/O error from Save is shown instead of the confirmation, and its number is not used.
        try {
          Save(textBoxOpération.Text);
        } catch (Exception e) {
          nmbre_elemnt--;
          MessageBox(e.Message);
          return;
        }
        MessageBox02("Formule enrégistrée");
      };

      return view;
    }

    /// <summary>
    /// Information dialog for a successful save. It uses the hosting Activity as context, so the
    /// fragment must be attached when this is called.
    /// </summary>
    private void MessageBox02(string texte) {
      // On instancie l'object AlertDialog.Builder et on passe en argument notre activité
      // on crée la boite de dialogue depuis le Builder grâce à la méthode Create()
      // on met un titre et un icone
      // on lui attribut un message
      // on ajoute un bouton OK
      // on affiche la boite créée à l'écran 

      Context ctxt = this.Activity;

      var build = new AlertDialog.Builder(ctxt);
      var MessageBox = build.Create();
      MessageBox.SetTitle("INFORMATION");
      MessageBox.SetIcon(Resource.Drawable.Information2);
      MessageBox.SetMessage(texte);
      MessageBox.SetButton("OK", (s, ev) => {
        MessageBox.Dismiss();
      });
      MessageBox.Show();
    }

    /// <summary>
    /// Adds one record to the end of the file. BinaryWriter.Write(string) puts a length prefix
    /// before the text, and that is what lets BinaryReader.ReadString in OnFormLoad count one entry
    /// per call.
    /// </summary>
    private void Save(String text) {
      // The counter goes up before the write. After an empty file, the first entry is numbered 1.
      // With 3 entries already counted, the next one is written as "4&formula&".
      nmbre_elemnt++;
      using (var writer = new BinaryWriter(new FileStream(path_Of_File, FileMode.Append))) {
        // The form is number&formula&CRLF. The formula text is placed between the separators with
        // no check for '&'.
        string contenu = nmbre_elemnt + "&" + text + "&" + '\r' + '\n';
        // The extra '\n' is part of the same length-prefixed string, so it still counts as one
        // record when the file is read back.
        writer.Write(contenu + '\n');
      }
    }

    private void Plus() {
      InsérerOpérateur(textBoxOpération, "+");
    }

    /// <summary>
    /// Operators are inserted at the cursor as they are, with no check on the character before
    /// them.
    /// </summary>
    private void InsérerOpérateur(EditText textBoxOpération, string signe) {
      inputText(textBoxOpération, signe);
    }

    private void Moins() {
      InsérerOpérateur(textBoxOpération, "-");
    }

    private void Fois() {
      InsérerOpérateur(textBoxOpération, "*");
    }

    private void Diviser() {
      InsérerOpérateur(textBoxOpération, "/");
    }

    private void ParenOuv() {
      InsérerParenthèse(textBoxOpération);
    }

    /// <summary>
    /// Inserts an opening parenthesis and adds an implied product. If the character before the
    /// cursor is a digit, π, '!', ')' or a capital letter other than H, the inserted text is "*(".
    /// For example, "2" becomes "2*(".
    /// </summary>
    private void InsérerParenthèse(EditText textBoxOpération) {
      // This index is the character just before the cursor. If it is -1, the cursor is at the
      // start, the lookup is skipped, and a plain "(" is inserted.
      int selectionStart = textBoxOpération.SelectionEnd - 1;

      if (textBoxOpération.Text == "" || selectionStart < 0) {
        inputText(textBoxOpération, "(");

      } else if ((textBoxOpération.Text[selectionStart] == 'A') || (textBoxOpération.Text[selectionStart] == 'B') || (textBoxOpération.Text[selectionStart] == 'C') || (textBoxOpération.Text[selectionStart] == 'D') || (textBoxOpération.Text[selectionStart] == 'E') || (textBoxOpération.Text[selectionStart] == 'F') || (textBoxOpération.Text[selectionStart] == 'G') || (textBoxOpération.Text[selectionStart] == 'I') || (textBoxOpération.Text[selectionStart] == 'J') || (textBoxOpération.Text[selectionStart] == 'K') || (textBoxOpération.Text[selectionStart] == 'L') || (textBoxOpération.Text[selectionStart] == 'M') || (textBoxOpération.Text[selectionStart] == 'N') || (textBoxOpération.Text[selectionStart] == 'O') || (textBoxOpération.Text[selectionStart] == 'P') || (textBoxOpération.Text[selectionStart] == 'Q') || (textBoxOpération.Text[selectionStart] == 'R') || (textBoxOpération.Text[selectionStart] == 'S') || (textBoxOpération.Text[selectionStart] == 'T') || (textBoxOpération.Text[selectionStart] == 'U') || (textBoxOpération.Text[selectionStart] == 'V') || (textBoxOpération.Text[selectionStart] == 'W') || (textBoxOpération.Text[selectionStart] == 'X') || (textBoxOpération.Text[selectionStart] == 'Y') || (textBoxOpération.Text[selectionStart] == 'Z') || (textBoxOpération.Text[selectionStart] == '!') || (textBoxOpération.Text[selectionStart] == ')') || (textBoxOpération.Text[selectionStart] == '0') || (textBoxOpération.Text[selectionStart] == '1') || (textBoxOpération.Text[selectionStart] == '2') || (textBoxOpération.Text[selectionStart] == '3') || (textBoxOpération.Text[selectionStart] == '4') || (textBoxOpération.Text[selectionStart] == '5') || (textBoxOpération.Text[selectionStart] == '6') || (textBoxOpération.Text[selectionStart] == '7') || (textBoxOpération.Text[selectionStart] == '8') || (textBoxOpération.Text[selectionStart] == '9') || (textBoxOpération.Text[selectionStart] == 'π')) {

        inputText(textBoxOpération, "*(");
      } else {
        inputText(textBoxOpération, "(");
      }
    }

    private void ParenFerm() {
      InsérerSuffixe(textBoxOpération, ")");
    }

    private void Exclammation() {
      InsérerSuffixe(textBoxOpération, "!");
    }

    /// <summary>
    /// ')' and '!' may not start an empty formula. In that case only a warning is shown. Once any
    /// text exists, the sign goes in at the cursor with no further check.
    /// </summary>
    private void InsérerSuffixe(EditText textBoxOpération, string signe) {
      if (textBoxOpération.Text != "") {
        inputText(textBoxOpération, signe);
      } else {
        MessageBox("Pas de signe en début d'opérations");
      }
    }

    /// <summary>
    /// Inserts a function name or constant, c, at the cursor. It uses the same implied-product rule
    /// as InsérerParenthèse: after a digit, π, '!', ')' or a capital letter other than H, c is
    /// preceded by "*". For example, "3" followed by "ln(" gives "3*ln(".
    /// </summary>
    private void fonc(string c) {
      int selectionStart2;

      if (textBoxOpération.Text == "") {
        inputText(textBoxOpération, c);
      } else {
        selectionStart2 = textBoxOpération.SelectionEnd - 1;
        if (selectionStart2 < 0) {
          inputText(textBoxOpération, c);
        } else if ((textBoxOpération.Text[selectionStart2] == 'A') || (textBoxOpération.Text[selectionStart2] == 'B') || (textBoxOpération.Text[selectionStart2] == 'C') || (textBoxOpération.Text[selectionStart2] == 'D') || (textBoxOpération.Text[selectionStart2] == 'E') || (textBoxOpération.Text[selectionStart2] == 'F') || (textBoxOpération.Text[selectionStart2] == 'G') || (textBoxOpération.Text[selectionStart2] == 'I') || (textBoxOpération.Text[selectionStart2] == 'J') || (textBoxOpération.Text[selectionStart2] == 'K') || (textBoxOpération.Text[selectionStart2] == 'L') || (textBoxOpération.Text[selectionStart2] == 'M') || (textBoxOpération.Text[selectionStart2] == 'N') || (textBoxOpération.Text[selectionStart2] == 'O') || (textBoxOpération.Text[selectionStart2] == 'P') || (textBoxOpération.Text[selectionStart2] == 'Q') || (textBoxOpération.Text[selectionStart2] == 'R') || (textBoxOpération.Text[selectionStart2] == 'S') || (textBoxOpération.Text[selectionStart2] == 'T') || (textBoxOpération.Text[selectionStart2] == 'U') || (textBoxOpération.Text[selectionStart2] == 'V') || (textBoxOpération.Text[selectionStart2] == 'W') || (textBoxOpération.Text[selectionStart2] == 'X') || (textBoxOpération.Text[selectionStart2] == 'Y') || (textBoxOpération.Text[selectionStart2] == 'Z') || (textBoxOpération.Text[selectionStart2] == '!') || (textBoxOpération.Text[selectionStart2] == ')') || (textBoxOpération.Text[selectionStart2] == '0') || (textBoxOpération.Text[selectionStart2] == '1') || (textBoxOpération.Text[selectionStart2] == '2') || (textBoxOpération.Text[selectionStart2] == '3') || (textBoxOpération.Text[selectionStart2] == '4') || (textBoxOpération.Text[selectionStart2] == '5') || (textBoxOpération.Text[selectionStart2] == '6') || (textBoxOpération.Text[selectionStart2] == '7') || (textBoxOpération.Text[selectionStart2] == '8') || (textBoxOpération.Text[selectionStart2] == '9') || (textBoxOpération.Text[selectionStart2] == 'π')) {

          inputText(textBoxOpération, "*" + c);
        } else {
          inputText(textBoxOpération, c);
        }
      }

    }

    /// <summary>
    /// Inserts the exponent marker. After a digit, π, or a capital letter other than H, only "E" is
    /// added, so "5" becomes "5E". After '!', "*1E" is added, so "4!" becomes "4!*1E". In every
    /// other case, including at the start, after an operator, or after ')', "1E" is added.
    /// </summary>
    private void Exp() {
      int selectionStart = textBoxOpération.SelectionEnd - 1;

      if (textBoxOpération.Text == "" || selectionStart < 0) {

        inputText(textBoxOpération, "1E");
      } else if ((textBoxOpération.Text[selectionStart] != '!') && (textBoxOpération.Text[selectionStart] != 'A') && (textBoxOpération.Text[selectionStart] != 'B') && (textBoxOpération.Text[selectionStart] != '0') && (textBoxOpération.Text[selectionStart] != '1') && (textBoxOpération.Text[selectionStart] != 'C') && (textBoxOpération.Text[selectionStart] != 'D') && (textBoxOpération.Text[selectionStart] != 'E') && (textBoxOpération.Text[selectionStart] != 'F') && (textBoxOpération.Text[selectionStart] != 'G') && (textBoxOpération.Text[selectionStart] != 'I') && (textBoxOpération.Text[selectionStart] != 'J') && (textBoxOpération.Text[selectionStart] != 'K') && (textBoxOpération.Text[selectionStart] != 'L') && (textBoxOpération.Text[selectionStart] != 'M') && (textBoxOpération.Text[selectionStart] != 'N') && (textBoxOpération.Text[selectionStart] != 'O') && (textBoxOpération.Text[selectionStart] != 'P') && (textBoxOpération.Text[selectionStart] != 'Q') && (textBoxOpération.Text[selectionStart] != 'R') && (textBoxOpération.Text[selectionStart] != 'S') && (textBoxOpération.Text[selectionStart] != 'T') && (textBoxOpération.Text[selectionStart] != 'U') && (textBoxOpération.Text[selectionStart] != 'V') && (textBoxOpération.Text[selectionStart] != 'W') && (textBoxOpération.Text[selectionStart] != 'Y') && (textBoxOpération.Text[selectionStart] != 'X') && (textBoxOpération.Text[selectionStart] != 'Z') && (textBoxOpération.Text[selectionStart] != '2') && (textBoxOpération.Text[selectionStart] != '3') && (textBoxOpération.Text[selectionStart] != '4') && (textBoxOpération.Text[selectionStart] != '5') && (textBoxOpération.Text[selectionStart] != '6') && (textBoxOpération.Text[selectionStart] != '7') && (textBoxOpération.Text[selectionStart] != '8') && (textBoxOpération.Text[selectionStart] != '9') && (textBoxOpération.Text[selectionStart] != 'π')) {
        inputText(textBoxOpération, "1E");
      } else {

        if (textBoxOpération.Text[selectionStart] == '!') {
          inputText(textBoxOpération, "*1E");
        } else {
          inputText(textBoxOpération, "E");
        }
      }
    }

    /// <summary>
    /// Warning dialog that is used for refused input and for file errors. Like MessageBox02, it
    /// needs an attached Activity.
    /// </summary>
    private void MessageBox(string texte) {
      // On instancie l'object AlertDialog.Builder et on passe en argument notre activité
      // on crée la boite de dialogue depuis le Builder grâce à la méthode Create()
      // on met un titre et un icone
      // on lui attribut un message
      // on ajoute un bouton OK
      // on affiche la boite créée à l'écran 

      Context ctxt = this.Activity;

      var build = new AlertDialog.Builder(ctxt);
      var MessageBox = build.Create();
      MessageBox.SetTitle("ATTENTION");
      MessageBox.SetIcon(Resource.Drawable.AccesInterdit);
      MessageBox.SetMessage(texte);
      MessageBox.SetButton("OK", (s, ev) => {
        MessageBox.Dismiss();
      });
      MessageBox.Show();
    }

    private void Virgule() {
      InsérerVirgule(textBoxOpération);
    }

    /// <summary>
    /// Inserts a variable letter. Unlike fonc, the character checked is the last one in the text,
    /// not the one before the cursor. So when the cursor is inside the formula, whether "*" is
    /// added depends on the end of the text.
    /// </summary>
    private void B_G(string t) {

      int selectionStart2;

      if (textBoxOpération.Text == "") {

        inputText(textBoxOpération, t);
      } else {
        // The Text is non-empty in this branch, so Length - 1 is always a valid index.
        selectionStart2 = textBoxOpération.Text.Length - 1;

        if ((textBoxOpération.Text[selectionStart2] == 'A') || (textBoxOpération.Text[selectionStart2] == 'B') || (textBoxOpération.Text[selectionStart2] == 'C') || (textBoxOpération.Text[selectionStart2] == 'D') || (textBoxOpération.Text[selectionStart2] == 'E') || (textBoxOpération.Text[selectionStart2] == 'F') || (textBoxOpération.Text[selectionStart2] == 'G') || (textBoxOpération.Text[selectionStart2] == 'I') || (textBoxOpération.Text[selectionStart2] == 'J') || (textBoxOpération.Text[selectionStart2] == 'K') || (textBoxOpération.Text[selectionStart2] == 'L') || (textBoxOpération.Text[selectionStart2] == 'M') || (textBoxOpération.Text[selectionStart2] == 'N') || (textBoxOpération.Text[selectionStart2] == 'O') || (textBoxOpération.Text[selectionStart2] == 'P') || (textBoxOpération.Text[selectionStart2] == 'Q') || (textBoxOpération.Text[selectionStart2] == 'R') || (textBoxOpération.Text[selectionStart2] == 'S') || (textBoxOpération.Text[selectionStart2] == 'T') || (textBoxOpération.Text[selectionStart2] == 'U') || (textBoxOpération.Text[selectionStart2] == 'V') || (textBoxOpération.Text[selectionStart2] == 'W') || (textBoxOpération.Text[selectionStart2] == 'X') || (textBoxOpération.Text[selectionStart2] == 'Y') || (textBoxOpération.Text[selectionStart2] == 'Z') || (textBoxOpération.Text[selectionStart2] == '!') || (textBoxOpération.Text[selectionStart2] == ')') || (textBoxOpération.Text[selectionStart2] == '0') || (textBoxOpération.Text[selectionStart2] == '1') || (textBoxOpération.Text[selectionStart2] == '2') || (textBoxOpération.Text[selectionStart2] == '3') || (textBoxOpération.Text[selectionStart2] == '4') || (textBoxOpération.Text[selectionStart2] == '5') || (textBoxOpération.Text[selectionStart2] == '6') || (textBoxOpération.Text[selectionStart2] == '7') || (textBoxOpération.Text[selectionStart2] == '8') || (textBoxOpération.Text[selectionStart2] == '9') || (textBoxOpération.Text[selectionStart2] == 'π')) {

          inputText(textBoxOpération, "*" + t);
        } else {
          inputText(textBoxOpération, t);
        }

      }

    }

    /// <summary>
    /// A decimal comma typed into an empty box becomes "0,". Otherwise ',' is inserted at the
    /// cursor with no check for a comma already in the number.
    /// </summary>
    private void InsérerVirgule(EditText textBoxOpération) {
      if (textBoxOpération.Text != "") {
        inputText(textBoxOpération, ",");
      } else {
        inputText(textBoxOpération, "0,");
      }
    }

    /// <summary>
    /// Creates the file if it is missing and sets the count to 0. If the file exists, it counts the
    /// strings in it, so Save can continue the numbering. Any I/O failure, such as no storage
    /// access, is shown in a warning, and the count keeps the value reached so far.
    /// </summary>
    private void OnFormLoad() {

      // Le sub OnFormLoad() va chercher le fichier S'il existe, sinon il est créé
      // le sub OnFormLoad() compte les formules déjà enregistrées dans le fichier

      try {
        if (!File.Exists(path_Of_File)) {
          // On le crée s'il n'est pas trouvé
          BinaryWriter bw = new BinaryWriter(new FileStream(path_Of_File, FileMode.OpenOrCreate, FileAccess.ReadWrite));

          bw.Dispose();
          bw.Close();

          nmbre_elemnt = 0;
        } else if (File.Exists(path_Of_File)) {
          //On le lit s'il est trouvé
          nmbre_elemnt = 0; // le compte repart de zéro à chaque lecture

          using (BinaryReader reader = new BinaryReader(File.Open(path_Of_File, FileMode.Open))) {

            // Il ne peut y avoir de comparaison du type position < reader.BaseStream.Length
            // dans la boucle, du coup on va utiliser exception

            while (true) {
              // Each ReadString consumes one length-prefixed record written by Save. The end of
              // the stream raises an exception, and that ends the loop. Any other read error also
              // stops the count at the entries read so far.
              try {
                String result = reader.ReadString();

                nmbre_elemnt++;
              } catch (Exception) {
                // Appelé par fin du fichier
                break;
              }
            }

          }
        }
      } catch (Exception e) {
        MessageBox(e.Message);
      }
    }

    // J'ai déporté l'effacement caractère à caractère
    private void Deleting(EditText textBox) {
      // Removes the single character just before the cursor. With the cursor at 0, nothing
      // happens.
      if (textBox.SelectionEnd >= 1) {
        int longueur = textBox.Text.Length;
        char[] tampon = textBox.Text.ToCharArray();
        String resultat = "";
        int lg_selection = textBox.SelectionEnd;
        // Example: with "12+3" and the cursor at 3, ind is 2. The '+' is dropped, giving "123",
        // and the cursor is put back at 2.
        int ind = lg_selection - 1;
        for (int i = 0; i < ind; i++) {
          resultat = resultat + tampon[i];
        }
        for (int i = ind + 1; i < longueur; i++) {
          resultat = resultat + tampon[i];
        }
        // Affichage de la chaine modifiée
        textBox.Text = resultat;
        textBox.RequestFocus(); //on donne le focus à la zone textBoxOpération
        textBox.SetSelection(ind); // On replace le curseur à la place du caractère effacé.

      }
    }

    // Il faut s'assurer que la sauvegarde des dgts entrés avant le 1er caractère est possible
    // donc  if (textBox.Text.Lenght <= 0) revient à l'entrée

    private void inputText(EditText textBox, string text) {

      if (textBox.Text.Length > 0) {
        int longueur = textBox.Text.Length;
        char[] tampon = textBox.Text.ToCharArray();
        String resultat = "";
        int lg_selection = textBox.SelectionEnd;
        // Characters 0 through ind are the ones before the cursor. Example: with "12" and the
        // cursor at 1, inserting "+" gives "1+2" with the cursor at 2.
        int ind = lg_selection - 1;
        for (int i = 0; i <= ind; i++) {
          resultat = resultat + tampon[i];
        }
        resultat = resultat + text;
        for (int i = ind + 1; i < longueur; i++) {
          resultat = resultat + tampon[i];
        }
        // Affichage de la chaine modifiée
        textBox.Text = resultat;
        textBox.RequestFocus(); //on donne le focus à la zone textBoxOpération
        // The new cursor position is the old SelectionEnd plus the inserted length, so
        // multi-character inserts such as "*ln(" leave the cursor after the '('.
        textBox.SetSelection(lg_selection + text.Length); // On met le curseur après le texte inséré.

      } else {
        // With an empty box, the cursor position is ignored and the text simply becomes the
        // insert, with the cursor at its end.
        textBox.Text = textBox.Text + text;
        textBox.RequestFocus(); //on donne le focus à la zone textBoxOpération
        textBox.SetSelection(textBox.Text.Length);

      }
    }
  }
}
