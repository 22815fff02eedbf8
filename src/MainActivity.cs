/*
 * Serves as the launcher activity, which builds a menu of buttons, collapsible category panels and
 * a frame that hosts one calculator fragment at a time. Four header buttons show and hide their
 * category panels, tracked by bp1–bp4. Most other buttons swap a new fragment into
 * placeDaffichage, set the action bar title and store it in title. The options menu toggles three
 * overlay panels that cover the frame, tracked by pas1–pas3, and restores the stored title when an
 * overlay closes. Every fragment-loading handler resets pas1–pas3 and hides the overlays, so the
 * flags keep matching what is on screen.
 */
using System;

using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using System.IO;

namespace Hyper_Calculator
{
    /// <summary>
    /// MainLauncher = true makes this the activity that starts from the launcher icon; Label and
    /// Icon supply its launcher name and image.
    /// </summary>
    [Activity(Label = "Hyper_Calculator", Icon = "@drawable/icon", MainLauncher = true)]
    public class MainActivity : Activity
    {
        //=============================
        FragmentTransaction fragmentTransaction;

        /// <summary>
        /// Computed once when the activity object is constructed, from the public external storage
        /// directory API with "save.Calc" as its type argument; the bt17 handler deletes whatever
        /// is at this path.
        /// </summary>
        string path_Of_File = Android.OS.Environment.GetExternalStoragePublicDirectory("save.Calc").ToString();
        /// <summary>
        /// Holds the title of the screen in the frame; closing an overlay from the options menu
        /// writes it back to the action bar, so until a navigation button is pressed it shows this
        /// initial value rather than the one set in OnCreate.
        /// </summary>
        string title="Scientifique";

        /// <summary>
        /// Open/closed flags for the four category panels, 0 meaning closed; as int fields they
        /// start at 0, so the first tap on each header always makes its panel visible.
        /// </summary>
        int bp1, bp2, bp3, bp4;
        /// <summary>
        /// Open flags for the Affichage, Outils and Paramètres overlays; after any menu action at
        /// most one of them is 1.
        /// </summary>
        int pas1, pas2, pas3;

