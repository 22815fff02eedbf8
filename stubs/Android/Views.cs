// Stand-in for the Android framework (Mono.Android): views, layout inflation, menus, windows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum WindowFeatures { NoTitle = 1 }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public int Id { get; set; } = NoId;

        public ViewGroup Parent { get; internal set; }

        public ViewStates Visibility { get; set; }

        public bool Enabled { get; set; } = true;

        public Java.Lang.Object Tag { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        /// <summary>A background resource is kept as its number, never loaded.</summary>
        public int BackgroundResource { get; private set; }

        /// <summary>Set on the root of the activity's content and of each dialog shown.</summary>
        internal bool IsRoot { get; set; }

        public event EventHandler Click;

        public void SetBackgroundResource(int resid) => BackgroundResource = resid;

        public void SetBackgroundColor(Color color) => BackgroundResource = 0;

        /// <summary>
        /// Empty in this stub; Android keeps the minimum and uses it when measuring the view.
        /// </summary>
        public void SetMinimumWidth(int minWidth) { }

        public virtual bool RequestFocus() => Visibility == ViewStates.Visible;

        /// <summary>Visible, in visible parents, on the screen.</summary>
        public bool IsShown
        {
            get
            {
                View v = this;
                while (v.Parent != null)
                {
                    if (v.Visibility != ViewStates.Visible)
                        return false;
                    v = v.Parent;
                }
                return v.Visibility == ViewStates.Visible && v.IsRoot;
            }
        }

        public T FindViewById<T>(int id) where T : View => (T)FindViewTraversal(id);

        internal virtual View FindViewTraversal(int id) => id == Id ? this : null;

        /// <summary>A touch: the view's click handlers run.</summary>
        public virtual bool PerformClick()
        {
            if (Click == null)
                return false;
            Click(this, EventArgs.Empty);
            return true;
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public void AddView(View child) => AddView(child, child.LayoutParameters ?? new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent));

        public virtual void AddView(View child, LayoutParams @params)
        {
            if (child.Parent != null)
                throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.Parent = this;
            child.LayoutParameters = @params;
            children.Add(child);
        }

        public void RemoveAllViews()
        {
            foreach (var child in children)
                child.Parent = null;
            children.Clear();
        }

        public void RemoveAllViewsInLayout() => RemoveAllViews();

        internal override View FindViewTraversal(int id)
        {
            if (id == Id)
                return this;
            foreach (var child in children)
            {
                var found = child.FindViewTraversal(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;

            /// <summary>
            /// Width and height are dropped in this stub; Android keeps them in the Width and
            /// Height fields.
            /// </summary>
            public LayoutParams(int width, int height) { }
        }
    }

    /// <summary>
    /// Builds views from the app's layout XML: an element becomes the Android.Widget or
    /// Android.Views class of its name; id, text, visibility and enabled are read.
    /// </summary>
    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        internal LayoutInflater(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// This stub always returns the inflated view; Android returns root instead when a root is
        /// given and attachToRoot is true.
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Build(AppResources.Layout(resource));
            if (root != null && attachToRoot)
                root.AddView(view);
            return view;
        }

        View Build(XElement element)
        {
            string name = element.Name.LocalName;
            name = name.Substring(name.LastIndexOf('.') + 1);
            var type = typeof(View).Assembly.GetType("Android.Widget." + name) ?? typeof(View).Assembly.GetType("Android.Views." + name);
            if (type == null || !typeof(View).IsAssignableFrom(type))
                throw new InvalidOperationException("no view class for the layout element <" + element.Name.LocalName + ">");
            var view = (View)Activator.CreateInstance(type, context);

            string id = AppResources.Attribute(element, "id");
            if (id != null)
                view.Id = AppResources.Id(id);
            string text = AppResources.Attribute(element, "text");
            if (text != null)
                ((Android.Widget.TextView)view).Text = AppResources.Text(text);
            switch (AppResources.Attribute(element, "visibility"))
            {
                case "invisible": view.Visibility = ViewStates.Invisible; break;
                case "gone": view.Visibility = ViewStates.Gone; break;
            }
            if (AppResources.Attribute(element, "enabled") == "false")
                view.Enabled = false;

            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Build(child));
            return view;
        }
    }

    public interface IMenuItem
    {
        Java.Lang.ICharSequence TitleFormatted { get; }
    }

    public interface IMenu
    {
        int Size();

        IMenuItem GetItem(int index);
    }

    sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        public Java.Lang.ICharSequence TitleFormatted { get; set; }
    }

    sealed class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<IMenuItem> Items = new List<IMenuItem>();

        public int Size() => Items.Count;

        public IMenuItem GetItem(int index) => Items[index];

        /// <summary>Adds the items of a menu resource.</summary>
        internal void Inflate(int menuRes)
        {
            foreach (var item in AppResources.Menu(menuRes).Elements("item"))
                Items.Add(new MenuItem { TitleFormatted = new Java.Lang.CharSequence(AppResources.Text(AppResources.Attribute(item, "title"))) });
        }

        internal static IMenu Create() => new Menu();
    }

    public class MenuInflater : Java.Lang.Object
    {
        public void Inflate(int menuRes, IMenu menu) => ((Menu)menu).Inflate(menuRes);
    }

    public class Window : Java.Lang.Object
    {
        /// <summary>
        /// Always true in this stub; Android's Window throws when a feature is requested after
        /// content has been set.
        /// </summary>
        public bool RequestFeature(WindowFeatures featureId) => true;
    }
}
