// Stand-in for the phone: starts the app's launcher activity, delivers the user's taps, typing
// and keys, and prints what the screen shows. The launcher and the tests both go through it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Android;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace Launcher
{
    public class Device
    {
        Device(Activity activity)
        {
            Activity = activity;
        }

        public Activity Activity { get; }

        /// <summary>Starts the activity marked [Activity(MainLauncher = true)] in the app.</summary>
        public static Device Start()
        {
            var app = Assembly.Load("Hyper_Calculator");
            var launcher = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            return new Device(StandIn.Start(launcher));
        }

        /// <summary>
        /// Runs one command (tap, type, pick, check, menu, back). Gives null when done, else why it
        /// was refused. What the app throws is not caught: the app has crashed.
        /// </summary>
        public string Run(string command)
        {
            StandIn.LastToast = null;
            StandIn.StartedIntents.Clear();
            string[] words = command.Trim().Split(' ', 2);
            string rest = words.Length > 1 ? words[1] : "";
            string refused = words[0] switch
            {
                "tap" => rest.StartsWith("\"") ? TapCaption(rest.Trim('"')) : Tap(rest),
                "type" => Type(rest),
                "pick" => Pick(rest),
                "check" => Tap(rest),
                "menu" => Menu(rest),
                "back" => Back(),
                _ => "unknown command " + words[0],
            };
            StandIn.Layout();
            return refused;
        }

        /// <summary>Runs several commands, one a line; throws on the first refused.</summary>
        public Device Do(params string[] commands)
        {
            foreach (string command in commands)
            {
                string refused = Run(command);
                if (refused != null)
                    throw new InvalidOperationException(command + ": " + refused);
            }
            return this;
        }

        Dialog TopDialog => StandIn.Dialogs.LastOrDefault();

        /// <summary>The view at ID[/i/j] in the dialog on top, else on the screen; null if none.</summary>
        public View Find(string path)
        {
            var root = TopDialog?.Content ?? Activity.Content;
            string[] parts = path.Split('/');
            int id = AppResources.ValueOf("Id", parts[0]);
            var all = Views(root).Where(v => v.Id == id).ToList();
            var view = all.FirstOrDefault(v => v.IsShown) ?? all.FirstOrDefault();
            foreach (string index in parts.Skip(1))
                view = (view as ViewGroup)?.GetChildAt(int.Parse(index));
            return view;
        }

        /// <summary>The view the user can reach: in the dialog on top if there is one.</summary>
        string Find(string path, out View view)
        {
            view = null;
            if (StandIn.Popup != null)
                return "a popup menu is shown";
            if (TopDialog != null && TopDialog.Content == null)
                return "a dialog is shown";
            try
            {
                view = Find(path);
            }
            catch (InvalidOperationException e)
            {
                return e.Message;
            }
            if (view == null)
                return "no view " + path + " on the screen";
            if (!view.IsShown)
                return path + " is hidden";
            if (!view.Enabled)
                return path + " is disabled";
            return null;
        }

        string Tap(string path)
        {
            string refused = Find(path, out View view);
            if (refused != null)
                return refused;
            view.PerformClick();
            return null;
        }

        string TapCaption(string caption)
        {
            if (TopDialog is AlertDialog alert)
                return alert.PerformButtonClick(caption) ? null : "no button \"" + caption + "\" in the dialog";
            if (StandIn.Popup != null)
                return "a popup menu is shown";
            var button = Views(TopDialog?.Content ?? Activity.Content).OfType<Button>().FirstOrDefault(b => b.Text == caption && b.IsShown);
            if (button == null)
                return "no visible button \"" + caption + "\"";
            if (!button.Enabled)
                return "\"" + caption + "\" is disabled";
            button.PerformClick();
            return null;
        }

        string Type(string rest)
        {
            string[] words = rest.Split(' ', 2);
            string refused = Find(words[0], out View view);
            if (refused != null)
                return refused;
            if (!(view is EditText box))
                return words[0] + " is not an edit box";
            if (!box.ShowSoftInputOnFocus)
                return words[0] + " opens no keyboard";
            // The whole text is replaced, while typing on a phone inserts at the caret and keeps
            // the rest.
            box.Text = words.Length > 1 ? words[1] : "";
            box.SetSelection(box.Text.Length);
            return null;
        }

        string Pick(string rest)
        {
            string[] words = rest.Split(' ');
            string refused = Find(words[0], out View view);
            if (refused != null)
                return refused;
            if (!(view is Spinner spinner))
                return words[0] + " is not a spinner";
            if (words.Length < 2 || !int.TryParse(words[1], out int position) || position < 0 || position >= spinner.Adapter.Count)
                return "no item " + (words.Length < 2 ? "" : words[1]) + " in " + words[0];
            spinner.SetSelection(position);
            return null;
        }

        string Menu(string title)
        {
            var menu = StandIn.Popup?.Menu ?? Activity.OptionsMenu;
            if (StandIn.Popup == null && TopDialog != null)
                return "a dialog is shown";
            for (int i = 0; i < menu.Size(); i++)
            {
                var item = menu.GetItem(i);
                if (item.TitleFormatted.ToString() != title)
                    continue;
                if (StandIn.Popup != null)
                    StandIn.Popup.PerformItemClick(item);
                else
                    Activity.OnOptionsItemSelected(item);
                return null;
            }
            return "no menu item \"" + title + "\"";
        }

        string Back()
        {
            if (StandIn.Popup != null)
                StandIn.Popup.Dismiss();
            else if (TopDialog != null)
                TopDialog.Cancel();
            else
                Activity.OnBackPressed();
            return null;
        }

        static IEnumerable<View> Views(View root)
        {
            yield return root;
            if (root is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    foreach (var v in Views(group.GetChildAt(i)))
                        yield return v;
        }

        /// <summary>
        /// The action-bar title, each view shown that has an id or a text, then the dialog on top,
        /// the popup menu, the toast and what was handed to the system.
        /// </summary>
        public string Screen()
        {
            var s = new StringBuilder();
            s.AppendLine("== " + Activity.ActionBar?.Title + " ==");
            Print(s, Activity.Content, null);
            var dialog = TopDialog;
            if (dialog is AlertDialog alert)
                s.AppendLine("[dialog] " + alert.Title + (alert.Message == null ? "" : ": " + alert.Message)
                    + " " + string.Concat(alert.Buttons.Select(b => "[" + b + "]")));
            else if (dialog != null)
            {
                s.AppendLine("[dialog]");
                Print(s, dialog.Content, null);
            }
            if (StandIn.Popup != null)
            {
                var menu = StandIn.Popup.Menu;
                s.AppendLine("[popup] " + string.Join(" | ", Enumerable.Range(0, menu.Size()).Select(i => menu.GetItem(i).TitleFormatted.ToString())));
            }
            if (StandIn.LastToast != null)
                s.AppendLine("[toast] " + StandIn.LastToast);
            foreach (var intent in StandIn.StartedIntents)
                s.AppendLine("[intent] " + intent);
            if (Activity.IsFinishing)
                s.AppendLine("[finished]");
            return s.ToString();
        }

        static void Print(StringBuilder s, View view, string path)
        {
            if (view.Visibility != ViewStates.Visible)
                return;
            string name = view.Id == View.NoId ? null : AppResources.NameOf("Id", view.Id);
            path = name ?? path;
            string text = (view as TextView)?.Text ?? "";
            if (name != null || text != "")
            {
                string line = "  " + (path ?? "-") + " " + view.GetType().Name;
                if (view is Spinner spinner)
                    line += " = \"" + spinner.GetItemAtPosition(spinner.SelectedItemPosition) + "\"";
                else if (view is TextView)
                    line += " \"" + text.Replace("\n", "\\n") + "\"";
                if (view is ImageView image && image.ImageResource != 0)
                    line += " " + AppResources.NameOf("Drawable", image.ImageResource);
                if (view is CompoundButton compound)
                    line += compound.Checked ? " [x]" : " [ ]";
                if ((view as TextView)?.CurrentTextColor == Color.Red.ToArgb())
                    line += " (red)";
                if (!view.Enabled)
                    line += " (disabled)";
                s.AppendLine(line);
            }
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    Print(s, group.GetChildAt(i), path == null ? null : path + "/" + i);
        }
    }
}