        protected override void OnCreate(Bundle bundle)
        {
            // The base call must come first so the activity is set up before the layout is
            // inflated.
            base.OnCreate(bundle);
            // Set our view from the "main" layout resource
            SetContentView(Resource.Layout.Main);

            //buttons links
            Toolbar tool = FindViewById<Toolbar>(Resource.Id.toolbar);
            // Installing the toolbar as the action bar makes the ActionBar property refer to it,
            // which every title assignment below relies on.
            SetActionBar(tool);
            ActionBar.Title = "GarvirixCalc";

            // Each ID must exist in the Main layout; if one is missing FindViewById returns null
            // and the Click subscription below throws NullReferenceException.
            Button bt1 = FindViewById<Button>(Resource.Id.scBt);
            Button bt = FindViewById<Button>(Resource.Id.proBt);
            Button bt3 = FindViewById<Button>(Resource.Id.simplexebt);
            Button bt4 = FindViewById<Button>(Resource.Id.transportbt);
            Button bt5 = FindViewById<Button>(Resource.Id.combinatoirebt);
            Button bt6 = FindViewById<Button>(Resource.Id.gaussbt);
            Button bt7 = FindViewById<Button>(Resource.Id.lubt);
            Button bt10 = FindViewById<Button>(Resource.Id.algobt);
            Button bt11 = FindViewById<Button>(Resource.Id.algobt2);
            Button bt12 = FindViewById<Button>(Resource.Id.algobt3);
            Button bt13 = FindViewById<Button>(Resource.Id.algobt4);
            Button bt14 = FindViewById<Button>(Resource.Id.algobt5);
            Button bt15 = FindViewById<Button>(Resource.Id.algobt6);

            Button bt16 = FindViewById<Button>(Resource.Id.algobt7);
            Button bt17 = FindViewById<Button>(Resource.Id.algobt8);
            Button bt18 = FindViewById<Button>(Resource.Id.statbt);
            Button bt19 = FindViewById<Button>(Resource.Id.logiquebt);
            Button bt21 = FindViewById<Button>(Resource.Id.conversorbt);
            Button bt23 = FindViewById<Button>(Resource.Id.enregistreformulebt);
            Button bt24 = FindViewById<Button>(Resource.Id.mesformulesbt);
            Button bt25 = FindViewById<Button>(Resource.Id.formulegenebt);
            Button bt26 = FindViewById<Button>(Resource.Id.useformulebt);
            Button bt27 = FindViewById<Button>(Resource.Id.formuleoption1bt);
            Button bt28 = FindViewById<Button>(Resource.Id.formuleoption2bt);
            Button bt29 = FindViewById<Button>(Resource.Id.aidebt);
            Button bt30 = FindViewById<Button>(Resource.Id.infobt);
            Button bt31 = FindViewById<Button>(Resource.Id.sitebt);

            // Header buttons for the four category panels handled by the toggle delegates below.
            Button btn0 =  FindViewById<Button>(Resource.Id.optimisationBt);
            Button btn1 = FindViewById<Button>(Resource.Id.systemeBt);
            Button btn2 = FindViewById<Button>(Resource.Id.analyseBt);
            Button btn3 = FindViewById<Button>(Resource.Id.formulaBt);

            // These locals are captured by the click delegates, so every handler acts on these
            // same view instances for the life of the activity.
            LinearLayout opLayout = FindViewById<LinearLayout>(Resource.Id.optimisationPanel);
            LinearLayout syLayout = FindViewById<LinearLayout>(Resource.Id.systemePanel);
            LinearLayout anLayout = FindViewById<LinearLayout>(Resource.Id.analysePanel);
            LinearLayout foLayout = FindViewById<LinearLayout>(Resource.Id.formulaPanel);
            LinearLayout affLayout = FindViewById<LinearLayout>(Resource.Id.affichagePanel);
            LinearLayout outilLayout = FindViewById<LinearLayout>(Resource.Id.outilsPanel);
            LinearLayout paraLayout = FindViewById<LinearLayout>(Resource.Id.parametrePanel);
            FrameLayout flayout = FindViewById<FrameLayout>(Resource.Id.placeDaffichage);

            //===========================================================
            //=============Actions===============
            btn0.Click += delegate
            {
                // Two-state toggle: with bp1 at 0 a tap shows the panel and sets 1, and the next
                // tap sets Gone and 0; Gone also frees the panel's space in the layout, which
                // Invisible would not.
                if(bp1==0)
                {
                    opLayout.Visibility=ViewStates.Visible;
                    bp1 = 1;
                }
                else
                {
                    opLayout.Visibility = ViewStates.Gone;
                    bp1 = 0;
                }

            
            };
            // Same toggle as above for the second category panel, driven by bp2.
            btn1.Click += delegate
            {
                if (bp2 == 0)
                {
                    syLayout.Visibility = ViewStates.Visible;
                    bp2 = 1;
                }
                else
                {
                    syLayout.Visibility = ViewStates.Gone;
                    bp2 = 0;
                }

                
            };
            // Same toggle for the third category panel, driven by bp3.
            btn2.Click += delegate
            {
                if (bp3 == 0)
                {
                    anLayout.Visibility = ViewStates.Visible;
                    bp3 = 1;
                }
                else
                {
                    anLayout.Visibility = ViewStates.Gone;
                    bp3 = 0;
                }

                
            };
            // Same toggle for the fourth category panel, driven by bp4.
            btn3.Click += delegate
            {
                if (bp4 == 0)
                {
                    foLayout.Visibility = ViewStates.Visible;
                    bp4 = 1;
                }
                else
                {
                    foLayout.Visibility = ViewStates.Gone;
                    bp4 = 0;
                }

                
            };

            //===============================
            affLayout.Visibility = ViewStates.Gone;
            // Starting state with all overlays hidden and the frame shown, which matches pas1–pas3
            // all being 0.
            outilLayout.Visibility = ViewStates.Gone;
            paraLayout.Visibility = ViewStates.Gone;
            flayout.Visibility = ViewStates.Visible;

            //===============================
            //chargement par defaut
            fragmentTransaction = FragmentManager.BeginTransaction();
            // Loads the scientific fragment by default, so the frame is never empty at start.
            scientifiqueFragment scientifique = new scientifiqueFragment();
            fragmentTransaction.Replace(Resource.Id.placeDaffichage, scientifique);
            // Commit schedules the change asynchronously, so the fragment is not yet attached when
            // the next line runs.
            fragmentTransaction.Commit();

            // getContext is called on the same instance that was just committed.
            scientifique.getContext(this); 
            
            //===============================
            //=============Actions===============
            //Scientifique
            bt1.Click += delegate
            {
                // Pattern shared by every navigation handler: set and store the title, clear the
                // overlay flags, hide the overlays, show the frame, then replace the fragment.
                // Clearing the flags matters because an overlay may be open when the button is
                // pressed, and a stale 1 would make the next menu tap close an overlay that is
                // already hidden.
                ActionBar.Title = "Calculatrice scientifique";
                title = "Calculatrice scientifique";
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                // A new instance is created on every tap; Replace removes whatever fragment
                // currently occupies placeDaffichage.
                scientifique = new scientifiqueFragment();
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, scientifique);
                fragmentTransaction.Commit();

                scientifique.getContext(this);
            };

