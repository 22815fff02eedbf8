#pragma warning disable 1591

namespace Hyper_Calculator {
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public class Array {
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			public const int AngleList = 2131034123;
			
			public const int BaseArivList = 2131034114;
			
			public const int BaseDepList = 2131034113;
			
			public const int BitsList = 2131034112;
			
			public const int DonnéesList = 2131034126;
			
			public const int EnergieList = 2131034124;
			
			public const int ErrorList = 2131034128;
			
			public const int HeureList = 2131034127;
			
			public const int LongueurList = 2131034118;
			
			public const int OptimisationList = 2131034115;
			
			public const int PoidsList = 2131034117;
			
			public const int PressionList = 2131034125;
			
			public const int SurfaceList = 2131034119;
			
			public const int SymbolList = 2131034116;
			
			public const int TemperatureList = 2131034120;
			
			public const int VitesseList = 2131034121;
			
			public const int VolumeList = 2131034122;
			
			private Array() {
			}
		}
		
		public class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Color {
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			public const int theme_black_notitlebar_background = 2131099649;
			
			public const int theme_custom1_background = 2131099648;
			
			public const int theme_devicedefault_background = 2131099650;
			
			private Color() {
			}
		}
		
		public class Drawable {
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			public const int aide002 = 2130837504;
			
			public const int aide01 = 2130837505;
			
			public const int aide02 = 2130837506;
			
			public const int aires01 = 2130837507;
			
			public const int aires02 = 2130837508;
			
			public const int AvertissementIcon = 2130837509;
			
			public const int border = 2130837510;
			
			public const int border2 = 2130837511;
			
			public const int border3 = 2130837512;
			
			public const int border4 = 2130837513;
			
			public const int border5 = 2130837514;
			
			public const int button_border = 2130837515;
			
			public const int button_border2 = 2130837516;
			
			public const int button_border3 = 2130837517;
			
			public const int flecheDroit = 2130837518;
			
			public const int flecheGauche = 2130837519;
			
			public const int Icon = 2130837520;
			
			public const int icon_affichage = 2130837521;
			
			public const int icon_outils = 2130837522;
			
			public const int icon_parametres = 2130837523;
			
			public const int info_icon = 2130837524;
			
			public const int limites01 = 2130837525;
			
			public const int limites02 = 2130837526;
			
			public const int maths_icone = 2130837527;
			
			public const int primitives01 = 2130837528;
			
			public const int primitives02 = 2130837529;
			
			public const int primitives03 = 2130837530;
			
			public const int primitives04 = 2130837531;
			
			public const int question = 2130837532;
			
			public const int trigo01 = 2130837533;
			
			public const int trigo02 = 2130837534;
			
			public const int trigo03 = 2130837535;
			
			public const int trigo04 = 2130837536;
			
			public const int vecteurs01 = 2130837537;
			
			public const int vecteurs02 = 2130837538;
			
			public const int volumes01 = 2130837539;
			
			public const int volumes02 = 2130837540;
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			public const int Barre01 = 2131296498;
			
			public const int Barre02 = 2131296504;
			
			public const int PlaceDaffichage = 2131296452;
			
			public const int RatiosConteneur = 2131296510;
			
			public const int Tableau = 2131296277;
			
			public const int Tableau1 = 2131296404;
			
			public const int Tableau2 = 2131296405;
			
			public const int Tableau3 = 2131296407;
			
			public const int Tableau4 = 2131296408;
			
			public const int TableauDUAL = 2131296503;
			
			public const int TextInc = 2131296406;
			
			public const int TextInconnus = 2131296401;
			
			public const int affichagePanel = 2131296414;
			
			public const int analysePanel = 2131296427;
			
			public const int button0 = 2131296370;
			
			public const int button00 = 2131296349;
			
			public const int button01 = 2131296350;
			
			public const int button02 = 2131296351;
			
			public const int button03 = 2131296352;
			
			public const int button04 = 2131296353;
			
			public const int button05 = 2131296354;
			
			public const int button06 = 2131296355;
			
			public const int button07 = 2131296356;
			
			public const int button08 = 2131296357;
			
			public const int button09 = 2131296358;
			
			public const int button1 = 2131296275;
			
			public const int button10 = 2131296332;
			
			public const int button10Expo = 2131296310;
			
			public const int button11 = 2131296333;
			
			public const int button12 = 2131296462;
			
			public const int button13 = 2131296463;
			
			public const int button14 = 2131296464;
			
			public const int button15 = 2131296465;
			
			public const int button16 = 2131296466;
			
			public const int button17 = 2131296467;
			
