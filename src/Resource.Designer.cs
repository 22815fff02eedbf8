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
			
			public const int Base = 2131034129;
			
			public const int BaseArivList = 2131034114;
			
			public const int BaseArrivee = 2131034130;
			
			public const int BaseDepList = 2131034113;
			
			public const int Bits = 2131034131;
			
			public const int BitsList = 2131034112;
			
			public const int ConversionAngle = 2131034132;
			
			public const int ConversionDonnéesInf = 2131034133;
			
			public const int ConversionEnergie = 2131034134;
			
			public const int ConversionLongueur = 2131034135;
			
			public const int ConversionMasse = 2131034136;
			
			public const int ConversionPression = 2131034137;
			
			public const int ConversionSurface = 2131034138;
			
			public const int ConversionTemperature = 2131034139;
			
			public const int ConversionTemps = 2131034140;
			
			public const int ConversionVitesse = 2131034141;
			
			public const int ConversionVolume = 2131034142;
			
			public const int DonnéesList = 2131034126;
			
			public const int EnergieList = 2131034124;
			
			public const int ErrorList = 2131034128;
			
			public const int ErrorTypeNames = 2131034143;
			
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
			
			public const int criteres_array = 2131034144;
			
			public const int errorType = 2131034145;
			
			public const int error_array = 2131034146;
			
			public const int managError = 2131034147;
			
			public const int planets_array = 2131034148;
			
			public const int signe00 = 2131034149;
			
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
			
			public const int AccesInterdit = 2130837541;
			
			public const int Alerte = 2130837542;
			
			public const int Attention = 2130837543;
			
			public const int Attentionsech = 2130837544;
			
			public const int CercleTrigo = 2130837545;
			
			public const int Cube = 2130837546;
			
			public const int DefLim = 2130837547;
			
			public const int Definir = 2130837548;
			
			public const int DerivFonction = 2130837549;
			
			public const int DerivNombre = 2130837550;
			
			public const int DrawableRuban = 2130837551;
			
			public const int EquationTrigo = 2130837552;
			
			public const int Identite = 2130837553;
			
			public const int Information2 = 2130837554;
			
			public const int MessageErr = 2130837555;
			
			public const int PlanVecteur = 2130837556;
			
			public const int PointVecteur = 2130837557;
			
			public const int Rectangle = 2130837558;
			
			public const int Sphere = 2130837559;
			
			public const int TextBoxResultat = 2130837560;
			
			public const int TextBoxResultatFond = 2130837561;
			
			public const int TheoreLim = 2130837562;
			
			public const int Triangle = 2130837563;
			
			public const int ab_title = 2130837564;
			
			public const int aide002 = 2130837504;
			
			public const int aide01 = 2130837505;
			
			public const int aide02 = 2130837506;
			
			public const int aires01 = 2130837507;
			
			public const int aires02 = 2130837508;
			
			public const int AvertissementIcon = 2130837509;
			
			public const int alerte = 2130837565;
			
			public const int attention2 = 2130837566;
			
			public const int biiig_warn01 = 2130837567;
			
			public const int border = 2130837510;
			
			public const int border2 = 2130837511;
			
			public const int border3 = 2130837512;
			
			public const int border4 = 2130837513;
			
			public const int border5 = 2130837514;
			
			public const int button_border = 2130837515;
			
			public const int button_border2 = 2130837516;
			
			public const int button_border3 = 2130837517;
			
			public const int cellule = 2130837568;
			
			public const int cod = 2130837569;
			
			public const int colle = 2130837570;
			
			public const int flecheDroit = 2130837518;
			
			public const int flecheGauche = 2130837519;
			
			public const int Icon = 2130837520;
			
			public const int ic_Danger = 2130837571;
			
			public const int ic_menu_info_details = 2130837572;
			
			public const int icon = 2130837573;
			
			public const int icon_affichage = 2130837521;
			
			public const int icon_outils = 2130837522;
			
			public const int icon_parametres = 2130837523;
			
			public const int info = 2130837574;
			
			public const int info_icon = 2130837524;
			
			public const int limites01 = 2130837525;
			
			public const int limites02 = 2130837526;
			
			public const int maths_icone = 2130837527;
			
			public const int primitives01 = 2130837528;
			
			public const int primitives02 = 2130837529;
			
			public const int primitives03 = 2130837530;
			
			public const int primitives04 = 2130837531;
			
			public const int question = 2130837532;
			
			public const int signApou = 2130837575;
			
			public const int signApout = 2130837576;
			
			public const int tete_page = 2130837577;
			
			public const int trigo01 = 2130837533;
			
			public const int trigo02 = 2130837534;
			
			public const int trigo03 = 2130837535;
			
			public const int trigo04 = 2130837536;
			
			public const int txtbx = 2130837578;
			
			public const int vecteurs01 = 2130837537;
			
			public const int vecteurs02 = 2130837538;
			
			public const int volumes01 = 2130837539;
			
			public const int volumes02 = 2130837540;
			
			public const int warning = 2130837579;
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			public const int B_G10 = 2131296548;
			
			public const int B_G11 = 2131296549;
			
			public const int B_G12 = 2131296550;
			
			public const int B_G13 = 2131296551;
			
			public const int B_G14 = 2131296552;
			
			public const int B_G15 = 2131296553;
			
			public const int B_G16 = 2131296554;
			
			public const int B_G17 = 2131296555;
			
			public const int B_G20 = 2131296556;
			
			public const int B_G21 = 2131296557;
			
			public const int Barre01 = 2131296498;
			
			public const int Barre02 = 2131296504;
			
			public const int Button0 = 2131296558;
			
			public const int Button1 = 2131296559;
			
			public const int Button2 = 2131296560;
			
			public const int Button3 = 2131296561;
			
			public const int Button4 = 2131296562;
			
			public const int Button5 = 2131296563;
			
			public const int Button6 = 2131296564;
			
			public const int Button7 = 2131296565;
			
			public const int Button8 = 2131296566;
			
			public const int Button9 = 2131296567;
			
			public const int ButtonAcc = 2131296568;
			
			public const int ButtonAsin = 2131296569;
			
			public const int ButtonAtan = 2131296570;
			
			public const int ButtonChy = 2131296571;
			
			public const int ButtonCos = 2131296572;
			
			public const int ButtonDelete = 2131296573;
			
			public const int ButtonDiv = 2131296574;
			
			public const int ButtonE = 2131296575;
			
			public const int ButtonExpo = 2131296576;
			
			public const int ButtonFactoriel = 2131296577;
			
			public const int ButtonLn = 2131296578;
			
			public const int ButtonLog = 2131296579;
			
			public const int ButtonMoins = 2131296580;
			
			public const int ButtonMulti = 2131296581;
			
			public const int ButtonParFerme = 2131296582;
			
			public const int ButtonParOuvre = 2131296583;
			
			public const int ButtonPi = 2131296584;
			
			public const int ButtonPlus = 2131296585;
			
			public const int ButtonPuissance = 2131296586;
			
			public const int ButtonRac = 2131296587;
			
			public const int ButtonRetourUp = 2131296588;
			
			public const int ButtonShy = 2131296589;
			
			public const int ButtonSin = 2131296590;
			
			public const int ButtonTan = 2131296591;
			
			public const int ButtonThy = 2131296592;
			
			public const int ButtonValider = 2131296593;
			
			public const int ButtonVirgule = 2131296594;
			
			public const int ButtonX = 2131296595;
			
			public const int Diviser = 2131296596;
			
			public const int E = 2131296597;
			
			public const int Exclamation = 2131296598;
			
			public const int LabelY = 2131296599;
			
			public const int Moins = 2131296600;
			
			public const int ParenFerm = 2131296601;
			
			public const int ParenOuv = 2131296602;
			
			public const int PlaceDaffichage = 2131296452;
			
			public const int RatiosConteneur = 2131296510;
			
			public const int Tableau = 2131296277;
			
			public const int Tableau1 = 2131296404;
			
			public const int Tableau2 = 2131296405;
			
			public const int Tableau3 = 2131296407;
			
			public const int Tableau4 = 2131296408;
			
			public const int TableauDUAL = 2131296503;
			
			public const int TextBoxOpération = 2131296603;
			
			public const int TextBoxReponse = 2131296604;
			
			public const int TextInc = 2131296406;
			
			public const int TextInconnus = 2131296401;
			
			public const int acollade = 2131296605;
			
			public const int add = 2131296606;
			
			public const int affichagePanel = 2131296414;
			
			public const int aidebt = 2131296607;
			
			public const int algobt = 2131296608;
			
			public const int algobt2 = 2131296609;
			
			public const int algobt3 = 2131296610;
			
			public const int algobt4 = 2131296611;
			
			public const int algobt5 = 2131296612;
			
			public const int algobt6 = 2131296613;
			
			public const int algobt7 = 2131296614;
			
			public const int algobt8 = 2131296615;
			
			public const int analyseBt = 2131296616;
			
			public const int analysePanel = 2131296427;
			
			public const int barreInferieur = 2131296617;
			
			public const int barreInferieurDual = 2131296618;
			
			public const int begenResultNewton = 2131296619;
			
			public const int bouton_egal = 2131296620;
			
			public const int brace = 2131296621;
			
			public const int btn0 = 2131296622;
			
			public const int btn1 = 2131296623;
			
			public const int btn2 = 2131296624;
			
			public const int btn3 = 2131296625;
			
			public const int btn4 = 2131296626;
			
			public const int btn5 = 2131296627;
			
			public const int btn6 = 2131296628;
			
			public const int btn7 = 2131296629;
			
			public const int btn8 = 2131296630;
			
			public const int btn9 = 2131296631;
			
			public const int btnArcCos = 2131296632;
			
			public const int btnArcSin = 2131296633;
			
			public const int btnArcTan = 2131296634;
			
			public const int btnCE = 2131296635;
			
			public const int btnCos = 2131296636;
			
			public const int btnCosH = 2131296637;
			
			public const int btnDelet = 2131296638;
			
			public const int btnDiv = 2131296639;
			
			public const int btnEgal = 2131296640;
			
			public const int btnExcla = 2131296641;
			
			public const int btnExp = 2131296642;
			
			public const int btnExpo = 2131296643;
			
			public const int btnFdiviser = 2131296644;
			
			public const int btnFn1 = 2131296645;
			
			public const int btnFn2 = 2131296646;
			
			public const int btnFn3 = 2131296647;
			
			public const int btnFn4 = 2131296648;
			
			public const int btnFn5 = 2131296649;
			
			public const int btnFn6 = 2131296650;
			
			public const int btnFn7 = 2131296651;
			
			public const int btnFn8 = 2131296652;
			
			public const int btnFn9 = 2131296653;
			
			public const int btnFois = 2131296654;
			
			public const int btnFonct = 2131296655;
			
			public const int btnFsoustraire = 2131296656;
			
			public const int btnFvirgule = 2131296657;
			
			public const int btnLN = 2131296658;
			
			public const int btnLog = 2131296659;
			
			public const int btnMoins = 2131296660;
			
			public const int btnNewtonExecuter = 2131296661;
			
			public const int btnParenFerm = 2131296662;
			
			public const int btnParenOuv = 2131296663;
			
			public const int btnPi = 2131296664;
			
			public const int btnPlus = 2131296665;
			
			public const int btnPuissance = 2131296666;
			
			public const int btnRacine = 2131296667;
			
			public const int btnSin = 2131296668;
			
			public const int btnSinH = 2131296669;
			
			public const int btnSupr = 2131296670;
			
			public const int btnTan = 2131296671;
			
			public const int btnTanH = 2131296672;
			
			public const int btnVirgule = 2131296673;
			
			public const int btnX = 2131296674;
			
			public const int btnY = 2131296675;
			
			public const int btnans = 2131296676;
			
			public const int btnarccos = 2131296677;
			
			public const int btnarcsin = 2131296678;
			
			public const int btnarctan = 2131296679;
			
			public const int btncos = 2131296680;
			
			public const int btncosh = 2131296681;
			
			public const int btndel = 2131296682;
			
			public const int btndrg = 2131296683;
			
			public const int btnexp = 2131296684;
			
			public const int btnln = 2131296685;
			
			public const int btnlog = 2131296686;
			
			public const int btnpermil = 2131296687;
			
			public const int btnpgcd = 2131296688;
			
			public const int btnplus = 2131296689;
			
			public const int btnppcm = 2131296690;
			
			public const int btnsin = 2131296691;
			
			public const int btnsinh = 2131296692;
			
			public const int btntan = 2131296693;
			
			public const int btntanh = 2131296694;
			
			public const int but1 = 2131296695;
			
			public const int but2 = 2131296696;
			
			public const int but3 = 2131296697;
			
			public const int but4 = 2131296698;
			
			public const int but5 = 2131296699;
			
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
			
			public const int buttonA = 2131296700;
			
			public const int buttonAC = 2131296701;
			
			public const int buttonAcos = 2131296342;
			
			public const int buttonAnalyse = 2131296426;
			
			public const int buttonAngle = 2131296702;
			
			public const int buttonAngles = 2131296286;
			
			public const int buttonAns = 2131296490;
			
			public const int buttonAsin = 2131296343;
			
			public const int buttonAtan = 2131296344;
			
			public const int buttonB = 2131296703;
			
			public const int buttonBack = 2131296316;
			
			public const int buttonBackSpace = 2131296704;
			
			public const int buttonBak = 2131296278;
			
			public const int buttonBissection = 2131296428;
			
			public const int buttonC = 2131296705;
			
			public const int buttonCE = 2131296359;
			
			public const int buttonCalc = 2131296538;
			
			public const int buttonCinq = 2131296304;
			
			public const int buttonClean = 2131296314;
			
			public const int buttonCleanMemorie = 2131296439;
			
			public const int buttonContact = 2131296451;
			
			public const int buttonConversion = 2131296435;
			
			public const int buttonCosh = 2131296345;
			
			public const int buttonCosinus = 2131296339;
			
			public const int buttonD = 2131296706;
			
			public const int buttonDEL = 2131296707;
			
			public const int buttonDRG = 2131296489;
			
			public const int buttonDel = 2131296367;
			
			public const int buttonDelete = 2131296491;
			
			public const int buttonDeux = 2131296301;
			
			public const int buttonDiv = 2131296484;
			
			public const int buttonDivide = 2131296708;
			
			public const int buttonDiviser = 2131296319;
			
			public const int buttonDonnées = 2131296289;
			
			public const int buttonDroit = 2131296512;
			
			public const int buttonDual = 2131296709;
			
			public const int buttonDualResoudre = 2131296710;
			
			public const int buttonDualiser = 2131296500;
			
			public const int buttonE = 2131296711;
			
			public const int buttonEffacer = 2131296531;
			
			public const int buttonEgal = 2131296315;
			
			public const int buttonEgale = 2131296712;
			
			public const int buttonElectronique = 2131296436;
			
			public const int buttonEnergie = 2131296287;
			
			public const int buttonEnreg = 2131296360;
			
			public const int buttonExecuter = 2131296713;
			
			public const int buttonExpo = 2131296336;
			
			public const int buttonExécuter = 2131296714;
			
			public const int buttonF = 2131296715;
			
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
			
			public const int buttonMultiply = 2131296716;
			
			public const int buttonNeuf = 2131296308;
			
			public const int buttonNewton = 2131296431;
			
			public const int buttonOK = 2131296402;
			
			public const int buttonON = 2131296717;
			
			public const int buttonOk = 2131296718;
			
			public const int buttonOptimisation = 2131296417;
			
			public const int buttonPGCD = 2131296369;
			
			public const int buttonPPCM = 2131296368;
			
			public const int buttonParenFerm = 2131296321;
			
			public const int buttonParenOuv = 2131296320;
			
			public const int buttonParenth = 2131296719;
			
			public const int buttonParenth2 = 2131296720;
			
			public const int buttonPi = 2131296485;
			
			public const int buttonPlsMns = 2131296721;
			
			public const int buttonPlus = 2131296318;
			
			public const int buttonPoint = 2131296722;
			
			public const int buttonPression = 2131296288;
			
			public const int buttonPrimal = 2131296723;
			
			public const int buttonProgrammation = 2131296416;
			
			public const int buttonPuissance = 2131296487;
			
			public const int buttonQuatre = 2131296303;
			
			public const int buttonRacine = 2131296486;
			
			public const int buttonReset = 2131296724;
			
			public const int buttonResoudre = 2131296499;
			
			public const int buttonResoudreDUAL = 2131296506;
			
			public const int buttonResoudrePRIMAL = 2131296505;
			
			public const int buttonResult = 2131296725;
			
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
			
			public const int buttonSupprimer = 2131296726;
			
			public const int buttonSupr = 2131296515;
			
			public const int buttonSurface = 2131296282;
			
			public const int buttonSystemes = 2131296422;
			
			public const int buttonSystème = 2131296412;
			
			public const int buttonTangente = 2131296341;
			
			public const int buttonTanh = 2131296347;
			
			public const int buttonTemp = 2131296283;
			
			public const int buttonTemps = 2131296727;
			
			public const int buttonTempé = 2131296728;
			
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
			
			public const int buttonVoir = 2131296729;
			
			public const int buttonVolume = 2131296285;
			
			public const int buttonX = 2131296365;
			
			public const int buttonY = 2131296366;
			
			public const int buttonZero = 2131296299;
			
			public const int button_Executer_steffenson = 2131296730;
			
			public const int button_back_steffenson = 2131296731;
			
			public const int button_valider = 2131296732;
			
			public const int buttonvirgule = 2131296733;
			
			public const int checkBox1 = 2131296272;
			
			public const int checkBoxArret = 2131296734;
			
			public const int checkBoxDérivée = 2131296735;
			
			public const int checkBoxNewtonStopC = 2131296736;
			
			public const int checkboxArret = 2131296737;
			
			public const int checkbox_steffenson_arret = 2131296738;
			
			public const int combinatoirebt = 2131296739;
			
			public const int comboBoxCritère = 2131296740;
			
			public const int comboSystAriv = 2131296741;
			
			public const int comboSystDep = 2131296742;
			
			public const int combobox_steffenson_typeerror = 2131296743;
			
			public const int conversionPage01 = 2131296744;
			
			public const int conversionPage02 = 2131296745;
			
			public const int conversorbt = 2131296746;
			
			public const int division = 2131296747;
			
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
			
			public const int editTextReponse = 2131296748;
			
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
			
			public const int edittext_inc = 2131296749;
			
			public const int enregistreformulebt = 2131296750;
			
			public const int factoriel = 2131296751;
			
			public const int fixe = 2131296752;
			
			public const int fonctionbuttonArccos = 2131296753;
			
			public const int fonctionbuttonArcsin = 2131296754;
			
			public const int fonctionbuttonArctan = 2131296755;
			
			public const int fonctionbuttonCos = 2131296756;
			
			public const int fonctionbuttonSin = 2131296757;
			
			public const int fonctionbuttonTan = 2131296758;
			
			public const int fonctionbuttoncosH = 2131296759;
			
			public const int fonctionbuttonexpo = 2131296760;
			
			public const int fonctionbuttonexponent = 2131296761;
			
			public const int fonctionbuttonimage = 2131296762;
			
			public const int fonctionbuttonln = 2131296763;
			
			public const int fonctionbuttonlog = 2131296764;
			
			public const int fonctionbuttonpi = 2131296765;
			
			public const int fonctionbuttonpower = 2131296766;
			
			public const int fonctionbuttonrac = 2131296767;
			
			public const int fonctionbuttonsinH = 2131296768;
			
			public const int fonctionbuttontanH = 2131296769;
			
			public const int formulaBt = 2131296770;
			
			public const int formulaPanel = 2131296771;
			
			public const int formuleTableau = 2131296534;
			
			public const int formulegenebt = 2131296772;
			
			public const int formuleoption1bt = 2131296773;
			
			public const int formuleoption2bt = 2131296774;
			
			public const int gauss_tableau1 = 2131296775;
			
			public const int gauss_tableau2 = 2131296776;
			
			public const int gaussbt = 2131296777;
			
			public const int imageDeriv = 2131296778;
			
			public const int imageLim = 2131296779;
			
			public const int imagePerim = 2131296780;
			
			public const int imageTrigo = 2131296781;
			
			public const int imageVecteur = 2131296782;
			
			public const int imageView1 = 2131296260;
			
			public const int imageView2 = 2131296262;
			
			public const int imageViewDerive = 2131296388;
			
			public const int imageViewLimite = 2131296393;
			
			public const int imageViewPerimeter = 2131296376;
			
			public const int imageViewTrigo = 2131296397;
			
			public const int imageViewVecteur = 2131296384;
			
			public const int imageViewVolume = 2131296380;
			
			public const int imageVolume = 2131296783;
			
			public const int infobt = 2131296784;
			
			public const int labelChemin = 2131296529;
			
			public const int labelDRG = 2131296785;
			
			public const int labelDurée = 2131296530;
			
			public const int labelEtat = 2131296786;
			
			public const int labelNiveau = 2131296787;
			
			public const int labelNiveaux = 2131296527;
			
			public const int labelTaches = 2131296528;
			
			public const int layout01 = 2131296532;
			
			public const int layoutButtonPad = 2131296297;
			
			public const int layoutCalcul = 2131296788;
			
			public const int layoutCommande = 2131296789;
			
			public const int layoutContainer = 2131296403;
			
			public const int layoutControlPad = 2131296541;
			
			public const int layoutDUAL = 2131296501;
			
			public const int layoutDerivee = 2131296790;
			
			public const int layoutDerivees = 2131296387;
			
			public const int layoutFonctions = 2131296335;
			
			public const int layoutFonctionsPad = 2131296791;
			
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
			
			public const int layoutvecteurn = 2131296792;
			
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
			
			public const int logiquebt = 2131296793;
			
			public const int lubt = 2131296794;
			
			public const int memTableau = 2131296257;
			
			public const int menu_affichage = 2131296545;
			
			public const int menu_modifier = 2131296543;
			
			public const int menu_outils = 2131296546;
			
			public const int menu_parametre = 2131296547;
			
			public const int menu_supprimer = 2131296544;
			
			public const int mesformulesbt = 2131296795;
			
			public const int modulo = 2131296796;
			
			public const int moins = 2131296797;
			
			public const int newtonBtnExecuter = 2131296798;
			
			public const int newtonBtnPrecedant = 2131296799;
			
			public const int newtonPageResult = 2131296800;
			
			public const int opback = 2131296801;
			
			public const int optimisationBt = 2131296802;
			
			public const int optimisationPanel = 2131296418;
			
			public const int outilsPanel = 2131296437;
			
			public const int page01 = 2131296803;
			
			public const int page02 = 2131296804;
			
			public const int page03 = 2131296805;
			
			public const int pageFixe01 = 2131296806;
			
			public const int pageFixe02 = 2131296807;
			
			public const int pageNewtonSaisi = 2131296808;
			
			public const int pageTab = 2131296809;
			
			public const int panel01 = 2131296513;
			
			public const int panel02 = 2131296523;
			
			public const int panelConteneur = 2131296508;
			
			public const int panelPage01 = 2131296279;
			
			public const int panelPage02 = 2131296291;
			
			public const int parametrePanel = 2131296448;
			
			public const int pi = 2131296810;
			
			public const int placeDaffichage = 2131296811;
			
			public const int point = 2131296812;
			
			public const int pourcentage = 2131296813;
			
			public const int proBt = 2131296814;
			
			public const int przd = 2131296815;
			
			public const int przu = 2131296816;
			
			public const int puissance = 2131296817;
			
			public const int racine = 2131296818;
			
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
			
			public const int radioButtonD1 = 2131296819;
			
			public const int radioButtonD2 = 2131296820;
			
			public const int radioButtonD3 = 2131296821;
			
			public const int radioButtonL1 = 2131296822;
			
			public const int radioButtonL2 = 2131296823;
			
			public const int radioButtonP1 = 2131296824;
			
			public const int radioButtonP2 = 2131296825;
			
			public const int radioButtonTrigo1 = 2131296826;
			
			public const int radioButtonTrigo2 = 2131296827;
			
			public const int radioButtonTrigo3 = 2131296828;
			
			public const int radioButtonV1 = 2131296829;
			
			public const int radioButtonV2 = 2131296830;
			
			public const int radioButtonVec1 = 2131296831;
			
			public const int radioButtonVec2 = 2131296832;
			
			public const int raz = 2131296833;
			
			public const int relativeLayout1 = 2131296317;
			
			public const int relativeLayout2 = 2131296298;
			
			public const int relativeLayout3 = 2131296311;
			
			public const int repDisplay = 2131296834;
			
			public const int scBt = 2131296835;
			
			public const int scientifiquePanel = 2131296478;
			
			public const int scrollViewPanel1 = 2131296256;
			
			public const int scrollViewPanel3 = 2131296502;
			
			public const int simplexebt = 2131296836;
			
			public const int sitebt = 2131296837;
			
			public const int solutionTableau = 2131296838;
			
			public const int spinnerArrivée = 2131296294;
			
			public const int spinnerBaseAriv = 2131296461;
			
			public const int spinnerBaseDep = 2131296460;
			
			public const int spinnerBit = 2131296839;
			
			public const int spinnerBits = 2131296459;
			
			public const int spinnerDepart = 2131296293;
			
			public const int spinnerError = 2131296274;
			
			public const int spinnerErrorType = 2131296840;
			
			public const int spinnerNewtonError = 2131296841;
			
			public const int statbt = 2131296842;
			
			public const int steffensonPage01 = 2131296843;
			
			public const int steffensonPage02 = 2131296844;
			
			public const int steffenson_table = 2131296845;
			
			public const int systemeBt = 2131296846;
			
			public const int systemePanel = 2131296423;
			
			public const int tabTableauFixe = 2131296847;
			
			public const int tableLayout1 = 2131296848;
			
			public const int tableLayoutDual = 2131296849;
			
			public const int tableLayoutmonrep = 2131296850;
			
			public const int tableM = 2131296851;
			
			public const int tableau1 = 2131296852;
			
			public const int tableau2 = 2131296853;
			
			public const int tableau3 = 2131296854;
			
			public const int tableau4 = 2131296855;
			
			public const int tableauCréé = 2131296856;
			
			public const int tableauDual = 2131296857;
			
			public const int textBoxCarré = 2131296858;
			
			public const int textBoxContrainte = 2131296859;
			
			public const int textBoxEcart = 2131296860;
			
			public const int textBoxEpsilon = 2131296861;
			
			public const int textBoxEtendue = 2131296862;
			
			public const int textBoxFonction = 2131296863;
			
			public const int textBoxFonctionF = 2131296864;
			
			public const int textBoxFonctionG = 2131296865;
			
			public const int textBoxInconnus = 2131296866;
			
			public const int textBoxIncrement = 2131296867;
			
			public const int textBoxMoyenne = 2131296868;
			
			public const int textBoxMém = 2131296869;
			
			public const int textBoxN = 2131296870;
			
			public const int textBoxOpération = 2131296871;
			
			public const int textBoxRéponse = 2131296872;
			
			public const int textBoxSomme = 2131296873;
			
			public const int textBoxValeurs = 2131296874;
			
			public const int textBoxVariance = 2131296875;
			
			public const int textBoxX = 2131296876;
			
			public const int textBoxX0 = 2131296877;
			
			public const int textBoxX1 = 2131296878;
			
			public const int textBoxX2 = 2131296879;
			
			public const int textBoxY = 2131296880;
			
			public const int textBox_steffenson_functionF = 2131296881;
			
			public const int textBox_steffenson_functionG = 2131296882;
			
			public const int textBox_steffenson_valueEpsilon = 2131296883;
			
			public const int textBox_steffenson_valueN = 2131296884;
			
			public const int textBox_steffenson_valueX0 = 2131296885;
			
			public const int textBoxÉpsilon = 2131296886;
			
			public const int textNumTableau = 2131296887;
			
			public const int textRatiosResultat = 2131296888;
			
			public const int textResul = 2131296889;
			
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
			
			public const int transportbt = 2131296890;
			
			public const int trigger = 2131296891;
			
			public const int trigger1 = 2131296892;
			
			public const int txt1 = 2131296893;
			
			public const int txtNewtonFonctionF = 2131296894;
			
			public const int txtNewtonFonctionG = 2131296895;
			
			public const int txtNewtonIterateur = 2131296896;
			
			public const int txtNewtonN = 2131296897;
			
			public const int txtNewtonX0 = 2131296898;
			
			public const int txtOpéra = 2131296899;
			
			public const int udf_Btn_Calcul = 2131296900;
			
			public const int udf_CLEAR = 2131296901;
			
			public const int udf_Formule = 2131296902;
			
			public const int udf_Résultat = 2131296903;
			
			public const int udf_Variables = 2131296904;
			
			public const int udf_num = 2131296905;
			
			public const int udf_okBtn = 2131296906;
			
			public const int useformulebt = 2131296907;
			
			public const int variableTableau = 2131296537;
			
			private Id() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f030017
			public const int SteffensonLayout = 2130903063;
			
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
			
			// aapt resource value: 0x7f030018
			public const int layout_border = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int monrepertoire = 2130903065;
			
			// aapt resource value: 0x7f03000c
			public const int newtonForm = 2130903052;
			
			// aapt resource value: 0x7f03001a
			public const int numericPad = 2130903066;
			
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
			
			// aapt resource value: 0x7f03001b
			public const int statPad = 2130903067;
			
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
			
			public const int menu_main = 2131230722;
			
			public const int showMenu = 2131230723;
			
			public const int stat_menu = 2131230720;
			
			public const int toolbarMenu = 2131230721;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class Mipmap {
			
			public const int alerte32 = 2131361792;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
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
