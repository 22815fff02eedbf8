// Stand-in for the Android framework (Mono.Android): activities, fragments, dialogs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public string Icon { get; set; }

        public bool MainLauncher { get; set; }
    }

    /// <summary>
    /// What the device shows besides the activity: the dialogs (the last is on top), the popup
    /// menu, the last toast, the intents handed to the system, and the spinners whose selection is
    /// reported at the next layout.
    /// </summary>
    public static class StandIn
    {
        public static Activity Activity { get; private set; }

        public static readonly List<Dialog> Dialogs = new List<Dialog>();

        public static PopupMenu Popup { get; internal set; }

        public static string LastToast { get; set; }

        public static readonly List<Intent> StartedIntents = new List<Intent>();

        internal static readonly List<AdapterView> LayoutPending = new List<AdapterView>();

        /// <summary>
        /// Starts an activity as the system does on a French device: OnCreate, then the options
        /// menu once, then the first layout.
        /// </summary>
        public static Activity Start(Type activityType)
        {
            var fr = (CultureInfo)CultureInfo.GetCultureInfo("fr-FR").Clone();
            fr.NumberFormat.PositiveInfinitySymbol = "+Infini";
            fr.NumberFormat.NegativeInfinitySymbol = "-Infini";
            CultureInfo.DefaultThreadCurrentCulture = fr;
            CultureInfo.CurrentCulture = fr;

            Dialogs.Clear();
            Popup = null;
            LastToast = null;
            StartedIntents.Clear();
            LayoutPending.Clear();
            AppResources.Use(activityType.Assembly);

            Activity = (Activity)Activator.CreateInstance(activityType);
            Activity.PerformCreate();
            Layout();
            return Activity;
        }

        /// <summary>
        /// The layout pass after each event: every spinner on screen whose selection changed
        /// reports it.
        /// </summary>
        public static void Layout()
        {
            foreach (var spinner in LayoutPending.ToList())
            {
                if (!spinner.IsShown)
                    continue;
                LayoutPending.Remove(spinner);
                spinner.ReportSelection();
            }
        }
    }

    public class Activity : Context
    {
        View content;
        readonly IMenu optionsMenu = Android.Views.Menu.Create();

        public Activity()
        {
            FragmentManager = new FragmentManager(this);
        }

        public ActionBar ActionBar { get; private set; }

        public FragmentManager FragmentManager { get; }

        public MenuInflater MenuInflater { get; } = new MenuInflater();

        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        public bool IsFinishing { get; private set; }

        /// <summary>The root of the content view.</summary>
        public View Content => content;

        public IMenu OptionsMenu => optionsMenu;

        internal void PerformCreate()
        {
            OnCreate(null);
            OnCreateOptionsMenu(optionsMenu);
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        public void SetContentView(int layoutResID)
        {
            content = LayoutInflater.Inflate(layoutResID, null, false);
            content.IsRoot = true;
        }

        public T FindViewById<T>(int id) where T : View => content?.FindViewById<T>(id);

        /// <summary>
        /// The toolbar argument is ignored and a new ActionBar is made, unlike Android, where the
        /// given toolbar becomes the action bar.
        /// </summary>
        public void SetActionBar(Toolbar toolbar) => ActionBar = new ActionBar();

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public virtual void OnBackPressed() => Finish();

        /// <summary>
        /// Only IsFinishing is raised and no lifecycle callback follows, unlike Android, where
        /// finishing closes the activity and runs its pause and destroy steps.
        /// </summary>
        public void Finish() => IsFinishing = true;

        /// <summary>
        /// The action always runs at once on the calling thread. Android does that only on the UI
        /// thread and posts it to the UI queue from any other thread.
        /// </summary>
        public void RunOnUiThread(Action action) => action();

        /// <summary>No other app runs here: the system keeps the intent.</summary>
        public void StartActivity(Intent intent) => StandIn.StartedIntents.Add(intent);
    }

    public class ActionBar : Java.Lang.Object
    {
        internal ActionBar() { }

        public string Title { get; set; }
    }

    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }

        public FragmentManager FragmentManager => Activity?.FragmentManager;

        public Bundle Arguments { get; set; }

        internal string Tag { get; set; }

        internal View RootView { get; set; }

        internal int ContainerId { get; set; }

        public virtual void OnCreate(Bundle savedInstanceState) { }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
    }

    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; internal set; }

        public int Show(FragmentTransaction transaction, string tag) => transaction.Add(this, tag).Commit();

        public void Dismiss()
        {
            Dialog?.Dismiss();
            FragmentManager?.BeginTransaction().Remove(this).Commit();
        }
    }

    public class Dialog : Java.Lang.Object
    {
        public Window Window { get; } = new Window();

        /// <summary>The view shown in the dialog (a dialog fragment's view).</summary>
        public View Content { get; internal set; }

        /// <summary>The dialog fragment that owns this dialog, or null.</summary>
        internal DialogFragment Owner { get; set; }

        public bool IsShowing => StandIn.Dialogs.Contains(this);

        /// <summary>
        /// Empty body: the setting is ignored, unlike Android, where it decides whether a touch
        /// outside the dialog cancels it.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }

        public void Show()
        {
            if (!IsShowing)
                StandIn.Dialogs.Add(this);
        }

        public void Dismiss() => StandIn.Dialogs.Remove(this);

        /// <summary>The Back key: the dialog closes without running a button's handler.</summary>
        public void Cancel()
        {
            if (Owner != null)
                Owner.Dismiss();
            else
                Dismiss();
        }
    }

    public class AlertDialog : Dialog
    {
        readonly List<(string Text, EventHandler<DialogClickEventArgs> Handler)> buttons = new List<(string, EventHandler<DialogClickEventArgs>)>();

        AlertDialog() { }

        public string Title { get; private set; }

        public string Message { get; private set; }

        public int Icon { get; private set; }

        public IEnumerable<string> Buttons => buttons.Select(b => b.Text);

        public void SetTitle(string title) => Title = title;

        public void SetIcon(int resId) => Icon = resId;

        public void SetMessage(string message) => Message = message;

        /// <summary>The positive button.</summary>
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => buttons.Insert(0, (text, handler));

        /// <summary>A button touched: its handler runs, then the dialog closes.</summary>
        public bool PerformButtonClick(string text)
        {
            var button = buttons.FirstOrDefault(b => b.Text == text);
            if (button.Text == null)
                return false;
            button.Handler?.Invoke(this, new DialogClickEventArgs());
            Dismiss();
            return true;
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog = new AlertDialog();

            public Builder(Context context)
            {
                if (context == null)
                    throw new NullReferenceException("AlertDialog.Builder on a null context");
            }

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.buttons.Insert(0, (text, handler));
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.buttons.Add((text, handler));
                return this;
            }

            /// <summary>
            /// Each call returns the same dialog object. Android's Builder builds a new AlertDialog
            /// on each Create.
            /// </summary>
            public AlertDialog Create() => dialog;

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly Activity activity;
        internal readonly List<Fragment> Fragments = new List<Fragment>();

        internal FragmentManager(Activity activity)
        {
            this.activity = activity;
        }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        public Fragment FindFragmentByTag(string tag) => tag == null ? null : Fragments.FirstOrDefault(f => f.Tag == tag);

        /// <summary>Runs a committed transaction at once.</summary>
        internal void Execute(List<(string Op, int ContainerId, Fragment Fragment, string Tag)> ops)
        {
            foreach (var (op, containerId, fragment, tag) in ops)
            {
                if (op == "remove")
                {
                    Remove(fragment);
                    continue;
                }
                ViewGroup container = null;
                if (op == "replace")
                {
                    container = activity.FindViewById<ViewGroup>(containerId)
                        ?? throw new InvalidOperationException("No view found for id " + containerId + " for fragment " + fragment.GetType().Name);
                    foreach (var old in Fragments.Where(f => f.ContainerId == containerId).ToList())
                        Remove(old);
                    container.RemoveAllViews();
                }
                fragment.Activity = activity;
                fragment.Tag = tag;
                fragment.ContainerId = containerId;
                Fragments.Add(fragment);
                fragment.OnCreate(null);
                var dialogFragment = fragment as DialogFragment;
                if (dialogFragment != null)
                    dialogFragment.Dialog = new Dialog { Owner = dialogFragment };
                fragment.RootView = fragment.OnCreateView(activity.LayoutInflater, container, null);
                if (dialogFragment != null)
                {
                    dialogFragment.Dialog.Content = fragment.RootView;
                    fragment.RootView.IsRoot = true;
                    dialogFragment.Dialog.Show();
                }
                else if (fragment.RootView != null)
                    container.AddView(fragment.RootView);
            }
        }

        void Remove(Fragment fragment)
        {
            if (!Fragments.Remove(fragment))
                return;
            (fragment as DialogFragment)?.Dialog?.Dismiss();
            fragment.RootView?.Parent?.RemoveAllViews();
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<(string Op, int ContainerId, Fragment Fragment, string Tag)> ops = new List<(string, int, Fragment, string)>();

        internal FragmentTransaction(FragmentManager manager)
        {
            this.manager = manager;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            ops.Add(("replace", containerViewId, fragment, null));
            return this;
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            ops.Add(("remove", 0, fragment, null));
            return this;
        }

        internal FragmentTransaction Add(Fragment fragment, string tag)
        {
            ops.Add(("add", 0, fragment, tag));
            return this;
        }

        /// <summary>
        /// The name is ignored and nothing is recorded, so Back does not undo this transaction as
        /// it would on Android.
        /// </summary>
        public FragmentTransaction AddToBackStack(string name) => this;

        /// <summary>
        /// The operations run at once and 0 is returned. Android schedules them on the main thread
        /// and returns a back-stack id, or a negative number if AddToBackStack was not called.
        /// </summary>
        public int Commit()
        {
            manager.Execute(ops);
            ops.Clear();
            return 0;
        }
    }
}
