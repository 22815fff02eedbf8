/*
 * Lets the user pick a saved formula by its number, enter values for its variables and see the
 * computed result. When the view is built, AfficheRepertoire reads the formula file into the
 * formule matrix and createPage shows it as a table. The OK handler matches the typed number
 * against that matrix, shows the second page and builds a UseFormuleClass for the chosen formula.
 * The Calcul handler replaces each variable name with its entered value and passes the text to a
 * Machines instance. CLEAR returns to the selection page.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Content;
using Android.Widget;
using Android.Graphics;
using System;
using System.IO;

namespace Hyper_Calculator
{
    /// <summary>
    /// A fragment whose state lives in its fields: the three click handlers set up in OnCreateView
    /// share formule, T, form01, N_var and variables.
    /// </summary>
    public class useformuleFragment : Android.App.Fragment
    {
        //-----------------------------------------------------------------------
        //------------- déclarations des variables internes à la CLASSE
        //-----------------------------------------------------------------------
        private string path_Of_File2 = ""+ Android.OS.Environment.GetExternalStoragePublicDirectory("formula.Rix");
        /// <summary>
        /// Taken from the container's context in OnCreateView; createPage needs it to build its
        /// views.
        /// </summary>
        Context cnt;                                                         // utilisé pour la création de la page et des tableaux
        TableLayout memTableau;                                              // tableau pour examiner l'ensemble des mémoires
        /// <summary>
        /// Handed to UseFormuleClass on OK and emptied on CLEAR.
        /// </summary>
        TableLayout variableTableau;                                         // tableau pour entrer les valeurs de chaques variables
        /// <summary>
        /// Row 0 holds the headers; rows 1 to T hold the number text in column 0 and the formula
        /// text in column 1.
        /// </summary>
        string[,] formule;                                                   // variables stockage mémoires   
        /// <summary>
        /// Only used to reject values that are not positive; the lookup compares the raw text
        /// instead.
        /// </summary>
        int N;                                                               // variables stockage mémoires
        /// <summary>
        /// Count of records loaded from the file; it stays at its default 0 when the file had to be
        /// created.
        /// </summary>
        int T;
        /// <summary>
        /// Filled from form01 on OK; it sets how many substitutions the Calcul handler makes.
        /// </summary>
        int N_var;
        TextView[] label;
        EditText[] textBox;
        /// <summary>
        /// Variable names returned by form01, matched by index with the values from getDonnées.
        /// </summary>
        string[] variables;
        /// <summary>
        /// A new instance is created for every calculation, so no state carries over between
        /// clicks.
        /// </summary>
        Machines travail;
        UseFormuleClass form01;
        //-----------------------------------------------------------------------
        //------------- fonctions de la CLASS
        //-----------------------------------------------------------------------
           
            public override void   OnCreate(Bundle savedInstanceState) {
                base.OnCreate(savedInstanceState);                                                                          // appel de fonctions prédéfinies de l'environnement Android
            }
            
            public override View   OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            
            // The last argument is false, so the view is returned unattached and the container
            // adds it.
            View   view01 = inflater.Inflate(Resource.Layout.useformuleForm, container, false);                          // création de la vue et association avec le fichier .axml
                                                                                                                            // important d'obtenir les bonnes valeurs d'entrée (cf. "Resource+fichier_associé+élément 
                                                                                                                            // à charger")

            cnt                                    = container.Context;
            memTableau                             = view01 .FindViewById<TableLayout>  (Resource.Id.repDisplay);           // importation du tableau de mémoire       
            // Empties the table before AfficheRepertoire adds the header and formula rows.
            memTableau                             . RemoveAllViewsInLayout()                          ;           
            // Needs cnt and memTableau already set, because createPage builds its rows with cnt
            // and adds them to memTableau.
            AfficheRepertoire()                    ;

            // page01 and page03 are shown while choosing a formula, and page02 while entering
            // values; the handlers switch between them.
            LinearLayout   page01                  = view01 .FindViewById<LinearLayout> (Resource.Id.page01);               // importation du layout de la saisie des variables
            LinearLayout   page02                  = view01 .FindViewById<LinearLayout> (Resource.Id.page02);               // importation du layout de la saisie des variables
            LinearLayout   page03                  = view01 .FindViewById<LinearLayout> (Resource.Id.page03);               // importation du layout de la saisie des variables
           
            EditText       textBoxNum              = view01 .FindViewById<EditText>     (Resource.Id.udf_num);           
            Button         buttonOK                = view01 .FindViewById<Button>       (Resource.Id.udf_okBtn);
          
            EditText       textBoxFormule          = view01 .FindViewById<EditText>     (Resource.Id.udf_Formule);
            variableTableau                        = view01 .FindViewById<TableLayout>  (Resource.Id.udf_Variables);
            Button         buttonCalcul            = view01 .FindViewById<Button>       (Resource.Id.udf_Btn_Calcul);
            EditText       textBoxRésultat         = view01 .FindViewById<EditText>     (Resource.Id.udf_Résultat);
            Button         bouton_clear            = view01 .FindViewById<Button>       (Resource.Id.udf_CLEAR);


            // Checks that the typed number is positive and exists in the list, then locks the
            // choice and moves to the value-entry page.
            buttonOK       . Click                += (sender, e) => {

                bool positif=false;
                bool voila=true;
                string errorlog="";
            //--------- check la valeur
                try {
                    // When parsing fails, N keeps its previous value; the message shown is the one
                    // set last by the two checks.
                    N                                  = int.Parse(textBoxNum.Text);                                    // transformation du texte entré en nombre entier 
                }
                catch (Exception erreur) {
                    positif                            = true;
                    errorlog                           = erreur.Message + " Réessayer";
                }    
                if (N<=0)
                {
                    positif                            = true;
                    errorlog                           = "Pas de chiffre négatif";
                }
                if(positif==true)
                {
                    MessageBox(errorlog);
                    return;
                }

            //--------- check si la valeur n'est pas déjà prise
                for(int i=1;i<=T;i++)
                {
                    // The match is on exact text, so "07" does not select a stored "7" even though
                    // both parse to 7; with T at 0 nothing ever matches.
                    if(textBoxNum.Text == formule[i,0])
                    {
                        voila = false;
                    }    
                }                

                // voila is still true only when no stored number equals the typed text.
                if (voila==true)
                {
                    MessageBox("Entrez un nombre valide");
                    return;
                }

            //--------- va chercher la formule recherchée dans la matrice créée
                string formuleTemp="";
                // The loop does not stop at the first match, so if a number appears twice the
                // later row's formula is used.
                for (int i=1;i<=T;i++)
                {
                    if(textBoxNum.Text == formule[i,0])
                    {
                        formuleTemp     = formule[i,1];
                    }
                }
            //--------- ouvre la nouvelle page
                page01              .Visibility  = ViewStates.Gone;
                page02              .Visibility  = ViewStates.Visible;
                page03              .Visibility  = ViewStates.Invisible;

                // The formula is shown in the text box, and the Calcul handler later reads it back
                // from there.
                textBoxFormule      .Text        = formuleTemp;
            //--------- désactive l'accès à la formule choisie    
                textBoxNum          .Enabled     = false ;
                // Both controls stay disabled until CLEAR, so one formula stays selected while
                // values are entered.
                buttonOK            .Enabled     = false ;

                // The formula text, context and variable table are handed over; the variable count
                // and names are read back right after.
                form01 = new UseFormuleClass(formuleTemp, container.Context, variableTableau);
                    N_var               = form01.getN_var()     ;
                    variables           = form01.getVariables() ;
                    
            };

            // Works on the text now in textBoxFormule, not on the stored copy, so edits made in
            // the box take part in the calculation.
            buttonCalcul   . Click                += (sender, e) => {
                int n                           =  N_var;
                string[] arg01                  = new string[n];
                               
                    // The values come back in the same order as variables, which is what makes the
                    // index-based replacement below line up.
                    arg01                       =  form01.getDonnées();                                                 // récupère les données entrées dans le formulaire et les mets en forme
                                                                                                                            // sépare en variable
                if (form01.getError()==false) 
                {
                    string temporaire           = "";
                    string formuletemp          = textBoxFormule.Text;
                    string calcul               = formuletemp;
                    if (n>0)
                    {
                        for (int i=0;i<n;i++)
                        {
                            // Replace changes every occurrence: with variables {"a","b"} and
                            // values {"2","3"}, "a*b+a" becomes "2*3+2".
                            calcul = calcul.Replace(variables[i],arg01[i]);
                        }
                    }
                    temporaire = calcul;
                    travail     = new Machines();
                    travail.setOpération(temporaire);
                    
                    // Calculateur runs only when the error log is exactly "Zero Error"; any other
                    // text shows the formula error instead.
                    if(travail.getErrorLog()=="Zero Error")
                    {
                        travail.Calculateur();
                        textBoxRésultat.Text = travail.getRésultat();
                    }
                    else
                    {
                        MessageBox("Erreur. Formule problématique. Vérifier votre formule");
                    }
                }
                else
                {
                    MessageBox("Valeurs erronées. Réessayer");
                }
             };

            // Resets the screen for a new choice; form01, N_var and variables keep their old
            // values until the next OK replaces them.
            bouton_clear  . Click += (sender, e) => {
                
            //--------- ouvre la nouvelle page
                page02              .Visibility  = ViewStates.Gone;
                page01              .Visibility  = ViewStates.Visible;
                page03              .Visibility  = ViewStates.Visible;

                // Removes the value fields created for the previous formula so they do not pile up
                // on the next selection.
                variableTableau     .RemoveAllViewsInLayout();
                textBoxFormule      .Text        = "";
                textBoxRésultat     .Text        = "";
                textBoxNum          .Text        = "";

                textBoxNum          .Enabled     = true;
                buttonOK            .Enabled     = true;
            };
            // renvoie la vue du fragment (xml association). 
            // on aurait pu procéder par affectation de la vue par le tag android:id="@+id/fragment_variable
            // dans repertoireformule


             return  view01;
        }
        
        //-----------------------------------------------------------------------
        //------------- fonctions internes à la CLASS
        //-----------------------------------------------------------------------
        private void AfficheRepertoire() {
        //-------------- lire le fichier sur la mémoire et afficher les résultats
            formule                    = new string[999999,2];
            // Only rows 0 to 5 are set to empty strings; the other rows stay null until a record
            // is read into them.
            for (int row=0;row<6;row++) {
                for (int col=0;col<2;col++) {
                                { formule[row,col]  = "";} 
                }
            }
            formule[0,0]               = "N°";
            formule[0,1]               = "Formules";

            int i                      = 0;
            string  fichier            = "";

            try {
                // If there is no file, an empty one is created and only the header row is shown; T
                // is not changed on this path.
                if (File.Exists(path_Of_File2)==false) {
                    BinaryWriter binWriter    = new BinaryWriter(new FileStream(path_Of_File2, FileMode.Create, FileAccess.Write));
                    binWriter.Dispose();
                    binWriter.Close();
                    createPage(formule,1,2,memTableau) ;
                }

                else if (File.Exists(path_Of_File2)==true) {                                                                            // vérification de l'existence du fichier
                    // The using block closes the file after the read loop, including when the loop
                    // ends through an exception.
                    using (BinaryReader binReader = new BinaryReader(File.Open(path_Of_File2, FileMode.Open))) {                        // ouverture du fichier
                        // ReadString reads length-prefixed strings as BinaryWriter.Write(string)
                        // writes them; the loop ends only when a read throws, such as at the end
                        // of the stream.
                        while (true) {        
                            try {
                                fichier       = (binReader.ReadString());                                                               // lecture du fichier
                                }
                            catch {
                                break;
                            }            
                            // i is increased before storing, so records fill rows 1 to i and row 0
                            // keeps the headers.
                            i++;                                                                                                        // incrémentation
                            int[] tabIndice    = new int[2] { 0, 0} ;
                            int j              = 0;
                            
                            // Records the positions of the '&' separators. For "12&x^2+y&" the
                            // positions are {2,8}, which gives "12" and "x^2+y".
                            for (int x=0;x<fichier.Length;x++) {
                                if (fichier[x]=='&') {
                                    tabIndice[j] = x;
                                    j++;
                                }
                            }

                            string first       = "";
                            string second      = "";
                            
                            // With no '&', both positions stay 0 and both parts are empty; with a
                            // single '&', the second part is empty because its end position stays
                            // 0.
                            for (int x=0;x<tabIndice[0];x++) {
                                first    = first + fichier[x];
                            }

                            for (int x=(tabIndice[0]+1);x<tabIndice[1];x++) {
                                second   = second + fichier[x];
                            }
                            formule[i,0]      = first;
                            formule[i,1]      = second;                                                                                 // conversion du fichier en chaîne de caractères
                        }    
                    }
                // i+1 rows are passed so that the header row is shown with the i records.
                createPage(formule,i+1,2,memTableau) ;                                                                                  // créé la page en fonction du nombre d'élement contenu dans ledit fichier (i)
                // T is set only after a successful read, and it bounds the lookups in the OK
                // handler.
                T = i;
                }
            }

            catch (Exception exception) {                                                                                               // affiche un message en cas d'erreur
                // Any I/O or parsing failure above is reported in a dialog instead of stopping the
                // fragment.
                MessageBox(exception.Message??"");
            }
        }

        //-----------------------------------------------------------------------
        // fonction pour la création des pages
        private void createPage(string[,] tab, int x, int y, TableLayout tableau) {

        //-----------------------------------------------------------------------
        // on crée d'abord une matrice textview
            TextView[,] label          = new TextView[x,y];

        //-----------------------------------------------------------------------
        // on crée les lignes de l'en-tete
            View emptyLine             = new View(cnt);
            View[] headerLine          = new View[x];
            // A spacer 4 units high that fills the width is added above the rows.
            emptyLine                  . LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.MatchParent,4);
            tableau                    . AddView(emptyLine);
            
        //-----------------------------------------------------------------------
        // on fait des rangées de ':'
            TableRow[] ligne           = new TableRow[x];

            // Builds x rows of y bordered text cells, each at least 120 wide, and adds each row to
            // the table once it is filled.
            for (int i=0;i<x;i++) {
                ligne[i]               = new TableRow(cnt);                                 // le i-ème élement du tableau est une ligne
                for (int j=0;j<y;j++) {
                    label[i,j]         = new TextView(cnt);
                                         label[i,j].Text= "label "+j;
                                         label[i,j].TextSize=18;
                                         label[i,j].SetTextColor(Android.Graphics.Color.Black);
                                         label[i,j].LayoutParameters = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent,ViewGroup.LayoutParams.WrapContent);
                                         label[i,j]          .SetMinimumWidth(120);
                                         label[i,j]          .SetBackgroundResource(Resource.Drawable.border); 


                    ligne[i]           . AddView( label[i,j] );                            // on rajoute le Tview à la ligne un par un
                }
                tableau                . AddView(ligne[i], new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,ViewGroup.LayoutParams.WrapContent));
                                                                                           // on remplie le tableau une ligne à la fois
            }

            // A second pass replaces the placeholder texts with the matrix values padded by two
            // spaces; tab must have at least x rows and y columns.
            for (int i=0;i<x;i++) {
                for (int j=0;j<y;j++) {
                    label[i,j]        . Text = "  "+tab[i,j]+"  ";
                }
            }
        }

        //-----------------------------------------------------------------------
        public void MessageBox(string texte) {
            // Uses the hosting activity as the dialog context; this local hides the cnt field.
            Context cnt               = this.Activity ;
            AlertDialog.Builder builder            = new AlertDialog.Builder(cnt);
            AlertDialog MessageBox    = builder.Create();
            MessageBox                . SetTitle("ATTENTION");
            MessageBox                . SetIcon(Resource.Drawable.alerte);
            MessageBox                . SetMessage(texte);
            // The OK button only closes the dialog; nothing else depends on the user's answer.
            MessageBox                . SetButton("OK", (s, ev) => {MessageBox.Dismiss();});
            MessageBox                . Show();
         }
    }   

}
