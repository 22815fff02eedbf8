/*
 * Displays a help screen: the fragment only inflates the aideForm layout into its container and
 * holds no data or logic of its own.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Hyper_Calculator
{
    public class aideFragment : Fragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.aideForm, container, false);
            return view;
        }
    }
}
