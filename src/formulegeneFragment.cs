/*
 * Shows a reference page of formula images split into six topics. A command layout holds one
 * button per topic, and a calculation layout holds the six topic sections. Each topic button hides
 * the command layout, shows the calculation layout and makes only its own section visible; the
 * return button swaps back to the command layout. Within a section, radio buttons uncheck their
 * siblings by hand and load the matching picture into that section's image view.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Runtime;
using Fragment = Android.App.Fragment;

namespace Hyper_Calculator
{
	public class formulegeneFragment : Fragment
	{
		Context cnt;
		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container,Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.formulegeneForm, container, false);
			// Reads container.Context, so OnCreateView relies on being given a parent container.
			cnt = container.Context;
			// Ids Button1 to Button6 are bound, in that order, to the perimeter, volume, vector,
			// derivative, limit and trigonometry handlers below.
			Button ButtonPerimetre = view.FindViewById<Button>(Resource.Id.Button1);
			Button ButtonVolume = view.FindViewById<Button>(Resource.Id.Button2);
			Button ButtonVecteurs = view.FindViewById<Button>(Resource.Id.Button3);
			Button ButtonDerivees = view.FindViewById<Button>(Resource.Id.Button4);
			Button ButtonLimites = view.FindViewById<Button>(Resource.Id.Button5);
			Button ButtonTrigo = view.FindViewById<Button>(Resource.Id.Button6);
			// l1 and l2 are swapped by the topic buttons and the return button, so after any of
			// those clicks only one of them is visible.
			LinearLayout l1 = view.FindViewById<LinearLayout>(Resource.Id.layoutCommande);
			LinearLayout l2 = view.FindViewById<LinearLayout>(Resource.Id.layoutCalcul);
			LinearLayout lPer = view.FindViewById<LinearLayout>(Resource.Id.layoutPerimetre);
			LinearLayout lVol = view.FindViewById<LinearLayout>(Resource.Id.layoutVolume);
			LinearLayout lVec = view.FindViewById<LinearLayout>(Resource.Id.layoutvecteurn);
			LinearLayout lDeriv = view.FindViewById<LinearLayout>(Resource.Id.layoutDerivee);
			LinearLayout lLim = view.FindViewById<LinearLayout>(Resource.Id.layoutLimite);
			LinearLayout lTrigo = view.FindViewById<LinearLayout>(Resource.Id.layoutTrigo);
			// Each topic handler sets all eight visibilities, so the result does not depend on
			// which section was open before. A new section needs a Gone line in every handler, or
			// it would stay visible beside the chosen one.
			ButtonPerimetre.Click += delegate
			{
				l1.Visibility = ViewStates.Gone;
				l2.Visibility = ViewStates.Visible;
				lPer.Visibility = ViewStates.Visible;
				lVol.Visibility = ViewStates.Gone;
				lVec.Visibility = ViewStates.Gone;
				lDeriv.Visibility = ViewStates.Gone;
				lLim.Visibility = ViewStates.Gone;
				lTrigo.Visibility = ViewStates.Gone;
			};
			ButtonVolume.Click += delegate
			{
				l1.Visibility = ViewStates.Gone;
				l2.Visibility = ViewStates.Visible;
				lPer.Visibility = ViewStates.Gone;
				lVec.Visibility = ViewStates.Gone;
				lDeriv.Visibility = ViewStates.Gone;
				lLim.Visibility = ViewStates.Gone;
				lTrigo.Visibility = ViewStates.Gone;
				lVol.Visibility = ViewStates.Visible;
			};
			ButtonVecteurs.Click += delegate
			{
				l1.Visibility = ViewStates.Gone;
				l2.Visibility = ViewStates.Visible;
				lPer.Visibility = ViewStates.Gone;
				lVol.Visibility = ViewStates.Gone;
				lDeriv.Visibility = ViewStates.Gone;
				lLim.Visibility = ViewStates.Gone;
				lTrigo.Visibility = ViewStates.Gone;
				lVec.Visibility = ViewStates.Visible;
			};
			ButtonDerivees.Click += delegate
			{
				l1.Visibility = ViewStates.Gone;
				l2.Visibility = ViewStates.Visible;
				lPer.Visibility = ViewStates.Gone;
				lVol.Visibility = ViewStates.Gone;
				lVec.Visibility = ViewStates.Gone;
				lLim.Visibility = ViewStates.Gone;
				lTrigo.Visibility = ViewStates.Gone;
				lDeriv.Visibility = ViewStates.Visible;
			};
			ButtonLimites.Click += delegate
			{
				l1.Visibility = ViewStates.Gone;
				l2.Visibility = ViewStates.Visible;
				lPer.Visibility = ViewStates.Gone;
				lVol.Visibility = ViewStates.Gone;
				lVec.Visibility = ViewStates.Gone;
				lDeriv.Visibility = ViewStates.Gone;
				lTrigo.Visibility = ViewStates.Gone;
				lLim.Visibility = ViewStates.Visible;
			};
			ButtonTrigo.Click += delegate
			{
				l1.Visibility = ViewStates.Gone;
				l2.Visibility = ViewStates.Visible;
				lPer.Visibility = ViewStates.Gone;
				lVol.Visibility = ViewStates.Gone;
				lVec.Visibility = ViewStates.Gone;
				lDeriv.Visibility = ViewStates.Gone;
				lLim.Visibility = ViewStates.Gone;
				lTrigo.Visibility = ViewStates.Visible;
			};
			ImageView imagePerim = view.FindViewById<ImageView>(Resource.Id.imagePerim);

			// Exclusivity of each radio pair comes from these handlers: a click unchecks the
			// sibling, checks itself and swaps the section's picture.
			RadioButton rbP1 = view.FindViewById<RadioButton>(Resource.Id.radioButtonP1);
			RadioButton rbP2 = view.FindViewById<RadioButton>(Resource.Id.radioButtonP2);
			rbP1.Click += delegate
			{
				rbP2.Checked = false;
				rbP1.Checked = true;
				imagePerim.SetImageResource(Resource.Drawable.Rectangle);//Change l'image de fond
			};
			rbP2.Click += delegate
			{
				rbP1.Checked = false;
				rbP2.Checked = true;
				imagePerim.SetImageResource(Resource.Drawable.Triangle);//Changement de l'image de fond
			};
			ImageView imageVol = view.FindViewById<ImageView>(Resource.Id.imageVolume);

			RadioButton rbV1 = view.FindViewById<RadioButton>(Resource.Id.radioButtonV1);
			RadioButton rbV2 = view.FindViewById<RadioButton>(Resource.Id.radioButtonV2);
			rbV1.Click += delegate
			{
				rbV2.Checked = false;
				rbV1.Checked = true;
				imageVol.SetImageResource(Resource.Drawable.Sphere);//Change l'image de fond
			};
			rbV2.Click += delegate
			{
				rbV1.Checked = false;
				rbV2.Checked = true;
				imageVol.SetImageResource(Resource.Drawable.Cube);//Changement de l'image de fond
			};
			ImageView imageVec = view.FindViewById<ImageView>(Resource.Id.imageVecteur);

			RadioButton rbVec1 = view.FindViewById<RadioButton>(Resource.Id.radioButtonVec1);
			RadioButton rbVec2 = view.FindViewById<RadioButton>(Resource.Id.radioButtonVec2);
			rbVec1.Click += delegate
			{
				rbVec2.Checked = false;
				rbVec1.Checked = true;
				imageVec.SetImageResource(Resource.Drawable.PlanVecteur);//Change l'image de fond
			};
			rbVec2.Click += delegate
			{
				rbVec1.Checked = false;
				rbVec2.Checked = true;
				imageVec.SetImageResource(Resource.Drawable.PointVecteur);//Changement de l'image de fond
			};

			ImageView imageTrigo = view.FindViewById<ImageView>(Resource.Id.imageTrigo);

			// The trigonometry group has three choices, so each handler unchecks both others
			// before checking the clicked one.
			RadioButton rbTrigo1 = view.FindViewById<RadioButton>(Resource.Id.radioButtonTrigo1);
			RadioButton rbTrigo2 = view.FindViewById<RadioButton>(Resource.Id.radioButtonTrigo2);
			RadioButton rbTrigo3 = view.FindViewById<RadioButton>(Resource.Id.radioButtonTrigo3);
			rbTrigo1.Click += delegate
			{
				rbTrigo2.Checked = false;
				rbTrigo3.Checked = false;
				rbTrigo1.Checked = true;
				imageTrigo.SetImageResource(Resource.Drawable.CercleTrigo);//Change l'image de fond
			};
			rbTrigo2.Click += delegate
			{
				rbTrigo1.Checked = false;
				rbTrigo3.Checked = false;
				rbTrigo2.Checked = true;
				imageTrigo.SetImageResource(Resource.Drawable.EquationTrigo);//Changement de l'image de fond
			};
			rbTrigo3.Click += delegate
			{
				rbTrigo1.Checked = false;
				rbTrigo2.Checked = false;
				rbTrigo3.Checked = true;
				imageTrigo.SetImageResource(Resource.Drawable.Identite);//Changement de l'image de fond
			};

			ImageView imageDer = view.FindViewById<ImageView>(Resource.Id.imageDeriv);

			// The derivative group follows the same three-way rule, each button loading its own
			// picture into imageDer.
			RadioButton rbD1 = view.FindViewById<RadioButton>(Resource.Id.radioButtonD1);
			RadioButton rbD2 = view.FindViewById<RadioButton>(Resource.Id.radioButtonD2);
			RadioButton rbD3 = view.FindViewById<RadioButton>(Resource.Id.radioButtonD3);
			rbD1.Click += delegate
			{
				rbD2.Checked = false;
				rbD3.Checked = false;
				rbD1.Checked = true;
				imageDer.SetImageResource(Resource.Drawable.DerivNombre);//Change l'image de fond
			};
			rbD2.Click += delegate
			{
				rbD1.Checked = false;
				rbD3.Checked = false;
				rbD2.Checked = true;
				imageDer.SetImageResource(Resource.Drawable.Definir);//Change l'image de fond
			};
			rbD3.Click += delegate
			{
				rbD1.Checked = false;
				rbD2.Checked = false;
				rbD3.Checked = true;
				imageDer.SetImageResource(Resource.Drawable.DerivFonction);//Changement de l'image de fond
			};
			ImageView imageLim = view.FindViewById<ImageView>(Resource.Id.imageLim);

			// The limit pair works like the perimeter pair, switching imageLim between its two
			// pictures.
			RadioButton rbL1 = view.FindViewById<RadioButton>(Resource.Id.radioButtonL1);
			RadioButton rbL2 = view.FindViewById<RadioButton>(Resource.Id.radioButtonL2);
			rbL1.Click += delegate
			{
				rbL2.Checked = false;
				rbL1.Checked = true;
				imageLim.SetImageResource(Resource.Drawable.DefLim);//Change l'image de fond
			};
			rbL2.Click += delegate
			{
				rbL1.Checked = false;
				rbL2.Checked = true;
				imageLim.SetImageResource(Resource.Drawable.TheoreLim);//Changement de l'image de fond
			};
			Button retour = view.FindViewById<Button>(Resource.Id.ButtonRetourUp);
			retour.Click += delegate
			{
				// Returning only swaps l1 and l2. The section that was open stays Visible inside
				// l2 until the next topic button resets all sections, and radio choices and
				// pictures are kept.
				l2.Visibility = ViewStates.Gone;
				l1.Visibility = ViewStates.Visible;

			};
			return view;
		}
	}
}
