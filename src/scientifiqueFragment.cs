/*
 * Runs a scientific calculator screen. It inflates the keypad layout and wires each key to edit an
 * expression string in textBoxOpération at the caret. On '=' it hands that string, together with
 * the Rad/Deg unit, to a new Machines instance for evaluation. Editing goes through inputText and
 * Deleting, which rebuild the text around SelectionEnd; several keys first look at a neighbouring
 * character so they can insert '*' for implicit multiplication. The last numeric result is kept in
 * réponse and ans, which the fix mode rounds and the Ans key reinserts. Each evaluation that
 * passes the error check is appended as a length-prefixed record to a history file, whose count
 * OnFormLoad rebuilds so Save keeps numbering from there.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.IO;

namespace Hyper_Calculator
{
    public class scientifiqueFragment : Fragment
    {
        #region Variables
        /// <summary>
        /// The expression being typed. Keys change it only at its caret, through inputText or
        /// Deleting, while '=' and the Rad/Deg key evaluate its whole text.
        /// </summary>
        EditText textBoxOpération;
        /// <summary>
        /// Context handed in through getContext. Only the Ppcm and Pgcd toasts use it; MessageBox01
        /// replaces whatever context it receives with Activity.
        /// </summary>
        Context cnt;
        /// <summary>
        /// True while fix mode is on. In that mode the digit keys round the last result for display
        /// instead of typing a digit.
        /// </summary>
        bool fixing;
        /// <summary>
        /// fix is what the fix key tests: 0 means off and 3 means on. pas records which pad is
        /// shown: 0 for the digit pad, which is also its starting value, and 1 for the function
        /// pad.
        /// </summary>
        int fix, pas;
        /// <summary>
        /// Evaluator for the latest '=' or Rad/Deg press; a fresh instance is created on each of
        /// those presses.
        /// </summary>
        Machines travail01;
        /// <summary>
        /// réponse is the number the fix mode rounds, and ans is the value the Ans key inserts.
        /// Both start at 0 and are set from getRésultat after an evaluation.
        /// </summary>
        double réponse, ans;
        /// <summary>
        /// Path of the history file, built from the public external storage directory for the type
        /// "save.Calc". It is used as a file by File.Exists, File.Open and the readers and writers
        /// below.
        /// </summary>
        private String path_Of_File = Android.OS.Environment.GetExternalStoragePublicDirectory("save.Calc").ToString();
        /// <summary>
        /// Answer text stored when fix mode starts and written back when it ends, so rounding with
        /// the digit keys changes the display only for the duration of the mode.
        /// </summary>
        string save = "";
        /// <summary>
        /// Count of history records. OnFormLoad sets it by counting the file, and Save raises it
        /// before each write, so records carry consecutive numbers.
        /// </summary>
        int nmbre_elemnt;
        #endregion
        #region DéclarationEventHandler
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        #endregion
        #region OnCreateView
        /// <summary>
        /// Inflates the layout without attaching it (the container does that), then subscribes
        /// every key. The handlers are closures over the local views found here, so textBoxRéponse
        /// and the two labels are reached only through them.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.scientifiqueForm, container, false);
            #region ChargementDesInstances
            // Reads or creates the history file before any view is looked up. It needs none of the
            // views, and its error dialog is built from Activity.
            OnFormLoad();
            textBoxOpération = view.FindViewById<EditText>(Resource.Id.textBoxOpération);
            // The system keyboard stays hidden while the field keeps focus and shows its caret, so
            // the text changes only through the on-screen keys.
            textBoxOpération.ShowSoftInputOnFocus = false;
            textBoxOpération.RequestFocus();
            textBoxOpération.SetSelection(0);
            var textBoxRéponse = view.FindViewById<EditText>(Resource.Id.textBoxRéponse);
            var labelEtat = view.FindViewById<TextView>(Resource.Id.labelEtat);
            var labelDRG = view.FindViewById<TextView>(Resource.Id.labelDRG);
            var btnDelet = view.FindViewById<Button>(Resource.Id.btnDelet);
            var opback = view.FindViewById<Button>(Resource.Id.opback);
            var btnplus = view.FindViewById<Button>(Resource.Id.btnplus);
            var btnpermil = view.FindViewById<Button>(Resource.Id.btnpermil);
            var brace = view.FindViewById<Button>(Resource.Id.brace);
            var acollade = view.FindViewById<Button>(Resource.Id.acollade);
            var factoriel = view.FindViewById<Button>(Resource.Id.factoriel);
            var modulo = view.FindViewById<Button>(Resource.Id.modulo);
            var pourcentage = view.FindViewById<Button>(Resource.Id.pourcentage);
            var division = view.FindViewById<Button>(Resource.Id.division);
            var pi = view.FindViewById<Button>(Resource.Id.pi);
            var racine = view.FindViewById<Button>(Resource.Id.racine);
            var puissance = view.FindViewById<Button>(Resource.Id.puissance);
            var fixe = view.FindViewById<Button>(Resource.Id.fixe);
            var btndrg = view.FindViewById<Button>(Resource.Id.btndrg);
            var btnans = view.FindViewById<Button>(Resource.Id.btnans);
            var triggerFunct = view.FindViewById<Button>(Resource.Id.trigger);
            var trigger1 = view.FindViewById<Button>(Resource.Id.trigger1);
            var btn1 = view.FindViewById<Button>(Resource.Id.btn1);
            var btn2 = view.FindViewById<Button>(Resource.Id.btn2);
            var btn3 = view.FindViewById<Button>(Resource.Id.btn3);
            var btn4 = view.FindViewById<Button>(Resource.Id.btn4);
            var btn5 = view.FindViewById<Button>(Resource.Id.btn5);
            var btn6 = view.FindViewById<Button>(Resource.Id.btn6);
            var btn7 = view.FindViewById<Button>(Resource.Id.btn7);
            var btn8 = view.FindViewById<Button>(Resource.Id.btn8);
            var btn9 = view.FindViewById<Button>(Resource.Id.btn9);
            var btn0 = view.FindViewById<Button>(Resource.Id.btn0);
            var point = view.FindViewById<Button>(Resource.Id.point);
            var E = view.FindViewById<Button>(Resource.Id.E);
            var add = view.FindViewById<Button>(Resource.Id.add);
            var moins = view.FindViewById<Button>(Resource.Id.moins);
            var przu = view.FindViewById<Button>(Resource.Id.przu);
            var przd = view.FindViewById<Button>(Resource.Id.przd);
            var bouton_egal = view.FindViewById<Button>(Resource.Id.bouton_egal);
            var raz = view.FindViewById<Button>(Resource.Id.raz);
            var btnexp = view.FindViewById<Button>(Resource.Id.btnexp);
            var btnln = view.FindViewById<Button>(Resource.Id.btnln);
            var btnlog = view.FindViewById<Button>(Resource.Id.btnlog);
            var btncos = view.FindViewById<Button>(Resource.Id.btncos);
            var btnsin = view.FindViewById<Button>(Resource.Id.btnsin);
            var btntan = view.FindViewById<Button>(Resource.Id.btntan);
            var btnarccos = view.FindViewById<Button>(Resource.Id.btnarccos);
            var btnarcsin = view.FindViewById<Button>(Resource.Id.btnarcsin);
            var btnarctan = view.FindViewById<Button>(Resource.Id.btnarctan);
            var btncosh = view.FindViewById<Button>(Resource.Id.btncosh);
            var btnsinh = view.FindViewById<Button>(Resource.Id.btnsinh);
            var btntanh = view.FindViewById<Button>(Resource.Id.btntanh);
            var btnppcm = view.FindViewById<Button>(Resource.Id.btnppcm);
            var btnpgcd = view.FindViewById<Button>(Resource.Id.btnpgcd);
            // Both pads occupy the same place on screen; the function key swaps which one is
            // Visible and which one is Gone.
            var layoutButtonPad = view.FindViewById<LinearLayout>(Resource.Id.layoutButtonPad);
            var layoutFonctionsPad = view.FindViewById<RelativeLayout>(Resource.Id.layoutFonctionsPad);
            #endregion
            #region OnClickListener
            #region Boutons
            #region Opérateurs
            // Opening-parenthesis key. It examines the last character of the whole expression, not
            // the character before the caret. After '!', ')', a digit or π it inserts '*(', so '2'
            // becomes '2*('. After anything else, or on an empty expression, it inserts '('.
            // Either way the text goes in at the caret.
            opback.Click += delegate
            {
                // On an empty text this index is -1. It is only used inside the non-empty branch
                // below, so it never indexes the string at -1.
                int IndexTexte = textBoxOpération.Text.Length - 1;
                if (textBoxOpération.Text != "")
                {
                    if (textBoxOpération.Text[IndexTexte] == '!' ||
                    textBoxOpération.Text[IndexTexte] == ')' ||
                    textBoxOpération.Text[IndexTexte] == '0' ||
                    textBoxOpération.Text[IndexTexte] == '1' ||
                    textBoxOpération.Text[IndexTexte] == '2' ||
                    textBoxOpération.Text[IndexTexte] == '3' ||
                    textBoxOpération.Text[IndexTexte] == '4' ||
                    textBoxOpération.Text[IndexTexte] == '5' ||
                    textBoxOpération.Text[IndexTexte] == '6' ||
                    textBoxOpération.Text[IndexTexte] == '7' ||
                    textBoxOpération.Text[IndexTexte] == '8' ||
                    textBoxOpération.Text[IndexTexte] == '9' ||
                    textBoxOpération.Text[IndexTexte] == 'π')
                        inputText(textBoxOpération, "*(");
                    else
                        inputText(textBoxOpération, "(");
                }
                else
                    inputText(textBoxOpération, "(");
            };

            // Closing-parenthesis key. It inserts ')' at the caret whenever the expression is not
            // empty; on an empty expression it shows the dialog instead.
            brace.Click += delegate
            {
                if (textBoxOpération.Text != "")
                {
                    inputText(textBoxOpération, ")");
                }
                else
                    MessageBox01("Erreur, pas de signe en début d'opérations", cnt);
            };

            // Factorial key. It inserts '!', which the E key and the function keys later treat as
            // the end of a value when they decide whether to add '*'.
            factoriel.Click += delegate
            {
                if (textBoxOpération.Text != "")
                {
                    inputText(textBoxOpération, "!");
                }
                else
                    MessageBox01("Erreur, pas de signe en début d'opérations", cnt);
            };

            // Inserts '%' as the modulo token. Like the other operators that need a left operand,
            // it is refused on an empty expression.
            modulo.Click += delegate
            {
                if (textBoxOpération.Text != "")
                {
                    inputText(textBoxOpération, "%");
                }
                else
                    MessageBox01("Erreur, pas de signe en début d'opérations", cnt);
            };

            // Percentage key. It sends ':' as its token, because '%' is already used by the modulo
            // key.
            pourcentage.Click += delegate
            {
                if (textBoxOpération.Text != "")
                {
                    inputText(textBoxOpération, ":");
                }
                else
                    MessageBox01("Erreur, pas de signe en début d'opérations", cnt);
            };
            // π key. It follows the same last-character rule as '(', but '!' is not in its list:
            // '2' gives '2*π', while '3!' gives '3!π'.
            pi.Click += delegate
            {
                if (textBoxOpération.Text == "")
                    inputText(textBoxOpération, "π");
                else
                {
                    int IndexTexte = textBoxOpération.Text.Length - 1;

                    if (textBoxOpération.Text[IndexTexte] == ')' ||
                   textBoxOpération.Text[IndexTexte] == '0' ||
                   textBoxOpération.Text[IndexTexte] == '1' ||
                   textBoxOpération.Text[IndexTexte] == '2' ||
                   textBoxOpération.Text[IndexTexte] == '3' ||
                   textBoxOpération.Text[IndexTexte] == '4' ||
                   textBoxOpération.Text[IndexTexte] == '5' ||
                   textBoxOpération.Text[IndexTexte] == '6' ||
                   textBoxOpération.Text[IndexTexte] == '7' ||
                   textBoxOpération.Text[IndexTexte] == '8' ||
                   textBoxOpération.Text[IndexTexte] == '9' ||
                   textBoxOpération.Text[IndexTexte] == 'π')
                        inputText(textBoxOpération, "*π");
                    else
                        inputText(textBoxOpération, "π");
                }

            };

            // Square-root key. It inserts '√(' with its own opening parenthesis. When a value ends
            // the text, for example '4', it inserts '*√(' instead, giving '4*√('.
            racine.Click += delegate
            {
                if (textBoxOpération.Text == "")
                    inputText(textBoxOpération, "√(");
                else
                {
                    int IndexTexte = textBoxOpération.Text.Length - 1;

                    if (textBoxOpération.Text[IndexTexte] == '!' ||
                   textBoxOpération.Text[IndexTexte] == ')' ||
                   textBoxOpération.Text[IndexTexte] == '0' ||
                   textBoxOpération.Text[IndexTexte] == '1' ||
                   textBoxOpération.Text[IndexTexte] == '2' ||
                   textBoxOpération.Text[IndexTexte] == '3' ||
                   textBoxOpération.Text[IndexTexte] == '4' ||
                   textBoxOpération.Text[IndexTexte] == '5' ||
                   textBoxOpération.Text[IndexTexte] == '6' ||
                   textBoxOpération.Text[IndexTexte] == '7' ||
                   textBoxOpération.Text[IndexTexte] == '8' ||
                   textBoxOpération.Text[IndexTexte] == '9' ||
                   textBoxOpération.Text[IndexTexte] == 'π')
                        inputText(textBoxOpération, "*√(");
                    else
                        inputText(textBoxOpération, "√(");
                }
            };

            // Power key. It inserts '^' between the operand already typed and the next one.
            puissance.Click += delegate
            {
                if (textBoxOpération.Text != "")
                {
                    inputText(textBoxOpération, "^");
                }
                else
                    MessageBox01("Erreur, pas de signe en début d'opérations", cnt);
            };

            // Toggles fix mode. Entering the mode stores the current answer text in save; leaving
            // it writes that text back, so any rounded value shown meanwhile is discarded. The
            // expression is not touched either way.
            fixe.Click += delegate
            {
                if (fix == 0)
                {
                    labelEtat.Text = "Fix";
                    fix = 3;
                    fixing = true;
                    save = textBoxRéponse.Text;
                }
                else
                {
                    labelEtat.Text = "Normal";
                    fix = 0;
                    fixing = false;
                    textBoxRéponse.Text = save;
                }

            };

            // Switches the angle unit between Rad and Deg and re-evaluates the current expression
            // in the new unit right away. Unlike '=', it does not consult getErrorLog, recolour
            // the fields or write a history record. If the label holds anything other than "Rad"
            // or "Deg", only a new Machines is created.
            btndrg.Click += delegate
            {
                travail01 = new Machines();
                if (labelDRG.Text == "Rad")
                {
                    labelDRG.Text = "Deg";
                    travail01.getUnité("Deg");
                    travail01.getUnité(labelDRG.Text);
                    travail01.setOpération(textBoxOpération.Text);
                    travail01.Calculateur();
                    textBoxRéponse.Text = "= " + travail01.getRésultat();
                    // When the result is not numeric, TryParse sets réponse to 0. ans is replaced
                    // only on success, so a failed parse leaves the Ans key on its previous value.
                    if (double.TryParse(travail01.getRésultat(), out réponse))
                        ans = réponse;
                }
                else if (labelDRG.Text == "Deg")
                {
                    labelDRG.Text = "Rad";
                    travail01.getUnité("Rad");
                    travail01.getUnité(labelDRG.Text);
                    travail01.setOpération(textBoxOpération.Text);
                    travail01.Calculateur();
                    textBoxRéponse.Text = "= " + travail01.getRésultat();
                    if (double.TryParse(travail01.getRésultat(), out réponse))
                        ans = réponse;
                }
            };

            // Ans key. It replaces the whole expression with ans, formatted by string
            // concatenation in the current culture; under a decimal-comma culture, 2.5 becomes
            // '2,5'. Because the text was just emptied, inputText appends and moves the caret to
            // the end. réponse is reset to ans so that fix mode rounds this same value.
            btnans.Click += delegate
            {
                textBoxOpération.Text = "";
                inputText(textBoxOpération, ans + "");
                réponse = ans;
            };

            // Swaps the two pads. pas starts at 0, so the first press shows the function pad and
            // the next press brings the digits back.
            triggerFunct.Click += delegate
            {
                if (pas == 0)
                {
                    layoutButtonPad.Visibility = ViewStates.Gone;
                    layoutFonctionsPad.Visibility = ViewStates.Visible;
                    pas = 1;
                }
                else
                {
                    if (pas == 1)
                    {
                        layoutFonctionsPad.Visibility = ViewStates.Gone;
                        layoutButtonPad.Visibility = ViewStates.Visible;
                        pas = 0;
                    }
                }
            };

            // Digit keys type their digit in normal mode. In fix mode, key n instead rounds
            // réponse to n decimals and shows it without the '= ' prefix: réponse 3.14159 with key
            // 2 shows 3.14. Math.Round uses banker's rounding on exact midpoints, so 2.5 with key
            // 0 shows 2.
            btn0.Click += delegate
            {
                if (!fixing)
                {
                    inputText(textBoxOpération, "0");
                }
                else
                {
                    double calcul = Math.Round(réponse, 0);
                    textBoxRéponse.Text = calcul + "";
                }
            };

            btn1.Click += delegate
            {
                if (!fixing)
                {
                    inputText(textBoxOpération, "1");
                }
                else
                {
                    double calcul = Math.Round(réponse, 1);
                    textBoxRéponse.Text = calcul + "";
                }
            };
            btn2.Click += delegate
            {
                if (!fixing)
                {
                    inputText(textBoxOpération, "2");
                }
                else
                {
                    double calcul = Math.Round(réponse, 2);
                    textBoxRéponse.Text = calcul + "";
                }
            };

            btn3.Click += delegate
            {
                if (!fixing)
                {
                    inputText(textBoxOpération, "3");
                }
                else
                {
                    double calcul = Math.Round(réponse, 3);
                    textBoxRéponse.Text = calcul + "";
                }
            };

            btn4.Click += delegate
            {
                if (!fixing)
                {
                    inputText(textBoxOpération, "4");
                }
                else
                {
                    double calcul = Math.Round(réponse, 4);
                    textBoxRéponse.Text = calcul + "";
                }
            };

            btn5.Click += delegate
            {
                if (!fixing)
                {
                    inputText(textBoxOpération, "5");
                }
                else
                {
                    double calcul = Math.Round(réponse, 5);
                    textBoxRéponse.Text = calcul + "";
                }
            };

            btn6.Click += delegate
            {
                if (!fixing)
                {
                    inputText(textBoxOpération, "6");
                }
                else
                {
                    double calcul = Math.Round(réponse, 6);
                    textBoxRéponse.Text = calcul + "";
                }
            };

            btn7.Click += delegate
            {
                if (!fixing)
                {
                    inputText(textBoxOpération, "7");
                }
                else
                {
                    double calcul = Math.Round(réponse, 7);
                    textBoxRéponse.Text = calcul + "";
                }
            };

            btn8.Click += delegate
            {
                if (!fixing)
                {
                    inputText(textBoxOpération, "8");
                }
                else
                {
                    double calcul = Math.Round(réponse, 8);
                    textBoxRéponse.Text = calcul + "";
                }
            };

            btn9.Click += delegate
            {
                if (!fixing)
                {
                    inputText(textBoxOpération, "9");
                }
                else
                {
                    double calcul = Math.Round(réponse, 9);
                    textBoxRéponse.Text = calcul + "";
                }
            };

            // Decimal key. It inserts ',' as the decimal separator. On an empty expression it
            // inserts '0,' so the number starts with a digit; any non-empty expression gets a bare
            // ','.
            point.Click += delegate
            {
                if (textBoxOpération.Text != "")
                {
                    inputText(textBoxOpération, ",");
                }
                else
                {
                    inputText(textBoxOpération, "0,");
                }
            };
            // Exponent key, judged by the character before the caret. After a digit or π it
            // inserts 'E', extending the number ('5' gives '5E'). After '!' it inserts '*1E' ('3!'
            // gives '3!*1E'). Anywhere else, including after ')' or at the start, it inserts '1E'
            // so the mantissa is always present ('(' gives '(1E').
            E.Click += delegate
            {
                int IndexTexte = textBoxOpération.SelectionEnd - 1;
                // With the caret at position 0, IndexTexte is -1; this test catches that case
                // before the text is indexed.
                if (textBoxOpération.Text == "" || IndexTexte < 0)
                    inputText(textBoxOpération, "1E");
                else
                {
                    if (textBoxOpération.Text[IndexTexte] == '!' ||
                   textBoxOpération.Text[IndexTexte] == '0' ||
                   textBoxOpération.Text[IndexTexte] == '1' ||
                   textBoxOpération.Text[IndexTexte] == '2' ||
                   textBoxOpération.Text[IndexTexte] == '3' ||
                   textBoxOpération.Text[IndexTexte] == '4' ||
                   textBoxOpération.Text[IndexTexte] == '5' ||
                   textBoxOpération.Text[IndexTexte] == '6' ||
                   textBoxOpération.Text[IndexTexte] == '7' ||
                   textBoxOpération.Text[IndexTexte] == '8' ||
                   textBoxOpération.Text[IndexTexte] == '9' ||
                   textBoxOpération.Text[IndexTexte] == 'π')
                    {
                        if (textBoxOpération.Text[IndexTexte] == '!')
                            inputText(textBoxOpération, "*1E");
                        else
                            inputText(textBoxOpération, "E");
                    }
                    else
                        inputText(textBoxOpération, "1E");
                }
            };

            // Plus and minus are accepted on an empty expression, so an expression may start with
            // a sign.
            add.Click += delegate
            {
                inputText(textBoxOpération, "+");

            };

            moins.Click += delegate
            {
                inputText(textBoxOpération, "-");

            };

            // Division key. It is refused on an empty expression like the other operators that
            // need a left operand.
            division.Click += delegate
            {
                if (textBoxOpération.Text != "")
                {
                    inputText(textBoxOpération, "/");
                }
                else
                    MessageBox01("Erreur, pas de signe en début d'opérations", cnt);
            };

            // Multiplication key. Its token '*' is the same one the implicit-multiplication rules
            // insert.
            przu.Click += delegate
            {
                if (textBoxOpération.Text != "")
                {
                    inputText(textBoxOpération, "*");
                }
                else
                    MessageBox01("Erreur, pas de signe en début d'opérations", cnt);
            };

            // Removes the single character just before the caret.
            btnDelet.Click += delegate
            {
                Deleting(textBoxOpération);
            };

            // Clear key. It restores black text after an error turned it red, empties both fields
            // and puts the caret at 0. ans, réponse and the fix state are kept, so Ans still
            // returns the last result.
            raz.Click += delegate
            {
                textBoxRéponse.SetTextColor(Android.Graphics.Color.Black);
                textBoxOpération.SetTextColor(Android.Graphics.Color.Black);
                textBoxOpération.Text = "";
                textBoxRéponse.Text = "";
                textBoxOpération.RequestFocus();
                textBoxOpération.SetSelection(0);
            };
            #endregion
            #region Fonctions
            // Every function key follows the same rule. On an empty expression, or with the caret
            // at its start, it inserts "name(". After a value (a digit, π, ')' or '!') just before
            // the caret, it inserts "*name(" for implicit multiplication. Otherwise it inserts
            // "name(". The casing of each name ("Cos(", "CosH(", "expo(") is the exact token the
            // evaluator receives.
            btnexp.Click += delegate
            {
                if (textBoxOpération.Text == "" || textBoxOpération.SelectionEnd < 1)
                    inputText(textBoxOpération, "expo(");
                else
                {
                    // The test above guarantees SelectionEnd is at least 1 here, so IndexTexte
                    // points at a real character. The same holds for each function key below.
                    int IndexTexte = textBoxOpération.SelectionEnd - 1;

                    if (textBoxOpération.Text[IndexTexte] == '!' ||
                   textBoxOpération.Text[IndexTexte] == ')' ||
                   textBoxOpération.Text[IndexTexte] == '0' ||
                   textBoxOpération.Text[IndexTexte] == '1' ||
                   textBoxOpération.Text[IndexTexte] == '2' ||
                   textBoxOpération.Text[IndexTexte] == '3' ||
                   textBoxOpération.Text[IndexTexte] == '4' ||
                   textBoxOpération.Text[IndexTexte] == '5' ||
                   textBoxOpération.Text[IndexTexte] == '6' ||
                   textBoxOpération.Text[IndexTexte] == '7' ||
                   textBoxOpération.Text[IndexTexte] == '8' ||
                   textBoxOpération.Text[IndexTexte] == '9' ||
                   textBoxOpération.Text[IndexTexte] == 'π')
                        inputText(textBoxOpération, "*expo(");
                    else
                        inputText(textBoxOpération, "expo(");
                }
            };

            btnln.Click += delegate
            {
                if (textBoxOpération.Text == "" || textBoxOpération.SelectionEnd < 1)
                    inputText(textBoxOpération, "ln(");
                else
                {
                    int IndexTexte = textBoxOpération.SelectionEnd - 1;

                    if (textBoxOpération.Text[IndexTexte] == '!' ||
                   textBoxOpération.Text[IndexTexte] == ')' ||
                   textBoxOpération.Text[IndexTexte] == '0' ||
                   textBoxOpération.Text[IndexTexte] == '1' ||
                   textBoxOpération.Text[IndexTexte] == '2' ||
                   textBoxOpération.Text[IndexTexte] == '3' ||
                   textBoxOpération.Text[IndexTexte] == '4' ||
                   textBoxOpération.Text[IndexTexte] == '5' ||
                   textBoxOpération.Text[IndexTexte] == '6' ||
                   textBoxOpération.Text[IndexTexte] == '7' ||
                   textBoxOpération.Text[IndexTexte] == '8' ||
                   textBoxOpération.Text[IndexTexte] == '9' ||
                   textBoxOpération.Text[IndexTexte] == 'π')
                        inputText(textBoxOpération, "*ln(");
                    else
                        inputText(textBoxOpération, "ln(");
                }
            };

            btnlog.Click += delegate
            {
                if (textBoxOpération.Text == "" || textBoxOpération.SelectionEnd < 1)
                    inputText(textBoxOpération, "log(");
                else
                {
                    int IndexTexte = textBoxOpération.SelectionEnd - 1;

                    if (textBoxOpération.Text[IndexTexte] == '!' ||
                   textBoxOpération.Text[IndexTexte] == ')' ||
                   textBoxOpération.Text[IndexTexte] == '0' ||
                   textBoxOpération.Text[IndexTexte] == '1' ||
                   textBoxOpération.Text[IndexTexte] == '2' ||
                   textBoxOpération.Text[IndexTexte] == '3' ||
                   textBoxOpération.Text[IndexTexte] == '4' ||
                   textBoxOpération.Text[IndexTexte] == '5' ||
                   textBoxOpération.Text[IndexTexte] == '6' ||
                   textBoxOpération.Text[IndexTexte] == '7' ||
                   textBoxOpération.Text[IndexTexte] == '8' ||
                   textBoxOpération.Text[IndexTexte] == '9' ||
                   textBoxOpération.Text[IndexTexte] == 'π')
                        inputText(textBoxOpération, "*log(");
                    else
                        inputText(textBoxOpération, "log(");
                }
            };

            btncos.Click += delegate
            {
                if (textBoxOpération.Text == "" || textBoxOpération.SelectionEnd < 1)
                    inputText(textBoxOpération, "Cos(");
                else
                {
                    int IndexTexte = textBoxOpération.SelectionEnd - 1;

                    if (textBoxOpération.Text[IndexTexte] == '!' ||
                   textBoxOpération.Text[IndexTexte] == ')' ||
                   textBoxOpération.Text[IndexTexte] == '0' ||
                   textBoxOpération.Text[IndexTexte] == '1' ||
                   textBoxOpération.Text[IndexTexte] == '2' ||
                   textBoxOpération.Text[IndexTexte] == '3' ||
                   textBoxOpération.Text[IndexTexte] == '4' ||
                   textBoxOpération.Text[IndexTexte] == '5' ||
                   textBoxOpération.Text[IndexTexte] == '6' ||
                   textBoxOpération.Text[IndexTexte] == '7' ||
                   textBoxOpération.Text[IndexTexte] == '8' ||
                   textBoxOpération.Text[IndexTexte] == '9' ||
                   textBoxOpération.Text[IndexTexte] == 'π')
                        inputText(textBoxOpération, "*Cos(");
                    else
                        inputText(textBoxOpération, "Cos(");
                }
            };

            btnsin.Click += delegate
            {
                if (textBoxOpération.Text == "" || textBoxOpération.SelectionEnd < 1)
                    inputText(textBoxOpération, "Sin(");
                else
                {
                    int IndexTexte = textBoxOpération.SelectionEnd - 1;

                    if (textBoxOpération.Text[IndexTexte] == '!' ||
                   textBoxOpération.Text[IndexTexte] == ')' ||
                   textBoxOpération.Text[IndexTexte] == '0' ||
                   textBoxOpération.Text[IndexTexte] == '1' ||
                   textBoxOpération.Text[IndexTexte] == '2' ||
                   textBoxOpération.Text[IndexTexte] == '3' ||
                   textBoxOpération.Text[IndexTexte] == '4' ||
                   textBoxOpération.Text[IndexTexte] == '5' ||
                   textBoxOpération.Text[IndexTexte] == '6' ||
                   textBoxOpération.Text[IndexTexte] == '7' ||
                   textBoxOpération.Text[IndexTexte] == '8' ||
                   textBoxOpération.Text[IndexTexte] == '9' ||
                   textBoxOpération.Text[IndexTexte] == 'π')
                        inputText(textBoxOpération, "*Sin(");
                    else
                        inputText(textBoxOpération, "Sin(");
                }
            };

            btntan.Click += delegate
            {
                if (textBoxOpération.Text == "" || textBoxOpération.SelectionEnd < 1)
                    inputText(textBoxOpération, "Tan(");
                else
                {
                    int IndexTexte = textBoxOpération.SelectionEnd - 1;

                    if (textBoxOpération.Text[IndexTexte] == '!' ||
                   textBoxOpération.Text[IndexTexte] == ')' ||
                   textBoxOpération.Text[IndexTexte] == '0' ||
                   textBoxOpération.Text[IndexTexte] == '1' ||
                   textBoxOpération.Text[IndexTexte] == '2' ||
                   textBoxOpération.Text[IndexTexte] == '3' ||
                   textBoxOpération.Text[IndexTexte] == '4' ||
                   textBoxOpération.Text[IndexTexte] == '5' ||
                   textBoxOpération.Text[IndexTexte] == '6' ||
                   textBoxOpération.Text[IndexTexte] == '7' ||
                   textBoxOpération.Text[IndexTexte] == '8' ||
                   textBoxOpération.Text[IndexTexte] == '9' ||
                   textBoxOpération.Text[IndexTexte] == 'π')
                        inputText(textBoxOpération, "*Tan(");
                    else
                        inputText(textBoxOpération, "Tan(");
                }
            };

            btnarccos.Click += delegate
            {
                if (textBoxOpération.Text == "" || textBoxOpération.SelectionEnd < 1)
                    inputText(textBoxOpération, "Arccos(");
                else
                {
                    int IndexTexte = textBoxOpération.SelectionEnd - 1;

                    if (textBoxOpération.Text[IndexTexte] == '!' ||
                   textBoxOpération.Text[IndexTexte] == ')' ||
                   textBoxOpération.Text[IndexTexte] == '0' ||
                   textBoxOpération.Text[IndexTexte] == '1' ||
                   textBoxOpération.Text[IndexTexte] == '2' ||
                   textBoxOpération.Text[IndexTexte] == '3' ||
                   textBoxOpération.Text[IndexTexte] == '4' ||
                   textBoxOpération.Text[IndexTexte] == '5' ||
                   textBoxOpération.Text[IndexTexte] == '6' ||
                   textBoxOpération.Text[IndexTexte] == '7' ||
                   textBoxOpération.Text[IndexTexte] == '8' ||
                   textBoxOpération.Text[IndexTexte] == '9' ||
                   textBoxOpération.Text[IndexTexte] == 'π')
                        inputText(textBoxOpération, "*Arccos(");
                    else
                        inputText(textBoxOpération, "Arccos(");
                }
            };

            btnarcsin.Click += delegate
            {
                if (textBoxOpération.Text == "" || textBoxOpération.SelectionEnd < 1)
                    inputText(textBoxOpération, "Arcsin(");
                else
                {
                    int IndexTexte = textBoxOpération.SelectionEnd - 1;

                    if (textBoxOpération.Text[IndexTexte] == '!' ||
                   textBoxOpération.Text[IndexTexte] == ')' ||
                   textBoxOpération.Text[IndexTexte] == '0' ||
                   textBoxOpération.Text[IndexTexte] == '1' ||
                   textBoxOpération.Text[IndexTexte] == '2' ||
                   textBoxOpération.Text[IndexTexte] == '3' ||
                   textBoxOpération.Text[IndexTexte] == '4' ||
                   textBoxOpération.Text[IndexTexte] == '5' ||
                   textBoxOpération.Text[IndexTexte] == '6' ||
                   textBoxOpération.Text[IndexTexte] == '7' ||
                   textBoxOpération.Text[IndexTexte] == '8' ||
                   textBoxOpération.Text[IndexTexte] == '9' ||
                   textBoxOpération.Text[IndexTexte] == 'π')
                        inputText(textBoxOpération, "*Arcsin(");
                    else
                        inputText(textBoxOpération, "Arcsin(");
                }
            };

            btnarctan.Click += delegate
            {
                if (textBoxOpération.Text == "" || textBoxOpération.SelectionEnd < 1)
                    inputText(textBoxOpération, "Arctan(");
                else
                {
                    int IndexTexte = textBoxOpération.SelectionEnd - 1;

                    if (textBoxOpération.Text[IndexTexte] == '!' ||
                   textBoxOpération.Text[IndexTexte] == ')' ||
                   textBoxOpération.Text[IndexTexte] == '0' ||
                   textBoxOpération.Text[IndexTexte] == '1' ||
                   textBoxOpération.Text[IndexTexte] == '2' ||
                   textBoxOpération.Text[IndexTexte] == '3' ||
                   textBoxOpération.Text[IndexTexte] == '4' ||
                   textBoxOpération.Text[IndexTexte] == '5' ||
                   textBoxOpération.Text[IndexTexte] == '6' ||
                   textBoxOpération.Text[IndexTexte] == '7' ||
                   textBoxOpération.Text[IndexTexte] == '8' ||
                   textBoxOpération.Text[IndexTexte] == '9' ||
                   textBoxOpération.Text[IndexTexte] == 'π')
                        inputText(textBoxOpération, "*Arctan(");
                    else
                        inputText(textBoxOpération, "Arctan(");
                }
            };

            btncosh.Click += delegate
            {
                if (textBoxOpération.Text == "" || textBoxOpération.SelectionEnd < 1)
                    inputText(textBoxOpération, "CosH(");
                else
                {
                    int IndexTexte = textBoxOpération.SelectionEnd - 1;

                    if (textBoxOpération.Text[IndexTexte] == '!' ||
                   textBoxOpération.Text[IndexTexte] == ')' ||
                   textBoxOpération.Text[IndexTexte] == '0' ||
                   textBoxOpération.Text[IndexTexte] == '1' ||
                   textBoxOpération.Text[IndexTexte] == '2' ||
                   textBoxOpération.Text[IndexTexte] == '3' ||
                   textBoxOpération.Text[IndexTexte] == '4' ||
                   textBoxOpération.Text[IndexTexte] == '5' ||
                   textBoxOpération.Text[IndexTexte] == '6' ||
                   textBoxOpération.Text[IndexTexte] == '7' ||
                   textBoxOpération.Text[IndexTexte] == '8' ||
                   textBoxOpération.Text[IndexTexte] == '9' ||
                   textBoxOpération.Text[IndexTexte] == 'π')
                        inputText(textBoxOpération, "*CosH(");
                    else
                        inputText(textBoxOpération, "CosH(");
                }
            };

            btnsinh.Click += delegate
            {
                if (textBoxOpération.Text == "" || textBoxOpération.SelectionEnd < 1)
                    inputText(textBoxOpération, "SinH(");
                else
                {
                    int IndexTexte = textBoxOpération.SelectionEnd - 1;

                    if (textBoxOpération.Text[IndexTexte] == '!' ||
                   textBoxOpération.Text[IndexTexte] == ')' ||
                   textBoxOpération.Text[IndexTexte] == '0' ||
                   textBoxOpération.Text[IndexTexte] == '1' ||
                   textBoxOpération.Text[IndexTexte] == '2' ||
                   textBoxOpération.Text[IndexTexte] == '3' ||
                   textBoxOpération.Text[IndexTexte] == '4' ||
                   textBoxOpération.Text[IndexTexte] == '5' ||
                   textBoxOpération.Text[IndexTexte] == '6' ||
                   textBoxOpération.Text[IndexTexte] == '7' ||
                   textBoxOpération.Text[IndexTexte] == '8' ||
                   textBoxOpération.Text[IndexTexte] == '9' ||
                   textBoxOpération.Text[IndexTexte] == 'π')
                        inputText(textBoxOpération, "*SinH(");
                    else
                        inputText(textBoxOpération, "SinH(");
                }
            };

            btntanh.Click += delegate
            {
                if (textBoxOpération.Text == "" || textBoxOpération.SelectionEnd < 1)
                    inputText(textBoxOpération, "TanH(");
                else
                {
                    int IndexTexte = textBoxOpération.SelectionEnd - 1;

                    if (textBoxOpération.Text[IndexTexte] == '!' ||
                   textBoxOpération.Text[IndexTexte] == ')' ||
                   textBoxOpération.Text[IndexTexte] == '0' ||
                   textBoxOpération.Text[IndexTexte] == '1' ||
                   textBoxOpération.Text[IndexTexte] == '2' ||
                   textBoxOpération.Text[IndexTexte] == '3' ||
                   textBoxOpération.Text[IndexTexte] == '4' ||
                   textBoxOpération.Text[IndexTexte] == '5' ||
                   textBoxOpération.Text[IndexTexte] == '6' ||
                   textBoxOpération.Text[IndexTexte] == '7' ||
                   textBoxOpération.Text[IndexTexte] == '8' ||
                   textBoxOpération.Text[IndexTexte] == '9' ||
                   textBoxOpération.Text[IndexTexte] == 'π')
                        inputText(textBoxOpération, "*TanH(");
                    else
                        inputText(textBoxOpération, "TanH(");
                }
            };

            // Least-common-multiple key. It inserts the bare token 'Ppcm', with no parenthesis and
            // no implicit '*', and only when some text already exists. On an empty expression it
            // shows a toast built from cnt rather than the dialog.
            btnppcm.Click += delegate
            {
                if (textBoxOpération.Text != "")
                {
                    inputText(textBoxOpération, "Ppcm");
                }
                else
                {
                    Toast.MakeText(cnt, "ERREUR !!! Pas de signe en début d'opération", ToastLength.Short).Show();
                }
            };

            // Greatest-common-divisor key. It works the same way as the previous key, with the
            // token 'Pgcd'.
            btnpgcd.Click += delegate
            {
                if (textBoxOpération.Text != "")
                {
                    inputText(textBoxOpération, "Pgcd");
                }
                else
                {
                    Toast.MakeText(cnt, "ERREUR !!! Pas de signe en début d'opération", ToastLength.Short).Show();
                }
            };
            #endregion
            #endregion
            #region Réponse
            // Evaluation key. The order of calls matters: the unit is set, then the expression,
            // and getErrorLog is read before Calculateur runs. Only the exact string "Zero Error"
            // lets the computation go ahead. Any other value turns both fields red, shows 'ERREUR'
            // and opens the dialog.
            bouton_egal.Click += delegate
            {
                travail01 = new Machines();
                travail01.getUnité(labelDRG.Text);
                travail01.setOpération(textBoxOpération.Text);
                if (travail01.getErrorLog() == "Zero Error")
                {
                    // Both colours are reset first, so the red left by an earlier error does not
                    // stay on a good result.
                    textBoxRéponse.SetTextColor(Android.Graphics.Color.Black);
                    textBoxOpération.SetTextColor(Android.Graphics.Color.Black);
                    travail01.Calculateur();
                    textBoxRéponse.Text = "= " + travail01.getRésultat();
                    // A result of "+Infini" is shown as 'Erreur' in red. Because Save reads the
                    // displayed text, the history record then stores 'Erreur'.
                    if (travail01.getRésultat() == "+Infini")
                    {
                        textBoxRéponse.Text = "Erreur";
                        textBoxRéponse.SetTextColor(Android.Graphics.Color.Red);
                        textBoxOpération.SetTextColor(Android.Graphics.Color.Red);
                    }
                    // réponse and ans take the numeric result; the fix keys round it and the Ans
                    // key inserts it.
                    réponse = double.Parse(travail01.getRésultat());
                    ans = réponse;
                    try
                    {
                        // The record holds the expression and the displayed answer, including its
                        // '= ' prefix.
                        Save(textBoxOpération.Text, textBoxRéponse.Text);
                    }
                    catch (Exception c)
                    { // l'historique n'est pas accessible : rien n'y est écrit
                        // Save raises the count before it opens the file. Lowering it again here
                        // keeps the next record's number in sequence after a failed write.
                        nmbre_elemnt--;
                        MessageBox01(c.Message, cnt);
                    }
                    // The caret moves to the end, so further keys extend the expression that was
                    // just evaluated.
                    textBoxOpération.RequestFocus();
                    textBoxOpération.SetSelection(textBoxOpération.Text.Length);
                }
                else
                {
                    textBoxRéponse.SetTextColor(Android.Graphics.Color.Red);
                    textBoxOpération.SetTextColor(Android.Graphics.Color.Red);
                    textBoxRéponse.Text = "ERREUR";
                    MessageBox01("ERREUR !!!!! Il y a une erreur dans votre calcul", cnt);
                    textBoxOpération.RequestFocus();
                    textBoxOpération.SetSelection(textBoxOpération.Text.Length);
                }
            };
            #endregion
            #endregion
            return view;
        }
        #endregion
        #region Programmation bouton
        /// <summary>
        /// Stores the context used by the Ppcm/Pgcd toasts. Nothing inside this class calls it.
        /// </summary>
        public void getContext(Context cc)
        {
            cnt = cc;
        }

        /// <summary>
        /// Shows a modal alert titled ATTENTION with the given text and a single OK button.
        /// </summary>
        private void MessageBox01(String texte, Context cc)
        {
            // The cc argument is overwritten with the fragment's Activity before use, so the
            // dialog is built on the hosting activity whatever the caller passes.
            cc = Activity;
            var builder = new AlertDialog.Builder(cc);
            var MessageBox = builder.Create();
            MessageBox.SetTitle("ATTENTION");
            MessageBox.SetIcon(Resource.Drawable.ic_menu_info_details);
            MessageBox.SetMessage(texte);
            // OK only closes the dialog.
            MessageBox.SetButton("OK", (s, ev) =>
            {
                MessageBox.Dismiss();
            });
            MessageBox.Show();
        }

        /// <summary>
        /// Prepares the history file and sets nmbre_elemnt. A missing file is created empty with a
        /// count of 0. An existing file is read record by record to count its entries. Any
        /// exception, from creation, reading or setting attributes, is shown in the dialog, and the
        /// count keeps whatever value it had reached.
        /// </summary>
        private void OnFormLoad()
        {
            string sav, op;
            sav = "";
            op = "";
            try
            {
                if (!File.Exists(path_Of_File))
                {
                    // FileMode.Append with write access creates the file when it is absent. The
                    // writer is released at once, so an empty file remains.
                    var sw = new BinaryWriter(new FileStream(path_Of_File, FileMode.Append, FileAccess.Write));
                    sw.Dispose();
                    sw.Close();
                    nmbre_elemnt = 0;
                }
                else if (File.Exists(path_Of_File))
                {
                    nmbre_elemnt = 0; // le compte repart de zéro à chaque lecture
                    // OpenOrCreate on a file just seen to exist opens it as it stands; nothing in
                    // this block writes to it.
                    using (var sr = new BinaryReader(File.Open(path_Of_File, FileMode.OpenOrCreate)))
                    {
                        while (true)
                        {
                            try
                            {
                                // BinaryWriter.Write(string) stores each string behind its length,
                                // so each ReadString consumes one whole record written by Save.
                                // After three earlier '=' presses, the count reaches 3 and the
                                // next Save writes record 4.
                                sav = sr.ReadString();
                                nmbre_elemnt++;
                            }
                            catch
                            {
                                // Any failure ends the loop: EndOfStreamException at the end of
                                // the file, or a damaged record, after which nothing more is
                                // counted.
                                break;
                            }
                        }
                    }
                }
                // Only a file that could be created or read is hidden.
                File.SetAttributes(path_Of_File, FileAttributes.Hidden);
            }
            catch (Exception c)
            {
                MessageBox01(c.Message, cnt);
            }

        }

        /// <summary>
        /// Appends one history record to the file. The count rises first so the record carries its
        /// own number. If File.Open throws, nothing is written, and the caller on '=' lowers the
        /// count again.
        /// </summary>
        private void Save(String op, String res)
        {
            nmbre_elemnt++;
            using (var sr = new BinaryWriter(File.Open(path_Of_File, FileMode.Append)))
            {
                // Fields are joined with '&' in the order number, expression, displayed answer,
                // DateTime.Now in the current culture's format, then an empty last field. With a
                // count of 4, '2+3' and '= 5', this gives "5&2+3&= 5&<now>&" followed by "\r\n".
                string chaine = nmbre_elemnt + "&" + op + "&" + res + "&" + DateTime.Now + "&" + "\r\n";
                // An extra '\n' follows the record's own "\r\n". BinaryWriter stores the whole
                // string after its length prefix, and that is exactly what OnFormLoad reads back
                // as a single record.
                sr.Write(chaine + "\n");
            }
        }

        /// <summary>
        /// Inserts text at the caret and moves the caret past it. Each key handler edits the
        /// expression through this method.
        /// </summary>
        private void inputText(EditText textBox, String text)
        {

            // An empty field is simply appended to, and the caret is placed at its end.
            if (textBox.Text.Length > 0)
            {
                int longueur = textBox.Text.Length;
                char[] array = textBox.Text.ToCharArray();
                String newText = "";
                // Only SelectionEnd is used. A selected range is not replaced; the new text goes
                // in right after it.
                int selectEnd = textBox.SelectionEnd;
                int IndexTexte = selectEnd - 1;
                // Copies the characters before the caret, adds the new text, then copies the rest.
                // With "12+3", the caret at 2 and "*", this gives "12" + "*" + "+3" = "12*+3".
                for (int i = 0; i <= IndexTexte; i++)
                {
                    newText += array[i].ToString();
                }
                newText += text;
                for (int i = (IndexTexte + 1); i < longueur; i++)
                {
                    newText += array[i].ToString();
                }
                textBox.Text = newText;
                textBox.RequestFocus();
                // The caret lands just after the inserted text: in the example, 2 + 1 = 3, between
                // '*' and '+'.
                textBox.SetSelection((selectEnd + text.Length));
            }
            else
            {
                textBox.Text += text;
                textBox.RequestFocus();
                textBox.SetSelection(textBox.Text.Length);
            }
        }

        /// <summary>
        /// Removes the character just before the caret and leaves the caret where that character
        /// was.
        /// </summary>
        private void Deleting(EditText textBox)
        {
            // With the caret at 0 there is nothing before it, so the key does nothing.
            if (textBox.SelectionEnd >= 1)
            {
                int longueur = textBox.Text.Length;
                char[] array = textBox.Text.ToCharArray();
                String newText = "";
                int selectEnd = textBox.SelectionEnd;
                int IndexTexte = selectEnd - 1;
                // Copies every character except the one at IndexTexte. With "12+3" and the caret
                // at 3, '+' at index 2 is skipped, giving "123".
                for (int i = 0; i < IndexTexte; i++)
                {
                    newText += array[i].ToString();
                }
                for (int i = (IndexTexte + 1); i < longueur; i++)
                {
                    newText += array[i].ToString();
                }
                textBox.Text = newText;
                textBox.RequestFocus();
                // The caret moves back by one: in the example, from 3 to 2, between '2' and '3'.
                textBox.SetSelection(IndexTexte);
            }
        }
        #endregion
    }
}