			public const int button18 = 2131296468;
			
			public const int button19 = 2131296469;
			
			public const int button2 = 2131296324;
			
			public const int button20 = 2131296470;
			
			public const int button21 = 2131296471;
			
			public const int button22 = 2131296472;
			
			public const int button23 = 2131296473;
			
			public const int button24 = 2131296474;
			
			public const int button25 = 2131296475;
			
			public const int button26 = 2131296476;
			
			public const int button27 = 2131296477;
			
			public const int button3 = 2131296325;
			
			public const int button4 = 2131296326;
			
			public const int button5 = 2131296327;
			
			public const int button6 = 2131296328;
			
			public const int button7 = 2131296329;
			
			public const int button8 = 2131296330;
			
			public const int button9 = 2131296331;
			
			public const int buttonAcos = 2131296342;
			
			public const int buttonAnalyse = 2131296426;
			
			public const int buttonAngles = 2131296286;
			
			public const int buttonAns = 2131296490;
			
			public const int buttonAsin = 2131296343;
			
			public const int buttonAtan = 2131296344;
			
			public const int buttonBack = 2131296316;
			
			public const int buttonBak = 2131296278;
			
			public const int buttonBissection = 2131296428;
			
			public const int buttonCE = 2131296359;
			
			public const int buttonCalc = 2131296538;
			
			public const int buttonCinq = 2131296304;
			
			public const int buttonClean = 2131296314;
			
			public const int buttonCleanMemorie = 2131296439;
			
			public const int buttonContact = 2131296451;
			
			public const int buttonConversion = 2131296435;
			
			public const int buttonCosh = 2131296345;
			
			public const int buttonCosinus = 2131296339;
			
			public const int buttonDRG = 2131296489;
			
			public const int buttonDel = 2131296367;
			
			public const int buttonDelete = 2131296491;
			
			public const int buttonDeux = 2131296301;
			
			public const int buttonDiv = 2131296484;
			
			public const int buttonDiviser = 2131296319;
			
			public const int buttonDonnées = 2131296289;
			
			public const int buttonDroit = 2131296512;
			
			public const int buttonDualiser = 2131296500;
			
			public const int buttonEffacer = 2131296531;
			
			public const int buttonEgal = 2131296315;
			
			public const int buttonElectronique = 2131296436;
			
			public const int buttonEnergie = 2131296287;
			
			public const int buttonEnreg = 2131296360;
			
			public const int buttonExpo = 2131296336;
			
			public const int buttonFacto = 2131296322;
			
			public const int buttonFactoriel = 2131296482;
			
			public const int buttonFix = 2131296488;
			
			public const int buttonFixes = 2131296429;
			
			public const int buttonFlots = 2131296421;
			
			public const int buttonFois = 2131296313;
			
			public const int buttonFonctions = 2131296433;
			
			public const int buttonFormuleGene = 2131296444;
			
			public const int buttonFx = 2131296334;
			
			public const int buttonGauche = 2131296511;
			
			public const int buttonGauss = 2131296424;
			
			public const int buttonHelp = 2131296449;
			
			public const int buttonHeure = 2131296290;
			
			public const int buttonHuit = 2131296307;
			
			public const int buttonInfos = 2131296450;
			
			public const int buttonL = 2131296409;
			
			public const int buttonLU = 2131296425;
			
			public const int buttonLangue = 2131296446;
			
			public const int buttonListeFormules = 2131296441;
			
			public const int buttonLn = 2131296337;
			
			public const int buttonLog = 2131296338;
			
			public const int buttonLongueur = 2131296281;
			
			public const int buttonMasse = 2131296280;
			
			public const int buttonModulo = 2131296483;
			
			public const int buttonMoins = 2131296312;
			
			public const int buttonMonRepertoire = 2131296443;
			
			public const int buttonNeuf = 2131296308;
			
			public const int buttonNewton = 2131296431;
			
			public const int buttonOK = 2131296402;
			
			public const int buttonOptimisation = 2131296417;
			
			public const int buttonPGCD = 2131296369;
			
			public const int buttonPPCM = 2131296368;
			
			public const int buttonParenFerm = 2131296321;
			
			public const int buttonParenOuv = 2131296320;
			
			public const int buttonPi = 2131296485;
			
			public const int buttonPlus = 2131296318;
			
			public const int buttonPression = 2131296288;
			
			public const int buttonProgrammation = 2131296416;
			
			public const int buttonPuissance = 2131296487;
			
			public const int buttonQuatre = 2131296303;
			
			public const int buttonRacine = 2131296486;
			
