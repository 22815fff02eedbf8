/*
 * Drives a unit-conversion screen in an Android fragment: a first page of category buttons, and a
 * second page with a keypad, two spinners, an input field and a result field. A category button
 * stores a category label, loads the same string-array resource into both spinners and switches
 * pages. Spinner selections copy the chosen unit names into two in-memory TextViews. The keypad
 * edits the input at the caret through inputText and Deleting. The equals key runs Egal, which
 * parses the input, converts it to a pivot unit for the category, converts that to the target
 * unit, and then shows the rounded result or an alert.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.App;

namespace Hyper_Calculator
{
    /// <summary>
    /// Fragment whose state lives in its fields between clicks: the category label and the two unit
    /// names set by the spinners are read only when Egal runs. Everything else is wired once in
    /// OnCreateView through anonymous delegates that capture local view references.
    /// </summary>
    public class conversionFragment : Fragment
    {
        /// <summary>
        /// Taken from the container when the view is inflated. It builds the two holder TextViews
        /// and every spinner adapter, while MessageBox uses the hosting Activity instead.
        /// </summary>
        private Context cnt;                                 // Contexte du Fragment
        private EditText textBoxOpération;                  // le EditText pour la suite d'opérations
        private EditText textResul;                         // le EditText pour le résultat calculé
        /// <summary>
        /// This and comboBoxArrivée are created in code and never added to the inflated layout.
        /// They serve only as text holders, filled by the spinner handlers and compared by Egal
        /// against exact unit names.
        /// </summary>
        private TextView comboBoxDépart;                    // la liste déroulante de choix du système de départ
        private TextView comboBoxArrivée;                   // la liste déroulante de choix du système d'arrivée
        /// <summary>
        /// Egal compares this with fixed strings, so each button must set exactly the text its
        /// region checks ("Angles" and "Heure", for example). While it is still empty, no region
        /// matches, résultat stays 0 and the display shows 0.
        /// </summary>
        private string labelUnité = "";                     // le nom d'unité sélectionné (Masse, Longueur...)

        /// <summary>
        /// Only forwards to the base class. All view lookups and handler wiring wait for
        /// OnCreateView, because the views exist only after inflation.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        
        // Instanciation du Fragment
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Affectation de la vue du fragment
            var view = inflater.Inflate(Resource.Layout.conversionForm, container, false);

            // Récupération du contexte du Fragment
            cnt = container.Context;

            // New pour ListeDéroulante
            comboBoxDépart = new TextView(cnt);
            comboBoxArrivée = new TextView(cnt);
            
            // Affectation des boutons
            Button buttonMasse      = view.FindViewById<Button>(Resource.Id.buttonMasse);
            Button buttonLongueur   = view.FindViewById<Button>(Resource.Id.buttonLongueur);
            Button buttonSurface    = view.FindViewById<Button>(Resource.Id.buttonSurface);
            Button buttonTempé      = view.FindViewById<Button>(Resource.Id.buttonTempé);
            Button buttonVitesse    = view.FindViewById<Button>(Resource.Id.buttonVitesse);
            Button buttonVolume     = view.FindViewById<Button>(Resource.Id.buttonVolume);
            Button buttonAngle      = view.FindViewById<Button>(Resource.Id.buttonAngle);
            Button buttonEnergie    = view.FindViewById<Button>(Resource.Id.buttonEnergie);
            Button buttonPression   = view.FindViewById<Button>(Resource.Id.buttonPression);
            Button buttonDonnées    = view.FindViewById<Button>(Resource.Id.buttonDonnées);
            Button buttonTemps      = view.FindViewById<Button>(Resource.Id.buttonTemps);

            // Choix des pages en groupes linéaires
            LinearLayout page01 = view.FindViewById<LinearLayout>(Resource.Id.conversionPage01);
            // The two pages alternate: every category button hides page01 and shows page02, and ON
            // does the reverse, so exactly one is visible after any of these clicks.
            LinearLayout page02 = view.FindViewById<LinearLayout>(Resource.Id.conversionPage02);
            
            // Liste déroulante
            Spinner comboDep = view.FindViewById<Spinner>(Resource.Id.comboSystDep);
            // Both spinners always receive the same array, so source and target come from one
            // category. Choosing the same unit on both sides returns the input value, subject to
            // rounding.
            Spinner comboAriv = view.FindViewById<Spinner>(Resource.Id.comboSystAriv);

            // Boutons 0..9-Point-Plus/Moins
            Button button0 = view.FindViewById<Button>(Resource.Id.button0);
            Button button1 = view.FindViewById<Button>(Resource.Id.button1);
            Button button2 = view.FindViewById<Button>(Resource.Id.button2);
            Button button3 = view.FindViewById<Button>(Resource.Id.button3);
            Button button4 = view.FindViewById<Button>(Resource.Id.button4);
            Button button5 = view.FindViewById<Button>(Resource.Id.button5);
            Button button6 = view.FindViewById<Button>(Resource.Id.button6);
            Button button7 = view.FindViewById<Button>(Resource.Id.button7);
            Button button8 = view.FindViewById<Button>(Resource.Id.button8);
            Button button9 = view.FindViewById<Button>(Resource.Id.button9);
            Button buttonPoint = view.FindViewById<Button>(Resource.Id.buttonPoint);
            // The sign key only ever inserts a leading minus. It is ignored once the field holds
            // any text.
            Button buttonPlsMns = view.FindViewById<Button>(Resource.Id.buttonPlsMns);

            // Boutons ON/C/DEL, AC, =
            Button buttonON = view.FindViewById<Button>(Resource.Id.buttonON);
            Button buttonC = view.FindViewById<Button>(Resource.Id.buttonC);
            Button buttonDEL = view.FindViewById<Button>(Resource.Id.buttonDEL);
            Button buttonAC = view.FindViewById<Button>(Resource.Id.buttonAC);
            // The equals key is the only trigger for a conversion. Changing a spinner or typing
            // does not refresh the result field.
            Button buttonEgale = view.FindViewById<Button>(Resource.Id.buttonEgale);

            // Préparation des textView pour :
            //      l'opération en cours
            //      le résultat
            textBoxOpération = view.FindViewById<EditText>(Resource.Id.textBoxOpération);
            // The result field is only written to, by Egal, ON and AC. It is never parsed back.
            textResul = view.FindViewById<EditText>(Resource.Id.textResul);

            // The hint is shown only while Text is empty. Text itself stays "", so the first key
            // press takes the empty branch of inputText.
            textBoxOpération.Hint = "0";        // indique 0 dans la saisie
            textResul.Text = "0";               // quand rien n'est affiché on affiche 0 par défaut, = 0

            // Bloque le clavier du téléphone pour qu'il n'apparaisse pas lors d'un focus dans la textbox
            textBoxOpération.ShowSoftInputOnFocus = false;
            // The field takes focus so the caret is visible and SelectionEnd reflects a real caret
            // position, which inputText and Deleting rely on to know where to edit.
            textBoxOpération.RequestFocus();
            // An empty field has one valid caret position, 0.
            textBoxOpération.SetSelection(0);
            
            // The eleven category handlers follow one pattern. Each stores the label that selects
            // a region in Egal, swaps the pages, attaches the two ItemSelected handlers, and
            // installs a fresh adapter built from that category's array on each spinner.
            buttonMasse.Click += delegate
            {
                // Must equal the string tested by the Masse region in Egal; a mismatch leaves the
                // result at 0.
                labelUnité = "Masse";
                // Texvox sur les noms d'unité dans le fragment layout
                page01.Visibility = Android.Views.ViewStates.Gone;
                page02.Visibility = Android.Views.ViewStates.Visible;
                // The handler is added again on every click of a category button. Because it only
                // copies the currently selected item's text into the holder, repeated invocations
                // write the same value.
                comboDep.ItemSelected += spinnerDep_ItemSelected;                                                                                               // Sélection du système de départ
                var adapterDep = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionMasse, Android.Resource.Layout.SimpleSpinnerItem); // Affectation du tableau de valeur à la liste déroulante de départ
                // Sets the layout used for the open drop-down list; the closed spinner keeps
                // SimpleSpinnerItem.
                adapterDep.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);  
                // Assigning a new adapter replaces the previous category's list, so leaving a
                // category and picking another never mixes unit names.
                comboDep.Adapter = adapterDep;                                                                                                                  // Mise en place de l'adatateur du système de départ
                comboAriv.ItemSelected += spinnerAriv_ItemSelected;                                                                                             // Sélection du système d'arrivée
                // A separate adapter built from the same array gives the target spinner its own
                // list instance.
                var adapterAriv = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionMasse, Android.Resource.Layout.SimpleSpinnerItem);              // Affectation du tableau de valeur à la liste déroulante d'arrivée
                adapterAriv.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboAriv.Adapter = adapterAriv;                                                                                                                // Mise en place de l'adatateur du système d'arrivée
            };

            // Length category; Egal's Longueur region converts through the kilometre.
            buttonLongueur.Click += delegate
            {
                // Must match the "Longueur" test in Egal exactly.
                labelUnité = "Longueur";
                // Texvox sur les noms d'unité dans le fragment layout
                page01.Visibility = Android.Views.ViewStates.Gone;
                page02.Visibility = Android.Views.ViewStates.Visible;
                comboDep.ItemSelected += spinnerDep_ItemSelected;
                var adapterDep = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionLongueur, Android.Resource.Layout.SimpleSpinnerItem);
                adapterDep.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem); 
                comboDep.Adapter = adapterDep; 
                comboAriv.ItemSelected += spinnerAriv_ItemSelected;
                var adapterAriv = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionLongueur, Android.Resource.Layout.SimpleSpinnerItem);
                adapterAriv.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboAriv.Adapter = adapterAriv;
            };

            // Area category; Egal's Surface region converts through the square kilometre.
            buttonSurface.Click += delegate
            {
                // Must match the "Surface" test in Egal exactly.
                labelUnité = "Surface";
                // Texvox sur les noms d'unité dans le fragment layout
                page01.Visibility = Android.Views.ViewStates.Gone;
                page02.Visibility = Android.Views.ViewStates.Visible;
                comboDep.ItemSelected += spinnerDep_ItemSelected;
                var adapterDep = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionSurface, Android.Resource.Layout.SimpleSpinnerItem);
                adapterDep.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboDep.Adapter = adapterDep;
                comboAriv.ItemSelected += spinnerAriv_ItemSelected;
                var adapterAriv = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionSurface, Android.Resource.Layout.SimpleSpinnerItem);
                adapterAriv.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboAriv.Adapter = adapterAriv;
            };

            // Temperature category; Egal converts through Celsius with offsets rather than a
            // single factor.
            buttonTempé.Click += delegate
            {
                // The accented spelling must be kept identical to the string Egal compares
                // against.
                labelUnité = "Température";
                // Texvox sur les noms d'unité dans le fragment layout
                page01.Visibility = Android.Views.ViewStates.Gone;
                page02.Visibility = Android.Views.ViewStates.Visible;
                comboDep.ItemSelected += spinnerDep_ItemSelected;
                var adapterDep = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionTemperature, Android.Resource.Layout.SimpleSpinnerItem);
                adapterDep.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboDep.Adapter = adapterDep;
                comboAriv.ItemSelected += spinnerAriv_ItemSelected;
                var adapterAriv = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionTemperature, Android.Resource.Layout.SimpleSpinnerItem);
                adapterAriv.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboAriv.Adapter = adapterAriv;
            };

            // Speed category; Egal converts through kilometres per hour.
            buttonVitesse.Click += delegate
            {
                labelUnité = "Vitesse";
                // Texvox sur les noms d'unité dans le fragment layout
                page01.Visibility = Android.Views.ViewStates.Gone;
                page02.Visibility = Android.Views.ViewStates.Visible;
                comboDep.ItemSelected += spinnerDep_ItemSelected;
                var adapterDep = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionVitesse, Android.Resource.Layout.SimpleSpinnerItem);
                adapterDep.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboDep.Adapter = adapterDep;
                comboAriv.ItemSelected += spinnerAriv_ItemSelected;
                var adapterAriv = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionVitesse, Android.Resource.Layout.SimpleSpinnerItem);
                adapterAriv.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboAriv.Adapter = adapterAriv;
            };

            // Volume category; Egal converts through the litre.
            buttonVolume.Click += delegate
            {
                labelUnité = "Volume";
                // Texvox sur les noms d'unité dans le fragment layout
                page01.Visibility = Android.Views.ViewStates.Gone;
                page02.Visibility = Android.Views.ViewStates.Visible;
                comboDep.ItemSelected += spinnerDep_ItemSelected;
                var adapterDep = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionVolume, Android.Resource.Layout.SimpleSpinnerItem);
                adapterDep.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboDep.Adapter = adapterDep;
                comboAriv.ItemSelected += spinnerAriv_ItemSelected;
                var adapterAriv = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionVolume, Android.Resource.Layout.SimpleSpinnerItem);
                adapterAriv.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboAriv.Adapter = adapterAriv;
            };

            // Angle category. The stored label is the plural "Angles", which is what Egal tests.
            buttonAngle.Click += delegate
            {
                // Must equal the "Angles" test in Egal; a singular form would match no region.
                labelUnité = "Angles";
                // Texvox sur les noms d'unité dans le fragment layout
                page01.Visibility = Android.Views.ViewStates.Gone;
                page02.Visibility = Android.Views.ViewStates.Visible;
                comboDep.ItemSelected += spinnerDep_ItemSelected;
                var adapterDep = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionAngle, Android.Resource.Layout.SimpleSpinnerItem);
                adapterDep.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboDep.Adapter = adapterDep;
                comboAriv.ItemSelected += spinnerAriv_ItemSelected;
                var adapterAriv = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionAngle, Android.Resource.Layout.SimpleSpinnerItem);
                adapterAriv.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboAriv.Adapter = adapterAriv;
            };

            // Energy category; Egal converts through the joule.
            buttonEnergie.Click += delegate
            {
                labelUnité = "Energie";
                // Texvox sur les noms d'unité dans le fragment layout
                page01.Visibility = Android.Views.ViewStates.Gone;
                page02.Visibility = Android.Views.ViewStates.Visible;
                comboDep.ItemSelected += spinnerDep_ItemSelected;
                var adapterDep = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionEnergie, Android.Resource.Layout.SimpleSpinnerItem);
                adapterDep.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboDep.Adapter = adapterDep;
                comboAriv.ItemSelected += spinnerAriv_ItemSelected;
                var adapterAriv = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionEnergie, Android.Resource.Layout.SimpleSpinnerItem);
                adapterAriv.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboAriv.Adapter = adapterAriv;
            };

            // Pressure category; Egal converts through the pascal.
            buttonPression.Click += delegate
            {
                labelUnité = "Pression";
                // Texvox sur les noms d'unité dans le fragment layout
                page01.Visibility = Android.Views.ViewStates.Gone;
                page02.Visibility = Android.Views.ViewStates.Visible;
                comboDep.ItemSelected += spinnerDep_ItemSelected;
                var adapterDep = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionPression, Android.Resource.Layout.SimpleSpinnerItem);
                adapterDep.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboDep.Adapter = adapterDep;
                comboAriv.ItemSelected += spinnerAriv_ItemSelected;
                var adapterAriv = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionPression, Android.Resource.Layout.SimpleSpinnerItem);
                adapterAriv.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboAriv.Adapter = adapterAriv;
            };

            // Data-size category, backed by the ConversionDonnéesInf array; Egal converts through
            // the octet.
            buttonDonnées.Click += delegate
            {
                labelUnité = "Données";
                // Texvox sur les noms d'unité dans le fragment layout
                page01.Visibility = Android.Views.ViewStates.Gone;
                page02.Visibility = Android.Views.ViewStates.Visible;
                comboDep.ItemSelected += spinnerDep_ItemSelected;
                // The unit names in this array must match the byte and bit names tested in Egal's
                // Données region.
                var adapterDep = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionDonnéesInf, Android.Resource.Layout.SimpleSpinnerItem);
                adapterDep.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboDep.Adapter = adapterDep;
                comboAriv.ItemSelected += spinnerAriv_ItemSelected;
                var adapterAriv = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionDonnéesInf, Android.Resource.Layout.SimpleSpinnerItem);
                adapterAriv.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboAriv.Adapter = adapterAriv;
            };

            // Time category. The label stored is "Heure", not the button's name, and Egal's time
            // region tests that label.
            buttonTemps.Click += delegate
            {
                // Must equal the "Heure" test in Egal exactly.
                labelUnité = "Heure";
                // Texvox sur les noms d'unité dans le fragment layout
                page01.Visibility = Android.Views.ViewStates.Gone;
                page02.Visibility = Android.Views.ViewStates.Visible;
                comboDep.ItemSelected += spinnerDep_ItemSelected;
                var adapterDep = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionTemps, Android.Resource.Layout.SimpleSpinnerItem);
                adapterDep.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboDep.Adapter = adapterDep;
                comboAriv.ItemSelected += spinnerAriv_ItemSelected;
                var adapterAriv = ArrayAdapter.CreateFromResource(cnt, Resource.Array.ConversionTemps, Android.Resource.Layout.SimpleSpinnerItem);
                adapterAriv.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                comboAriv.Adapter = adapterAriv;
            };
            
            // Quand on appui sur OnPanel
            buttonON.Click += delegate
            {
                // Quitte la page de conversion pour revenir sur la page de choix du système de conversion
                page02.Visibility = Android.Views.ViewStates.Gone;
                page01.Visibility = Android.Views.ViewStates.Visible;
                // Clears the input so the next category starts from an empty field, and resets the
                // result to the same "0" shown at start.
                textBoxOpération.Text = "";
                // labelUnité and the unit holders are left unchanged here; the next category
                // button overwrites them.
                textResul.Text = "0";
            };
            
            // Saisie d'un 0 dans la textView
            button0.Click += delegate
            {
                // Digits are inserted at the caret rather than appended, so a digit typed after
                // moving the caret lands in the middle of the number.
                inputText(textBoxOpération, "0");
            };

            // Saisie d'un 1 dans la textView
            button1.Click += delegate
            {
                inputText(textBoxOpération, "1");
            };

            // Saisie d'un 2 dans la textView
            button2.Click += delegate
            {
                inputText(textBoxOpération, "2");
            };

            // Saisie d'un 3 dans la textView
            button3.Click += delegate
            {
                inputText(textBoxOpération, "3");
            };

            // Saisie d'un 4 dans la textView
            button4.Click += delegate
            {
                inputText(textBoxOpération, "4");
            };

            // Saisie d'un 5 dans la textView
            button5.Click += delegate
            {
                inputText(textBoxOpération, "5");
            };

            // Saisie d'un 6 dans la textView
            button6.Click += delegate
            {
                inputText(textBoxOpération, "6");
            };

            // Saisie d'un 7 dans la textView
            button7.Click += delegate
            {
                inputText(textBoxOpération, "7");
            };

            // Saisie d'un 8 dans la textView
            button8.Click += delegate
            {
                inputText(textBoxOpération, "8");
            };

            // Saisie d'un 9 dans la textView
            button9.Click += delegate
            {
                // Every digit key goes through inputText with a one-character string, so after
                // each key the caret ends just past the inserted digit.
                inputText(textBoxOpération, "9");
            };

            // Saisie du point dans la textView
            buttonPoint.Click += delegate
            {
                // Si la chaîne de caractères n'est pas vide on y ajoute le point
                if (textBoxOpération.Text != "")
                {
                    // The comma is the decimal mark typed here. Egal turns it into '.' before
                    // parsing, so "2,5" converts as 2.5.
                    inputText(textBoxOpération, ",");
                }
                // Si la chaîne de caractères est vide on y ajoute 0.
                else
                {
                    // On an empty field a leading zero is added: the field becomes "0," with the
                    // caret at the end, and a following 5 gives "0,5", parsed as 0.5.
                    inputText(textBoxOpération, "0,");
                }
            };

            // Saisie du signe +/-
            buttonPlsMns.Click += delegate
            {
                // Si la chaîne ne contient pas encore de signe
                if (textBoxOpération.Text == "")
                {
                    // Only an empty field accepts the minus, which keeps the sign at position 0.
                    inputText(textBoxOpération, "-");
                }
            };

            buttonDEL.Click += delegate
            {
                // DEL removes the single character left of the caret; with the caret at 0 nothing
                // changes.
                Deleting(textBoxOpération);
            };
            
            // C'est un bouton m'EFFACER comme il doit normalement l'être
            // En cliquant dessus vous remettez les saisies à zéro totalement
            buttonAC.Click += delegate
            {
                // AC resets the input and result like ON but stays on the conversion page and
                // keeps the chosen category and units.
                textBoxOpération.Text = "";
                textResul.Text = "0";
                // Repeats the setup done at inflation so the caret returns to position 0 of the
                // now-empty field.
                textBoxOpération.ShowSoftInputOnFocus = false;
                textBoxOpération.RequestFocus();
                textBoxOpération.SetSelection(0);
            };

            buttonEgale.Click += delegate
            {
                // All parsing, conversion and display happen in Egal; this handler only forwards
                // the click.
                Egal();
            };
            
            // On affiche la vue
            return view;
        }

        // Récupère le texte dans la vue contenant les Spinner pour l'affectation du système de départ et d'arrivée
        private string getUnité(string text) { return text; }
        
        // Affectation de la valeur correspondant à la sélection dans le Spinner, correspondant au système de départ
        private void spinnerDep_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // The sender is the spinner that raised the event, so the handler can read its own
            // item list.
            Spinner spinner = (Spinner)sender;
            // The item's ToString gives the displayed unit name, and getUnité returns it
            // unchanged, so the holder receives exactly the array entry that Egal compares.
            comboBoxDépart.Text = getUnité(spinner.GetItemAtPosition(e.Position).ToString());
        }

        // Affectation de la valeur correspondant à la sélection dans le Spinner, correspondant au système d'arrivée
        private void spinnerAriv_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            // Same as the departure handler, but fills the target holder used by the second half
            // of each region in Egal.
            comboBoxArrivée.Text = getUnité(spinner.GetItemAtPosition(e.Position).ToString());
        }

        // Méthode de calcul
        private void Egal()
        {
            // opé is the parsed input, rép the value in the category's pivot unit, and résultat
            // the value in the target unit. All start at 0, so an unmatched unit name leaves a 0
            // that flows through to the display.
            double opé = 0, résultat = 0, rép = 0;
            // Set only by the catch below. It decides between computing a result and showing the
            // alert.
            bool TestCharBool = false;

            // Mise en place d'un test
            // Si il y a une seule lettre on stop le programme
            try
            {
                // The point key inserts ',', which is read as the decimal mark whatever the
                // device's culture. An empty field, a lone "-" or a lone "," throws here and takes
                // the error branch below.
                opé = Double.Parse(textBoxOpération.Text.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                // Any parse exception, including FormatException on "-" or "," alone, lands here;
                // overflow to infinity does not throw in this parse.
                TestCharBool = true;
            }

            // S'il n'y a qu'une seule lettre dans la chaîne, le programme ne fait rien
            if (TestCharBool == false)
            {

                #region ConversionMasse

                // Mass uses the kilogram as pivot: departure factors give kilograms, and arrival
                // factors divide them back out. Example: 1 Livre → 0.453592 kg → Gramme gives
                // 453.592.
                if (labelUnité == "Masse")
                {
                    // Each test is a separate if, not an else-if chain. Unit names are distinct,
                    // so at most one departure line and one arrival line run; a name matching none
                    // leaves rép or résultat at 0.
                    if (comboBoxDépart.Text == "Stone")
                        rép = opé * 6.350293;
                    if (comboBoxDépart.Text == "Livre")
                        rép = opé * 0.453592;
                    if (comboBoxDépart.Text == "Once")
                        rép = opé * 0.028350;
                    if (comboBoxDépart.Text == "Tonne")
                        rép = opé * 1000;
                    if (comboBoxDépart.Text == "Quintal")
                        rép = opé * 100;
                    if (comboBoxDépart.Text == "Diz. de kg")
                        rép = opé * 10;
                    if (comboBoxDépart.Text == "Kilogramme")
                        rép = opé * 1;
                    if (comboBoxDépart.Text == "Hectogramme")
                        rép = opé / 10;
                    if (comboBoxDépart.Text == "Décagramme")
                        rép = opé / 100;
                    if (comboBoxDépart.Text == "Gramme")
                        rép = opé / 1000;
                    if (comboBoxDépart.Text == "Décigramme")
                        rép = opé / 10000;
                    if (comboBoxDépart.Text == "Centigramme")
                        rép = opé / 100000;
                    if (comboBoxDépart.Text == "Milligramme")
                        rép = opé / 1000000;
                    if (comboBoxDépart.Text == "Carat")
                        rép = opé * 0.0002;

                    // Each arrival step inverts the matching departure step, so converting a unit
                    // to itself returns the input: 3 Stone → 19.050879 kg → divided by 6.350293 →
                    // 3.
                    if (comboBoxArrivée.Text == "Stone")
                        résultat = rép / 6.350293;
                    if (comboBoxArrivée.Text == "Livre")
                        résultat = rép / 0.453592;
                    if (comboBoxArrivée.Text == "Once")
                        résultat = rép / 0.028350;
                    if (comboBoxArrivée.Text == "Tonne")
                        résultat = rép / 1000;
                    if (comboBoxArrivée.Text == "Quintal")
                        résultat = rép / 100;
                    if (comboBoxArrivée.Text == "Diz. de kg")
                        résultat = rép / 10;
                    if (comboBoxArrivée.Text == "Kilogramme")
                        résultat = rép / 1;
                    if (comboBoxArrivée.Text == "Hectogramme")
                        résultat = rép * 10;
                    if (comboBoxArrivée.Text == "Décagramme")
                        résultat = rép * 100;
                    if (comboBoxArrivée.Text == "Gramme")
                        résultat = rép * 1000;
                    if (comboBoxArrivée.Text == "Décigramme")
                        résultat = rép * 10000;
                    if (comboBoxArrivée.Text == "Centigramme")
                        résultat = rép * 100000;
                    if (comboBoxArrivée.Text == "Milligramme")
                        résultat = rép * 1000000;
                    if (comboBoxArrivée.Text == "Carat")
                        résultat = rép / 0.0002;
                }
                #endregion

                #region ConversionLongueur
                // Length uses the kilometre as pivot, so metric units below it are divisions by
                // powers of ten. Example: 1 Mètre → 0.001 km → Centimètre gives 0.001 × 100000 =
                // 100.
                if (labelUnité == "Longueur")
                {
                    if (comboBoxDépart.Text == "Miles nautiques")
                        rép = opé * 1.852000;
                    if (comboBoxDépart.Text == "Miles")
                        rép = opé * 1.609344;
                    if (comboBoxDépart.Text == "Yard")
                        rép = opé * 0.000914;
                    if (comboBoxDépart.Text == "Pied")
                        rép = opé * 0.000305;
                    if (comboBoxDépart.Text == "Pouce")
                        rép = opé * 0.0000254;
                    if (comboBoxDépart.Text == "Nanomètre")
                        rép = opé * 0.000000000001;
                    if (comboBoxDépart.Text == "Micron")
                        rép = opé * 0.000000001;
                    if (comboBoxDépart.Text == "Kilomètre")
                        rép = opé * 1;
                    if (comboBoxDépart.Text == "Hectomètre")
                        rép = opé / 10;
                    if (comboBoxDépart.Text == "Décamètre")
                        rép = opé / 100;
                    if (comboBoxDépart.Text == "Mètre")
                        rép = opé / 1000;
                    if (comboBoxDépart.Text == "Décimètre")
                        rép = opé / 10000;
                    if (comboBoxDépart.Text == "Centimètre")
                        rép = opé / 100000;
                    if (comboBoxDépart.Text == "Millimètre")
                        rép = opé / 1000000;
                    
                    // Arrival factors reverse the departure ones: imperial units divide by the
                    // same constant, and metric units multiply by the power of ten that was
                    // divided.
                    if (comboBoxArrivée.Text == "Miles nautiques")
                        résultat = rép / 1.852000;
                    if (comboBoxArrivée.Text == "Miles")
                        résultat = rép / 1.609344;
                    if (comboBoxArrivée.Text == "Yard")
                        résultat = rép / 0.000914;
                    if (comboBoxArrivée.Text == "Pied")
                        résultat = rép / 0.000305;
                    if (comboBoxArrivée.Text == "Pouce")
                        résultat = rép / 0.0000254;
                    if (comboBoxArrivée.Text == "Nanomètre")
                        résultat = rép / 0.000000000001;
                    if (comboBoxArrivée.Text == "Micron")
                        résultat = rép / 0.000000001;
                    if (comboBoxArrivée.Text == "Kilomètre")
                        résultat = rép * 1;
                    if (comboBoxArrivée.Text == "Hectomètre")
                        résultat = rép * 10;
                    if (comboBoxArrivée.Text == "Décamètre")
                        résultat = rép * 100;
                    if (comboBoxArrivée.Text == "Mètre")
                        résultat = rép * 1000;
                    if (comboBoxArrivée.Text == "Décimètre")
                        résultat = rép * 10000;
                    if (comboBoxArrivée.Text == "Centimètre")
                        résultat = rép * 100000;
                    if (comboBoxArrivée.Text == "Millimètre")
                        résultat = rép * 1000000;
                }
                #endregion

                #region ConversionSurface
                // Area uses the square kilometre as pivot, so each metric step is a factor of 100.
                // Example: 1 Hectare → 0.01 km² → Mètre² gives 0.01 × 1000000 = 10000.
                if (labelUnité == "Surface")
                {
                    if (comboBoxDépart.Text == "Hectare")
                        rép = opé * 0.01;
                    if (comboBoxDépart.Text == "Acre")
                        rép = opé * 0.004047;
                    if (comboBoxDépart.Text == "Miles²")
                        rép = opé * 2.589988;
                    if (comboBoxDépart.Text == "Yard²")
                        rép = opé * 0.00000083612736;
                    if (comboBoxDépart.Text == "Pied²")
                        rép = opé * 0.00000009290304;
                    if (comboBoxDépart.Text == "Pouce²")
                        rép = opé * 0.00000000064516;
                    if (comboBoxDépart.Text == "Kilomètre²")
                        rép = opé * 1;
                    if (comboBoxDépart.Text == "Hectomètre²")
                        rép = opé / 100;
                    if (comboBoxDépart.Text == "Décamètre²")
                        rép = opé / 10000;
                    if (comboBoxDépart.Text == "Mètre²")
                        rép = opé / 1000000;
                    if (comboBoxDépart.Text == "Décimètre²")
                        rép = opé / 100000000;
                    if (comboBoxDépart.Text == "Centimètre²")
                        rép = opé / 10000000000;
                    if (comboBoxDépart.Text == "Millimètre²")
                        rép = opé / 1000000000000;

                    // Hectare multiplies by 100, the reciprocal of its departure factor 0.01.
                    // Yard², Pied² and Pouce² also use precomputed reciprocal multipliers instead
                    // of dividing by their departure constants.
                    if (comboBoxArrivée.Text == "Hectare")
                        résultat = rép * 100;
                    if (comboBoxArrivée.Text == "Acre")
                        résultat = rép / 0.004047;
                    if (comboBoxArrivée.Text == "Miles²")
                        résultat = rép / 2.589988;
                    if (comboBoxArrivée.Text == "Yard²")
                        résultat = rép * 1195990;
                    if (comboBoxArrivée.Text == "Pied²")
                        résultat = rép * 10763910;
                    if (comboBoxArrivée.Text == "Pouce²")
                        résultat = rép * 1550003100;
                    if (comboBoxArrivée.Text == "Kilomètre²")
                        résultat = rép * 1;
                    if (comboBoxArrivée.Text == "Hectomètre²")
                        résultat = rép * 100;
                    if (comboBoxArrivée.Text == "Décamètre²")
                        résultat = rép * 10000;
                    if (comboBoxArrivée.Text == "Mètre²")
                        résultat = rép * 1000000;
                    if (comboBoxArrivée.Text == "Décimètre²")
                        résultat = rép * 100000000;
                    if (comboBoxArrivée.Text == "Centimètre²")
                        résultat = rép * 10000000000;
                    if (comboBoxArrivée.Text == "Millimètre²")
                        résultat = rép * 1000000000000;
                }
                #endregion

                #region ConversionTemperature
                // Temperature goes through Celsius with offsets, so both halves are formulas
                // rather than factors. Example: 212 Fahrenheit → (180 × 5) / 9 = 100 °C → Kelvin
                // gives 373.15.
                if (labelUnité == "Température")
                {
                    if (comboBoxDépart.Text == "Kelvin")
                        rép = opé - 273.15;
                    if (comboBoxDépart.Text == "Celsius")
                        rép = opé;
                    if (comboBoxDépart.Text == "Fahrenheit")
                        rép = ((opé - 32) * 5) / 9;

                    
                    if (comboBoxArrivée.Text == "Kelvin")
                        résultat = rép + 273.15;
                    if (comboBoxArrivée.Text == "Celsius")
                        résultat = rép;
                    if (comboBoxArrivée.Text == "Fahrenheit")
                        résultat = ((9 * rép) / 5) + 32;
                }
                #endregion

                #region ConversionVitesse
                // Speed uses kilometres per hour as pivot. Example: 10 Mètre par seconde → 36 km/h
                // → Noeud gives 36 / 1.85184 ≈ 19.440124.
                if (labelUnité == "Vitesse")
                {
                    if (comboBoxDépart.Text == "Miles par heure")
                        rép = opé * 1.60920;
                    if (comboBoxDépart.Text == "Mach")
                        rép = opé * 1225.08;
                    if (comboBoxDépart.Text == "Noeud")
                        rép = opé * 1.851840;
                    if (comboBoxDépart.Text == "Pied par seconde")
                        rép = opé * 1.097280;
                    if (comboBoxDépart.Text == "Mètre par seconde")
                        rép = opé * 3.6;
                    if (comboBoxDépart.Text == "Centimètre par seconde")
                        rép = opé * 0.036;
                    if (comboBoxDépart.Text == "Kilomètre par heure")
                        rép = opé * 1;
                    
                    if (comboBoxArrivée.Text == "Miles par heure")
                        résultat = rép / 1.60920;
                    if (comboBoxArrivée.Text == "Mach")
                        résultat = rép / 1225.08;
                    if (comboBoxArrivée.Text == "Noeud")
                        résultat = rép / 1.851840;
                    if (comboBoxArrivée.Text == "Pied par seconde")
                        résultat = rép / 1.097280;
                    // (rép × 10) / 36 is division by 3.6 written as integers, the inverse of the
                    // departure factor: 36 km/h → 10 m/s.
                    if (comboBoxArrivée.Text == "Mètre par seconde")
                        résultat = (rép * 10) / 36;
                    // (rép × 1000) / 36 inverts the 0.036 departure factor: 3.6 km/h → 100 cm/s.
                    if (comboBoxArrivée.Text == "Centimètre par seconde")
                        résultat = (rép * 1000) / 36;
                    if (comboBoxArrivée.Text == "Kilomètre par heure")
                        résultat = rép * 1;
                }
                #endregion

                #region ConversionVolume
                // The pivot is the litre. Example: 1 Mètre cube → 1000 L → 264.172 Gallon (E-U).
                if (labelUnité == "Volume")
                {
                    if (comboBoxDépart.Text == "Yard cube")
                        rép = opé * 764.5549;
                    if (comboBoxDépart.Text == "Pied cube")
                        rép = opé * 28.31685;
                    if (comboBoxDépart.Text == "Pouce cube")
                        rép = opé * 0.016384;
                    if (comboBoxDépart.Text == "Hectolitre")
                        rép = opé * 100;
                    if (comboBoxDépart.Text == "Décalitre")
                        rép = opé * 10;
                    if (comboBoxDépart.Text == "Gallon (E-U)")
                        rép = opé * 3.785412;
                    if (comboBoxDépart.Text == "Litre")
                        rép = opé / 1;
                    if (comboBoxDépart.Text == "Décilitre")
                        rép = opé / 10;
                    if (comboBoxDépart.Text == "Centilitre")
                        rép = opé / 100;
                    if (comboBoxDépart.Text == "Millilitre")
                        rép = opé / 1000;
                    if (comboBoxDépart.Text == "Pinte")
                        rép = opé * 0.473176;
                    if (comboBoxDépart.Text == "Mètre cube")
                        rép = opé * 1000;
                    
                    
                    if (comboBoxArrivée.Text == "Yard cube")
                        résultat = rép / 764.5549;
                    if (comboBoxArrivée.Text == "Pied cube")
                        résultat = rép / 28.31685;
                    if (comboBoxArrivée.Text == "Pouce cube")
                        résultat = rép / 0.016384;
                    if (comboBoxArrivée.Text == "Hectolitre")
                        résultat = rép / 100;
                    if (comboBoxArrivée.Text == "Décalitre")
                        résultat = rép / 10;
                    if (comboBoxArrivée.Text == "Gallon (E-U)")
                        résultat = rép / 3.785412;
                    if (comboBoxArrivée.Text == "Litre")
                        résultat = rép * 1;
                    if (comboBoxArrivée.Text == "Décilitre")
                        résultat = rép * 10;
                    if (comboBoxArrivée.Text == "Centilitre")
                        résultat = rép * 100;
                    if (comboBoxArrivée.Text == "Millilitre")
                        résultat = rép * 1000;
                    if (comboBoxArrivée.Text == "Pinte")
                        résultat = rép / 0.473176;
                    if (comboBoxArrivée.Text == "Mètre cube")
                        résultat = rép / 1000;
                }
                #endregion

                #region ConversionAngle
                // Angles use the degree as pivot. Example: π Radians → 180° → Grades gives 180 /
                // 0.9 = 200.
                if (labelUnité == "Angles")
                {
                    if (comboBoxDépart.Text == "Degré")
                        rép = opé;
                    if (comboBoxDépart.Text == "Grades")
                        rép = opé * 0.9;
                    if (comboBoxDépart.Text == "Radians")
                        rép = (opé * 180) / Math.PI;


                    if (comboBoxArrivée.Text == "Degré")
                        résultat = rép;
                    if (comboBoxArrivée.Text == "Grades")
                        résultat = rép / 0.9;
                    if (comboBoxArrivée.Text == "Radians")
                        résultat = (rép * Math.PI) / 180;
                }
                #endregion

                #region ConversionEnergie
                // Energy uses the joule as pivot. Example: 1 Kilojoule → 1000 J → Calorie
                // thermique gives 1000 / 4.184 ≈ 239.005736.
                if (labelUnité == "Energie")
                {
                    if (comboBoxDépart.Text == "Calorie alimentaire")
                        rép = opé * 4184;
                    if (comboBoxDépart.Text == "Calorie thermique")
                        rép = opé * 4.184;
                    if (comboBoxDépart.Text == "Kilojoule")
                        rép = opé * 1000;
                    if (comboBoxDépart.Text == "Joule")
                        rép = opé;
                    if (comboBoxDépart.Text == "Electron-volt")
                        rép = opé * 1.6 * Math.Pow(10, -19);

                    
                    if (comboBoxArrivée.Text == "Calorie alimentaire")
                        résultat = rép / 4184;
                    if (comboBoxArrivée.Text == "Calorie thermique")
                        résultat = rép / 4.184;
                    if (comboBoxArrivée.Text == "Kilojoule")
                        résultat = rép / 1000;
                    if (comboBoxArrivée.Text == "Joule")
                        résultat = rép;
                    // The arrival divides by the whole product 1.6 × 10^-19, matching the
                    // departure multiplication, so an eV round trip returns the input.
                    if (comboBoxArrivée.Text == "Electron-volt")
                        résultat = rép / (1.6 * Math.Pow(10, -19));
                }
                #endregion

                #region ConversionPression
                // Pressure uses the pascal as pivot. Example: 1 Bar → 100000 Pa → Kilopascals
                // gives 100; Atmosphères → Bar gives 1.01325.
                if (labelUnité == "Pression")
                {
                    if (comboBoxDépart.Text == "Livres par pouce carré")
                        rép = opé * 6894.757;
                    if (comboBoxDépart.Text == "Pascals")
                        rép = opé * 1;
                    if (comboBoxDépart.Text == "Millimètre de mercure")
                        rép = opé * 133.3;
                    if (comboBoxDépart.Text == "Kilopascals")
                        rép = opé * 1000;
                    if (comboBoxDépart.Text == "Bar")
                        rép = opé * 100000;
                    if (comboBoxDépart.Text == "Atmosphères")
                        rép = opé * 101325;
                    

                    if (comboBoxArrivée.Text == "Livres par pouce carré")
                        résultat = rép / 6894.757;
                    if (comboBoxArrivée.Text == "Pascals")
                        résultat = rép * 1;
                    if (comboBoxArrivée.Text == "Millimètre de mercure")
                        résultat = rép / 133.3;
                    if (comboBoxArrivée.Text == "Kilopascals")
                        résultat = rép / 1000;
                    if (comboBoxArrivée.Text == "Bar")
                        résultat = rép / 100000;
                    if (comboBoxArrivée.Text == "Atmosphères")
                        résultat = rép / 101325;
                }
                #endregion

                #region ConversionDonnées
                // Data sizes use the octet as pivot with decimal prefixes (powers of 10, not
                // 1024), and bits count as 0.125 octet. Example: 1 Kilo-octets → 1000 octets →
                // Kilobits gives 1000 / 125 = 8.
                if (labelUnité == "Données")
                {
                    if (comboBoxDépart.Text == "Téraoctets")
                        rép = opé * (Math.Pow(10, 12));
                    if (comboBoxDépart.Text == "Gigaoctets")
                        rép = opé * (Math.Pow(10, 9));
                    if (comboBoxDépart.Text == "Mégaoctets")
                        rép = opé * (Math.Pow(10, 6));
                    if (comboBoxDépart.Text == "Kilo-octets")
                        rép = opé * (Math.Pow(10, 3));
                    if (comboBoxDépart.Text == "Octets")
                        rép = opé;
                    if (comboBoxDépart.Text == "Bits")
                        rép = opé * 0.125;
                    if (comboBoxDépart.Text == "Kilobits")
                        rép = opé * 0.125 * 1000;
                    if (comboBoxDépart.Text == "Mégabits")
                        rép = opé * 0.125 * (Math.Pow(10, 6));
                    if (comboBoxDépart.Text == "Gigabits")
                        rép = opé * 0.125 * (Math.Pow(10, 9));
                    if (comboBoxDépart.Text == "Térabits")
                        rép = opé * 0.125 * (Math.Pow(10, 12));

                    
                    if (comboBoxArrivée.Text == "Téraoctets")
                        résultat = rép / (Math.Pow(10, 12));
                    if (comboBoxArrivée.Text == "Gigaoctets")
                        résultat = rép / (Math.Pow(10, 9));
                    if (comboBoxArrivée.Text == "Mégaoctets")
                        résultat = rép / (Math.Pow(10, 6));
                    if (comboBoxArrivée.Text == "Kilo-octets")
                        résultat = rép / (Math.Pow(10, 3));
                    if (comboBoxArrivée.Text == "Octets")
                        résultat = rép;
                    // Division by 0.125 multiplies by 8 bits per octet: 2 Octets → 16 Bits.
                    if (comboBoxArrivée.Text == "Bits")
                        résultat = rép / 0.125;
                    if (comboBoxArrivée.Text == "Kilobits")
                        résultat = rép / (0.125 * 1000);
                    if (comboBoxArrivée.Text == "Mégabits")
                        résultat = rép / (0.125 * (Math.Pow(10, 6)));
                    if (comboBoxArrivée.Text == "Gigabits")
                        résultat = rép / (0.125 * (Math.Pow(10, 9)));
                    if (comboBoxArrivée.Text == "Térabits")
                        résultat = rép / (0.125 * (Math.Pow(10, 12)));
                }
                #endregion

                #region ConversionTemps
                // Time uses the day as pivot, with a year of 365.25 days. Example: 2 Heures → 2/24
                // day → Minutes gives 2/24 × 1440 = 120.
                if (labelUnité == "Heure")
                {
                    if (comboBoxDépart.Text == "Années")
                        rép = opé * 365.25;
                    if (comboBoxDépart.Text == "Semaines")
                        rép = opé * 7;
                    if (comboBoxDépart.Text == "Jours")
                        rép = opé * 1;
                    if (comboBoxDépart.Text == "Heures")
                        rép = opé * 1 / 24;
                    if (comboBoxDépart.Text == "Minutes")
                        rép = opé * 1 / 1440;
                    if (comboBoxDépart.Text == "Secondes")
                        rép = opé * 1 / 86400;
                    // 864 × 10^5 is 86400 seconds × 1000, the milliseconds in a day; the
                    // microsecond line uses another factor of 1000.
                    if (comboBoxDépart.Text == "Millisecondes")
                        rép = opé * 1 / (864 * Math.Pow(10, 5));
                    if (comboBoxDépart.Text == "Microsecondes")
                        rép = opé * 1 / (864 * Math.Pow(10, 8));


                    if (comboBoxArrivée.Text == "Années")
                        résultat = rép / 365.25;
                    if (comboBoxArrivée.Text == "Semaines")
                        résultat = rép / 7;
                    if (comboBoxArrivée.Text == "Jours")
                        résultat = rép;
                    if (comboBoxArrivée.Text == "Heures")
                        résultat = rép * 24;
                    if (comboBoxArrivée.Text == "Minutes")
                        résultat = rép * 1440;
                    if (comboBoxArrivée.Text == "Secondes")
                        résultat = rép * 86400;
                    if (comboBoxArrivée.Text == "Millisecondes")
                        résultat = rép * (864 * Math.Pow(10, 5));
                    if (comboBoxArrivée.Text == "Microsecondes")
                        résultat = rép * (864 * Math.Pow(10, 8));
                }
                #endregion

                // Résultat après arrondi à 10^-6
                double rép_arrondi = Math.Round(résultat, 6);
                // Si le résultat arrondi à 10^-6 vaut 0 on affiche le résultat non arrondi
                if (rép_arrondi == 0)
                {
                    // Rounding to six decimals would turn very small results into 0, so the raw
                    // value is kept instead. Example: 1 Milligramme → Tonne gives 1e-9, which
                    // rounds to 0, and the display shows 1E-09. A true 0 result also lands here
                    // and still shows 0.
                    rép_arrondi = résultat;
                }
                // On affiche le résultat
                // The double is turned into text with the current culture's default formatting, so
                // the separator shown matches the one Parse accepts.
                textResul.Text = rép_arrondi + " " + comboBoxArrivée.Text;
                // After a result, focus returns to the input with the keyboard still suppressed,
                // and the caret moves to the end so further digits append.
                textBoxOpération.ShowSoftInputOnFocus = false;
                textBoxOpération.RequestFocus();
                // The input text is left as typed, so changing units and pressing equals again
                // reconverts the same value.
                textBoxOpération.SetSelection((textBoxOpération.Text).Length);
            }
            // Si il y a une seule lettre on bloque le programme et affiche un message d'erreur
            else
            {
                // Shown for any unparsable input, including an empty field.
                MessageBox("Saisie incorrecte, réessayez SVP");
                // The input is kept so it can be corrected with DEL. Only the caret moves, to the
                // end of the text.
                textBoxOpération.ShowSoftInputOnFocus = false;
                textBoxOpération.RequestFocus();
                textBoxOpération.SetSelection((textBoxOpération.Text).Length);
            }
        }

        // Méthode pour afficher des messages d'erreurs
        private void MessageBox(string texte)
        {
            // Mise en place des paramètres pour la création de la MessageBox
            Context context = this.Activity;
            // The dialog is built on the hosting Activity rather than cnt; a dialog needs an
            // activity context to be shown.
            AlertDialog.Builder alert = new AlertDialog.Builder(context);
            // The dialog is created from an empty builder, and title, icon, message and button are
            // then set on the dialog itself before Show.
            AlertDialog MessageBox = alert.Create();
            MessageBox.SetTitle("ATTENTION");                                   // Affectation du titre
            MessageBox.SetIcon(Resource.Drawable.cod);                          // Affectation de l'icône
            MessageBox.SetMessage(texte);                                       // Affectation du texte de la MessageBox
            // The lambda captures the local dialog variable, which shares its name with this
            // method, so OK dismisses this very dialog.
            MessageBox.SetButton("OK", (s, ev) => { MessageBox.Dismiss(); });    // Affectation d'un bouton d'acceptation (Ici OK)
            // Show returns at once, so Egal's caret handling runs while the alert is on screen.
            MessageBox.Show();                                                  // Affichage!
        }

        // Méthode pour détruire le caractère présent à gauche du point clignotant où l'on vient de cliquer
        private void Deleting(EditText textBox)
        {
            // Si le point clignotant ne se trouve pas tout à gauche de la chaîne
            if (textBox.SelectionEnd >= 1)
            {
                // Only SelectionEnd is used: with a highlighted range, just the one character
                // before the range's end is removed, not the whole selection.
                int size = textBox.Text.Length;             // On récupère une variable contenant la taille de la chaîne
                char[] stockage = textBox.Text.ToCharArray();  // Toutes les chaînes de caractères seront stockées dans le tableau
                string txt = "";
                // Example: "123" with the caret at 3 gives Pos 2, so the '3' at index 2 is
                // dropped.
                int PosTmp = textBox.SelectionEnd;              // Endroit où le point clignotant se trouve
                int Pos = PosTmp - 1;                           // On récupère la valeur de la position du point, qu'on va soustraire d'un pour pouvoir la détruire

                // On concatène les caractères de la chaîne jusqu'à la Pos-1
                for (int i = 0; i < Pos; i++)
                {
                    // Copies indices 0 to Pos-1 unchanged; for "123" with Pos 2 this gives "12".
                    txt = txt + stockage[i];
                }

                // On concatène les caractères de la chaîne jusqu'à Pos+1 et les lettres restantes jusqu'à la Size
                for (int i = Pos + 1; i < size; i++)
                {
                    // Skips index Pos and copies the rest, so with the caret mid-text ("123",
                    // caret 2, Pos 1) the result is "13".
                    txt = txt + stockage[i];   
                }
                
                // On injecte la nouvelle chaîne dans le texveditor concerné
                textBox.Text = txt;
                textBox.RequestFocus();
                // The caret moves back one to Pos, right after the character that preceded the
                // removed one: "13" with the caret at 1.
                textBox.SetSelection(Pos);
                // On remet le point clignotant à la position de la Pos
                // La position est inchangée car il y a recullement des ABSSISSES supérieures
            }
        }

        // Méthode pour ajouter les chiffres dans la chaîne de caractère
        private void inputText(EditText textBox, string text)
        {
            // Si la chaîne de caractère n'est pas vide
            if (textBox.Text.Length > 0)
            {
                // A non-empty field is rebuilt around the caret; the empty case is handled
                // separately because there is nothing to split.
                int size = textBox.Text.Length;             // On récupère une variable contenant la taille de la chaîne
                char[] stockage = textBox.Text.ToCharArray();  // Toutes les chaînes de caractères seront stockées dans le tableau
                string txt = "";
                int PosTmp = textBox.SelectionEnd;              // Endroit où le point clignotant se trouve
                // At caret 0, Pos is -1, so the first loop copies nothing and the text goes in
                // front: "125" + "9" gives "9125".
                int Pos = PosTmp - 1;                           // Position du dernier caractère à gauche du point clignotant

                // On concatène les caractères de la chaîne jusqu'à la Pos
                for (int i = 0; i <= Pos; i++)
                {
                    // Copies everything up to and including the character left of the caret.
                    // Example: "125" with the caret at 1 copies "1".
                    txt = txt + stockage[i];
                }

                // On concatène la chaîne de caractères
                txt = txt + text;
                
                // On concatène la chaîne de caractère
                for (int i = Pos + 1; i < size; i++)
                {
                    // Appends the characters from the caret onward, completing "1" + "9" + "25" =
                    // "1925" in the example.
                    txt = txt + stockage[i];
                }
                
                // On injecte la nouvelle chaîne dans le texveditor concerné
                textBox.Text = txt;
                textBox.RequestFocus();
                // The caret ends just past the inserted text: caret 1 plus length 1 gives 2,
                // between "19" and "25". For "0," it advances by two.
                textBox.SetSelection(PosTmp + text.Length);
            }
            // Si la chaîne de caractères est vide
            else
            {
                // With an empty field, the text becomes exactly the inserted string, and the caret
                // goes to its end, which is where the next insertion lands.
                textBox.Text = textBox.Text + text;
                textBox.RequestFocus();
                textBox.SetSelection(textBox.Text.Length);
            }
        }
    }
}