            //Programmeur   
            bt.Click += delegate
            {
                ActionBar.Title = "Programmeur";
                title = "Programmeur";
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                // The fragment passed to Replace is created inline, so no reference to it is kept.
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new programmeurFragment());
                fragmentTransaction.Commit();

                new programmeurFragment().getContext(this);
            };
            //Simplexe
            bt3.Click += delegate
            {
                ActionBar.Title = "Simplexe";
                title = "Simplexe";
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new simplexeFragment());
                fragmentTransaction.Commit();

                new simplexeFragment().getContext(this);
            };
            //Transport
            bt4.Click += delegate
            {
                ActionBar.Title = "Transport";
                title = "Transport";
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new transportFragment());
                fragmentTransaction.Commit();

                new transportFragment().getContext(this);
            };
            //Combinatoire
            bt5.Click += delegate
            {
               
                // Only shows the information dialog; the title, flags, panels and current fragment
                // stay as they were.
                MessageBox02("Oups. Obtenez la version professionnelle pour utiliser cette fonction \n                 www.telviVio.com");
                
            };
            //Gauss
            bt6.Click += delegate
            {
                ActionBar.Title = "Pivot de Gauss";
                title = "Pivot de Gauss";
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new gaussFragment());
                fragmentTransaction.Commit();

                new gaussFragment().getContext(this);
            };

            //LU
            bt7.Click += delegate
            {
                ActionBar.Title = "Décomposition LU";
                title = "Décomposition LU";
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new LUFragment());
                fragmentTransaction.Commit();

                new LUFragment().getContext(this);
            };

            //Calcul d'image
            bt11.Click += delegate
            {
                ActionBar.Title = "Calcul d'image";
                title = "Calcul d'image";
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                // Unlike the handlers above, this one makes no getContext call after committing.
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new fonctionFragment());
                fragmentTransaction.Commit();

                
            };
            
            //Statistique
            bt18.Click += delegate
            {
                ActionBar.Title = "Statistique";
                title = "Statistique";
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new statistiqueFragment());
                fragmentTransaction.Commit();


            };
            //Logique
            bt19.Click += delegate
            {
                // Shows the same dialog as the bt5 handler and changes nothing else.
                MessageBox02("Oups. Obtenez la version professionnelle pour utiliser cette fonction \n                 www.telviVio.com");

            };
            //Conversion
            bt21.Click += delegate
            {
                ActionBar.Title = "Conversion";
                title = "Conversion";
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new conversionFragment());
                fragmentTransaction.Commit();


            };

            //Bissection
            bt10.Click += delegate
            {
                ActionBar.Title = "Algo de Bissection";
                title = "Algo de Bissection";
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                // Same navigation pattern; after Commit the new fragment replaces the frame's
                // content.
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new bissectionFragment());
                fragmentTransaction.Commit();

                
            };
            //pointfixe
            bt12.Click += delegate
            {
                ActionBar.Title = "Algo des points fixes";
                title = "Algo des points fixes";
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new pointfixeFragment());
                fragmentTransaction.Commit();

            };
            //Steffenson
            bt13.Click += delegate
            {
                ActionBar.Title = "Algo de Steffenson";
                title = "Algo de Steffenson";
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                // Same navigation pattern for the Steffenson screen.
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new steffensonFragment());
                fragmentTransaction.Commit();


            };
            //newton
            bt14.Click += delegate
            {
                ActionBar.Title = "Algo de Newton";
                title = "Algo de Newton";
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new newtonFragment());
                fragmentTransaction.Commit();


            };

            //secante
            bt15.Click += delegate
            {
                ActionBar.Title = "Algo des sécantes";
                title = "Algo des sécantes";
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new secanteFragment());
                fragmentTransaction.Commit();


            };
            //Affichemem
            bt16.Click += delegate
            {
                ActionBar.Title = "Mémoire";
                title = "Mémoire";
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                // Same navigation pattern for the memory display screen.
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new affichememFragment());
                fragmentTransaction.Commit();


            };
            //supprimes
            bt17.Click += delegate
            {
                // Deletes the file at path_Of_File; File.Delete raises no exception when the file
                // does not exist, so the confirmation is shown either way. The title and panels
                // are left unchanged.
                System.IO.File.Delete(path_Of_File);
                MessageBox02("Sauvegarde correctement supprimée");                
            };

            //**************************************
            //Formule
            bt23.Click += delegate
            {
                ActionBar.Title = "Enrégistrer formule";
                title = "Enrégistrer formule";
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                // Same navigation pattern for the save-formula screen.
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new enregistreformuleFragment());
                fragmentTransaction.Commit();

            };

            //mon repertoire
            bt24.Click += delegate
            {
                ActionBar.Title = "Mes Formules";
                // Copying back from ActionBar.Title gives the same string that was just set, so
                // title matches the displayed title.
                title = ActionBar.Title;
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new monrepertoireFragment());
                fragmentTransaction.Commit();


            };

            bt27.Click += delegate
            {
                // Only shows the information dialog, with no navigation.
                MessageBox02("Option disponible à la prochaine mise à jour \n                 www.telviVio.com");


            };
            bt28.Click += delegate
            {
                // Same information dialog as bt27.
                MessageBox02("Option disponible à la prochaine mise à jour \n                 www.telviVio.com");


            };
            bt26.Click += delegate
            {
                 ActionBar.Title = "Utilisation de formule";
                // Same title-copy approach as the bt24 handler.
                title = ActionBar.Title;
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new useformuleFragment());
                fragmentTransaction.Commit();


            };
            bt25.Click += delegate
            {
                ActionBar.Title = "Formule générale";
                // Same navigation pattern for the general formula screen.
                title = ActionBar.Title;
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new formulegeneFragment());
                fragmentTransaction.Commit();
            };

            //Help page
            bt29.Click += delegate
            {
                ActionBar.Title = "Aide";
                // Same navigation pattern for the help screen.
                title = ActionBar.Title;
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new aideFragment());
                fragmentTransaction.Commit();


            };

            bt31.Click += delegate
            {
                string url="http://www.telvivio.com";
                Intent intent = new Intent(Intent.ActionView);
                // The ActionView intent with an http URI lets the system pick an app that handles
                // it; this activity's title and panels are untouched.
                intent.SetData(Android.Net.Uri.Parse(url));
                StartActivity(intent);

            };
            
            bt30.Click += delegate
            {
                ActionBar.Title = "Info";
                // Same navigation pattern for the info screen.
                title = ActionBar.Title;
                pas1 = 0;
                pas2 = 0;
                pas3 = 0;
                affLayout.Visibility = ViewStates.Gone;
                outilLayout.Visibility = ViewStates.Gone;
                paraLayout.Visibility = ViewStates.Gone;
                flayout.Visibility = ViewStates.Visible;

                fragmentTransaction = FragmentManager.BeginTransaction();
                fragmentTransaction.Replace(Resource.Id.placeDaffichage, new infoFragment());
                fragmentTransaction.Commit();


            };
        }



           

            
                
                //*****************
                public override bool OnCreateOptionsMenu(IMenu menu)
                {
                    // Inflates menu_main into the supplied menu; the base result is returned so
                    // the menu is displayed.
                    MenuInflater.Inflate(Resource .Menu.menu_main, menu);
                    return base.OnCreateOptionsMenu(menu);
                }

                /// <summary>
                /// Items are matched by their title text, not by ID, so the strings compared below
                /// must match the menu resource exactly, accented "Paramètres" included. The panels
                /// are looked up again because the OnCreate variables are locals.
                /// </summary>
                public override bool OnOptionsItemSelected(IMenuItem item)
                {
                    LinearLayout affLayout = FindViewById<LinearLayout>(Resource.Id.affichagePanel);
                    LinearLayout outilLayout = FindViewById<LinearLayout>(Resource.Id.outilsPanel);
                    LinearLayout paraLayout = FindViewById<LinearLayout>(Resource.Id.parametrePanel);
                    FrameLayout flayout = FindViewById<FrameLayout>(Resource.Id.placeDaffichage);

                    // Worked example: with pas1 at 0, tapping Affichage hides the frame and the
                    // other overlays, shows this one, sets the title to "Affichage" and pas1 to 1.
                    // A second tap takes the else branch, shows the frame again and restores the
                    // stored title.
                    if (item.TitleFormatted.ToString() == "Affichage")
                    {
                        // Opening an overlay hides the fragment host and the other two overlays.
                        // The other two flags are reset, since their overlays are hidden.
                        if (pas1 == 0)
                        {

                            flayout.Visibility = ViewStates.Gone;
                            outilLayout.Visibility = ViewStates.Gone;
                            paraLayout.Visibility = ViewStates.Gone;
                            affLayout.Visibility = ViewStates.Visible;
                            ActionBar.Title = "Affichage";
                            pas1 = 1;
                            pas2 = 0;
                            pas3 = 0;
                        }

                        else
                        {
                            // The closing branch hides only its own overlay, because opening it
                            // already hid the other two.
                            flayout.Visibility = ViewStates.Visible;
                            affLayout.Visibility = ViewStates.Gone;
                            ActionBar.Title = title;
                            pas1 = 0;
                        }
                    }

                    // Same open/close logic for the Outils overlay, with pas2 as its flag.
                    if (item.TitleFormatted.ToString() == "Outils")
                    {
                        if (pas2 == 0)
                        {
                            flayout.Visibility = ViewStates.Gone;

                            paraLayout.Visibility = ViewStates.Gone;
                            affLayout.Visibility = ViewStates.Gone;
                            outilLayout.Visibility = ViewStates.Visible;
                            ActionBar.Title = "Outils";
                            pas2 = 1;
                            pas1 = 0;
                            pas3 = 0;
                        }

                        else
                        {
                            flayout.Visibility = ViewStates.Visible;
                            outilLayout.Visibility = ViewStates.Gone;
                            ActionBar.Title = title;
                            pas2 = 0;
                        }
                    }


                    // Same open/close logic for the Paramètres overlay, with pas3 as its flag.
                    if (item.TitleFormatted.ToString() == "Paramètres")
                    {
                        if (pas3 == 0)
                        {

                            flayout.Visibility = ViewStates.Gone;
                            affLayout.Visibility = ViewStates.Gone;
                            outilLayout.Visibility = ViewStates.Gone;
                            paraLayout.Visibility = ViewStates.Visible;
                            ActionBar.Title = "Paramètres";
                            pas3 = 1;
                            pas1 = 0;
                            pas2 = 0;
                        }

                        else
                        {
                            flayout.Visibility = ViewStates.Visible;
                            paraLayout.Visibility = ViewStates.Gone;
                            ActionBar.Title = title;
                            pas3 = 0;
                        }
                    }
                    // The base result is returned whichever item matched; an item with none of the
                    // three titles changes nothing.
                    return base.OnOptionsItemSelected(item);
                }
                /// <summary>
                /// Builds and shows a modal information dialog with a single OK button that
                /// dismisses it. Show returns at once, so callers keep running while the dialog is
                /// open.
                /// </summary>
                void MessageBox02(string texte)
                {
                    Android.Content.Context context = this;
                    Android.App.AlertDialog.Builder builder = new AlertDialog.Builder(context);
                    // The dialog is created from the builder first and then configured through the
                    // AlertDialog setters, not the builder's.
                    AlertDialog MessageBox = builder.Create();

                    MessageBox.SetTitle("INFORMATION");
                    MessageBox.SetIcon(Resource.Drawable.icon);
                    MessageBox.SetMessage(texte);

                    // Uses the SetButton overload that takes a label and a click handler; the
                    // handler closes the same dialog instance it belongs to.
                    MessageBox.SetButton("OK", (s, ev) =>
                    {
                        MessageBox.Dismiss();
                    });
                    MessageBox.Show();
                }

                /// <summary>
                /// The base method is not called, so Back never closes the activity directly. "Oui"
                /// finishes the activity, and "Non" has an empty handler, so only the dialog
                /// closes.
                /// </summary>
                public override void OnBackPressed()
                {
                    AlertDialog.Builder monAlerte = new AlertDialog.Builder(this);
                    monAlerte.SetTitle("Voulez-vous quitter Hyper_Calculator ?");
                    monAlerte.SetPositiveButton("Oui", delegate
                    {
                        this.Finish();
                    });

                    monAlerte.SetNegativeButton("Non", delegate
                    {
                    });

                    // Back presses arrive on the UI thread, where RunOnUiThread runs the action
                    // immediately, so the dialog is shown at once.
                    this.RunOnUiThread(() =>
                    {
                        monAlerte.Show();
                    });

                }
            }
        } 