			public const int buttonResoudre = 2131296499;
			
			public const int buttonResoudreDUAL = 2131296506;
			
			public const int buttonResoudrePRIMAL = 2131296505;
			
			public const int buttonRetour = 2131296540;
			
			public const int buttonSaveFormula = 2131296440;
			
			public const int buttonScientifique = 2131296415;
			
			public const int buttonSecantes = 2131296432;
			
			public const int buttonSept = 2131296306;
			
			public const int buttonShow = 2131296524;
			
			public const int buttonShowMemorie = 2131296438;
			
			public const int buttonSimplexe = 2131296419;
			
			public const int buttonSinh = 2131296346;
			
			public const int buttonSinus = 2131296340;
			
			public const int buttonSix = 2131296305;
			
			public const int buttonSolutions = 2131296411;
			
			public const int buttonStatistique = 2131296434;
			
			public const int buttonSteffenson = 2131296430;
			
			public const int buttonSupr = 2131296515;
			
			public const int buttonSurface = 2131296282;
			
			public const int buttonSystemes = 2131296422;
			
			public const int buttonSystème = 2131296412;
			
			public const int buttonTangente = 2131296341;
			
			public const int buttonTanh = 2131296347;
			
			public const int buttonTemp = 2131296283;
			
			public const int buttonThemes = 2131296447;
			
			public const int buttonTransport = 2131296420;
			
			public const int buttonTrois = 2131296302;
			
			public const int buttonU = 2131296410;
			
			public const int buttonUn = 2131296300;
			
			public const int buttonUseFormula = 2131296445;
			
			public const int buttonValider = 2131296496;
			
			public const int buttonVider = 2131296361;
			
			public const int buttonVirg = 2131296323;
			
			public const int buttonVirgule = 2131296309;
			
			public const int buttonVitesse = 2131296284;
			
			public const int buttonVolume = 2131296285;
			
			public const int buttonX = 2131296365;
			
			public const int buttonY = 2131296366;
			
			public const int buttonZero = 2131296299;
			
			public const int checkBox1 = 2131296272;
			
			public const int editText1 = 2131296267;
			
			public const int editText2 = 2131296268;
			
			public const int editText3 = 2131296270;
			
			public const int editText4 = 2131296273;
			
			public const int editTextContraintes = 2131296494;
			
			public const int editTextEcart = 2131296521;
			
			public const int editTextEtendue = 2131296522;
			
			public const int editTextFonc = 2131296536;
			
			public const int editTextFonction = 2131296265;
			
			public const int editTextFonctionF = 2131296453;
			
			public const int editTextFonctionG = 2131296455;
			
			public const int editTextInc = 2131296526;
			
			public const int editTextInconnus = 2131296495;
			
			public const int editTextM = 2131296520;
			
			public const int editTextNum = 2131296542;
			
			public const int editTextOperation = 2131296458;
			
			public const int editTextRes = 2131296539;
			
			public const int editTextResul = 2131296296;
			
			public const int editTextResultat = 2131296372;
			
			public const int editTextSomme = 2131296518;
			
			public const int editTextT = 2131296517;
			
			public const int editTextV = 2131296519;
			
			public const int editTextValeur = 2131296295;
			
			public const int editTextValeurs = 2131296514;
			
			public const int editTextX = 2131296362;
			
			public const int editTextX1 = 2131296492;
			
			public const int editTextXo = 2131296457;
			
			public const int editTextY = 2131296364;
			
			public const int editTextn = 2131296516;
			
			public const int formuleTableau = 2131296534;
			
			public const int imageView1 = 2131296260;
			
			public const int imageView2 = 2131296262;
			
			public const int imageViewDerive = 2131296388;
			
			public const int imageViewLimite = 2131296393;
			
			public const int imageViewPerimeter = 2131296376;
			
			public const int imageViewTrigo = 2131296397;
			
			public const int imageViewVecteur = 2131296384;
			
			public const int imageViewVolume = 2131296380;
			
			public const int labelChemin = 2131296529;
			
			public const int labelDurée = 2131296530;
			
			public const int labelNiveaux = 2131296527;
			
			public const int labelTaches = 2131296528;
			
			public const int layout01 = 2131296532;
			
			public const int layoutButtonPad = 2131296297;
			
			public const int layoutContainer = 2131296403;
			
			public const int layoutControlPad = 2131296541;
			
			public const int layoutDUAL = 2131296501;
			
			public const int layoutDerivees = 2131296387;
			
			public const int layoutFonctions = 2131296335;
			
			public const int layoutLimite = 2131296392;
			
			public const int layoutNumericPad = 2131296348;
			
