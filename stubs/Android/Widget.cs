// Stand-in for the Android framework (Mono.Android): widgets, layouts, spinners, toasts, popup menus.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context) { }

        public virtual string Text
        {
            get => text;
            set => text = value ?? "";
        }

        public float TextSize { get; set; }

        public string Hint { get; set; }

        public bool ShowSoftInputOnFocus { get; set; } = true;

        public int CurrentTextColor { get; private set; } = Color.Black.ToArgb();

        public void SetTextColor(Color color) => CurrentTextColor = color.ToArgb();
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }

        /// <summary>Setting the text puts the caret at 0, as Android does.</summary>
        public override string Text
        {
            get => base.Text;
            set
            {
                base.Text = value;
                SelectionEnd = 0;
            }
        }

        public int SelectionEnd { get; private set; }

        public void SetSelection(int index)
        {
            if (index < 0 || index > Text.Length)
                throw new ArgumentOutOfRangeException(nameof(index), "setSelection(" + index + ") out of range for a text of length " + Text.Length);
            SelectionEnd = index;
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context) { }

        public bool Checked { get; set; }

        public virtual void Toggle() => Checked = !Checked;

        /// <summary>A touch toggles first, so the click handlers read the new state.</summary>
        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }

        /// <summary>A touch checks a radio button; it never unchecks it.</summary>
        public override void Toggle() => Checked = true;
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        /// <summary>Kept as its number, never loaded.</summary>
        public int ImageResource { get; private set; }

        public void SetImageResource(int resId) => ImageResource = resId;
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }

        public override void AddView(View child, ViewGroup.LayoutParams @params)
        {
            if (ChildCount > 0)
                throw new InvalidOperationException("HorizontalScrollView can host only one direct child");
            base.AddView(child, @params);
        }
    }

    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
    }

    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context) { }

        public new class LayoutParams : LinearLayout.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class TableRow : LinearLayout
    {
        public TableRow(Context context) : base(context) { }

        public new class LayoutParams : LinearLayout.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public interface ISpinnerAdapter
    {
        int Count { get; }

        Java.Lang.Object GetItem(int position);
    }

    public class ArrayAdapter : Java.Lang.Object, ISpinnerAdapter
    {
        readonly string[] items;

        ArrayAdapter(string[] items) { this.items = items; }

        /// <summary>The items of a string-array resource.</summary>
        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId)
        {
            if (context == null)
                throw new NullReferenceException("ArrayAdapter.CreateFromResource on a null context");
            // textViewResId is ignored here; Android inflates it as the layout of each item.
            return new ArrayAdapter(AppResources.StringArray(textArrayResId));
        }

        /// <summary>
        /// Empty in this stub; Android uses this layout for the items of the drop-down list.
        /// </summary>
        public void SetDropDownViewResource(int resource) { }

        public int Count => items.Length;

        public Java.Lang.Object GetItem(int position) => items[position];
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }

        public Java.Lang.Object GetItemAtPosition(int position) => Adapter?.GetItem(position);

        ISpinnerAdapter adapter;

        public int SelectedItemPosition { get; private set; } = -1;

        public ISpinnerAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                SelectedItemPosition = value != null && value.Count > 0 ? 0 : -1;
                if (SelectedItemPosition >= 0)
                    StandIn.LayoutPending.Add(this);
            }
        }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        /// <summary>A new position is reported at the next layout, as Android does.</summary>
        public void SetSelection(int position)
        {
            if (adapter == null || position < 0 || position >= adapter.Count || position == SelectedItemPosition)
                return;
            SelectedItemPosition = position;
            StandIn.LayoutPending.Add(this);
        }

        internal void ReportSelection() =>
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(SelectedItemPosition));

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context) { }
    }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text) { this.text = text; }

        /// <summary>
        /// The duration is ignored and Show only records the text; Android puts the toast on screen
        /// for the short or long time.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            if (context == null)
                throw new NullReferenceException("Toast.MakeText on a null context");
            return new Toast(text);
        }

        public void Show() => StandIn.LastToast = text;
    }

    public class PopupMenu : Java.Lang.Object
    {
        readonly IMenu menu = Android.Views.Menu.Create();

        /// <summary>
        /// The anchor is ignored in this stub; Android places the popup next to it.
        /// </summary>
        public PopupMenu(Context context, View anchor)
        {
            if (context == null)
                throw new NullReferenceException("PopupMenu on a null context");
        }

        public IMenu Menu => menu;

        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        public event EventHandler<DismissEventArgs> DismissEvent;

        public void Inflate(int menuRes) => new MenuInflater().Inflate(menuRes, menu);

        public void Show() => StandIn.Popup = this;

        /// <summary>An item picked: its handlers run, then the popup closes.</summary>
        public void PerformItemClick(IMenuItem item)
        {
            MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(item));
            Dismiss();
        }

        public void Dismiss()
        {
            if (StandIn.Popup != this)
                return;
            StandIn.Popup = null;
            DismissEvent?.Invoke(this, new DismissEventArgs());
        }

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(IMenuItem item) { Item = item; }

            public IMenuItem Item { get; }
        }

        public class DismissEventArgs : EventArgs
        {
        }
    }
}