			public const int layoutPage00 = 2131296493;
			
			public const int layoutPage01 = 2131296373;
			
			public const int layoutPage02 = 2131296374;
			
			public const int layoutPerimetre = 2131296375;
			
			public const int layoutShowFormule = 2131296533;
			
			public const int layoutTrigo = 2131296396;
			
			public const int layoutUseFormule = 2131296535;
			
			public const int layoutVecteurs = 2131296383;
			
			public const int layoutVolume = 2131296379;
			
			public const int linearLayout02 = 2131296479;
			
			public const int linearLayout1 = 2131296292;
			
			public const int linearLayout2 = 2131296264;
			
			public const int linearLayout3 = 2131296266;
			
			public const int linearLayout4 = 2131296271;
			
			public const int linearLayout5 = 2131296269;
			
			public const int linearLayout6 = 2131296454;
			
			public const int linearLayout7 = 2131296525;
			
			public const int linearLayoutPage1 = 2131296258;
			
			public const int linearPage1 = 2131296263;
			
			public const int linearPage2 = 2131296276;
			
			public const int listeFormulesPanel = 2131296442;
			
			public const int memTableau = 2131296257;
			
			public const int menu_affichage = 2131296545;
			
			public const int menu_modifier = 2131296543;
			
			public const int menu_outils = 2131296546;
			
			public const int menu_parametre = 2131296547;
			
			public const int menu_supprimer = 2131296544;
			
			public const int optimisationPanel = 2131296418;
			
			public const int outilsPanel = 2131296437;
			
			public const int panel01 = 2131296513;
			
			public const int panel02 = 2131296523;
			
			public const int panelConteneur = 2131296508;
			
			public const int panelPage01 = 2131296279;
			
			public const int panelPage02 = 2131296291;
			
			public const int parametrePanel = 2131296448;
			
			public const int radioButton1 = 2131296377;
			
			public const int radioButton10 = 2131296394;
			
			public const int radioButton11 = 2131296395;
			
			public const int radioButton12 = 2131296398;
			
			public const int radioButton13 = 2131296399;
			
			public const int radioButton14 = 2131296400;
			
			public const int radioButton2 = 2131296378;
			
			public const int radioButton3 = 2131296381;
			
			public const int radioButton4 = 2131296382;
			
			public const int radioButton5 = 2131296385;
			
			public const int radioButton6 = 2131296386;
			
			public const int radioButton7 = 2131296389;
			
			public const int radioButton8 = 2131296390;
			
			public const int radioButton9 = 2131296391;
			
			public const int relativeLayout1 = 2131296317;
			
			public const int relativeLayout2 = 2131296298;
			
			public const int relativeLayout3 = 2131296311;
			
			public const int scientifiquePanel = 2131296478;
			
			public const int scrollViewPanel1 = 2131296256;
			
			public const int scrollViewPanel3 = 2131296502;
			
			public const int spinnerArrivée = 2131296294;
			
			public const int spinnerBaseAriv = 2131296461;
			
			public const int spinnerBaseDep = 2131296460;
			
			public const int spinnerBits = 2131296459;
			
			public const int spinnerDepart = 2131296293;
			
			public const int spinnerError = 2131296274;
			
			public const int systemePanel = 2131296423;
			
			public const int textView01 = 2131296497;
			
			public const int textView1 = 2131296259;
			
			public const int textView2 = 2131296261;
			
			public const int textView3 = 2131296456;
			
			public const int textView4 = 2131296371;
			
			public const int textViewDRG = 2131296481;
			
			public const int textViewEtat = 2131296480;
			
			public const int textViewNumTableau = 2131296507;
			
			public const int textViewRatiosResultat = 2131296509;
			
			public const int textViewY = 2131296363;
			
			public const int toolbar = 2131296413;
			
			public const int variableTableau = 2131296537;
			
			private Id() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030000
			public const int affichememForm = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int aideForm = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int bissectionForm = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int conversionForm = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int enregistreformuleForm = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int fonctionForm = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int fonctionsPad = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int formulegeneForm = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int gaussForm = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int infoForm = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int LUForm = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int Main = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int newtonForm = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int pointfixeForm = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int programmeurForm = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int scientifiqueForm = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int secanteForm = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int simplexeForm = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int statistiqueForm = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int toolbar = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int touchPad = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int transportForm = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int useformuleForm = 2130903062;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			public const int stat_menu = 2131230720;
			
			public const int toolbarMenu = 2131230721;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class String {
			
			public const int ApplicationName = 2130968576;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			public const int MyTheme = 2131165184;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
