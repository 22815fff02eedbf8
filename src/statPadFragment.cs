/*
 * Shows a dialog keypad that edits its own text field and, on OK, copies a checked entry into a
 * TextView supplied by the caller. The caller creates it with NewInstace, passes the target with
 * getTextBox and the flag with getStat, then shows it. Both must be set before OnCreateView runs,
 * because the flag is read there and the target is written on OK. Keys insert at the cursor
 * through inputText, backspace removes the character before it through Deleting, and OK runs the
 * text through Machines, accepting it only when getErrorLog returns "Zero Error".
 */
using System;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Content;

namespace Hyper_Calculator {
    public class statPadFragment : DialogFragment {
        /// <summary>
        /// Receives the accepted entry; set by getTextBox and written only in the OK handler.
        /// </summary>
        TextView textBox;
        /// <summary>
        /// When true, OnCreateView disables the minus and divide keys.
        /// </summary>
        bool stat;

        public override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// The bundle becomes Arguments; the calls in statistiqueFragment pass null.
        /// </summary>
        public static statPadFragment NewInstace(Bundle bundle) {
            statPadFragment frag = new statPadFragment();
            frag.Arguments = bundle;
            return frag;
        }

        public void getTextBox(TextView tt) {
            textBox = tt;
        }

        public void getStat(bool s) {
            stat = s;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            var view = inflater.Inflate(Resource.Layout.statPad, container, false);
            var textBoxOpération = view.FindViewById<EditText>(Resource.Id.textBoxMém);
            // The system keyboard stays hidden so only the pad's buttons enter text. Focus and the
            // selection still keep a cursor, which inputText and Deleting use as their insertion
            // point.
            textBoxOpération.ShowSoftInputOnFocus = false;
            textBoxOpération.RequestFocus();
            textBoxOpération.SetSelection(0);
            var button0 = view.FindViewById<Button>(Resource.Id.button0);
            var button1 = view.FindViewById<Button>(Resource.Id.button1);
            var button2 = view.FindViewById<Button>(Resource.Id.button2);
            var button3 = view.FindViewById<Button>(Resource.Id.button3);
            var button4 = view.FindViewById<Button>(Resource.Id.button4);
            var button5 = view.FindViewById<Button>(Resource.Id.button5);
            var button6 = view.FindViewById<Button>(Resource.Id.button6);
            var button7 = view.FindViewById<Button>(Resource.Id.button7);
            var button8 = view.FindViewById<Button>(Resource.Id.button8);
            var button9 = view.FindViewById<Button>(Resource.Id.button9);
            var buttonPoint = view.FindViewById<Button>(Resource.Id.buttonPoint);
            var Moins = view.FindViewById<Button>(Resource.Id.Moins);
            var Diviser = view.FindViewById<Button>(Resource.Id.Diviser);
            var buttonOK = view.FindViewById<Button>(Resource.Id.buttonOK);
            var buttonBackSpace = view.FindViewById<Button>(Resource.Id.buttonBackSpace);
            // In stat mode the pad cannot enter a minus sign or a slash.
            if(stat) {
                Moins.Enabled = false;
                Diviser.Enabled = false;
            }
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            // Touching outside the dialog does not close it.
            Dialog.SetCanceledOnTouchOutside(false);
            button0.Click += ((sender, e) => {
                inputText(textBoxOpération, "0");
            });
            button1.Click += ((sender, e) => {
                inputText(textBoxOpération, "1");
            });
            button2.Click += ((sender, e) => {
                inputText(textBoxOpération, "2");
            });
            button3.Click += ((sender, e) => {
                inputText(textBoxOpération, "3");
            });
            button4.Click += ((sender, e) => {
                inputText(textBoxOpération, "4");
            });
            button5.Click += ((sender, e) => {
                inputText(textBoxOpération, "5");
            });
            button6.Click += ((sender, e) => {
                inputText(textBoxOpération, "6");
            });
            button7.Click += ((sender, e) => {
                inputText(textBoxOpération, "7");
            });
            button8.Click += ((sender, e) => {
                inputText(textBoxOpération, "8");
            });
            button9.Click += ((sender, e) => {
                inputText(textBoxOpération, "9");
            });
            // A minus is only inserted into an empty field, so it can only be a leading sign.
            Moins.Click += ((sender, e) => {
                if(textBoxOpération.Text=="") {
                    inputText(textBoxOpération, "-");
                }
            });
            // A slash is refused in an empty field.
            Diviser.Click += ((sender, e) => {
                if(textBoxOpération.Text!="") {
                    inputText(textBoxOpération, "/");
                }
            });
            buttonBackSpace.Click += ((sender, e) => {
                textBoxOpération.SetTextColor(Color.Black);
                Deleting(textBoxOpération);
            });
            // The decimal separator is a comma; an empty field gets a leading zero, giving "0,".
            buttonPoint.Click += ((sender, e) => {
                if(textBoxOpération.Text!="") {
                    inputText(textBoxOpération, ",");
                }
                else {
                    inputText(textBoxOpération, "0,");
                }
            });
            // An empty field is ignored. Otherwise Machines checks the text; any error log other
            // than "Zero Error" leaves the dialog open with the text unchanged. Accepted text is
            // written with two leading and three trailing spaces, the same padding the statistics
            // table gives its values.
            buttonOK.Click += ((sender, e) => {
                if(textBoxOpération.Text!="") {
                    var machine = new Machines();
                    machine.setOpération(textBoxOpération.Text);
                    string e0 = machine.getErrorLog();
                    if(e0=="Zero Error") {
                        textBox.Text = "  " + textBoxOpération.Text + "   ";
                        this.Dismiss();
                    }
                }
            });
            return view;
        }

        /// <summary>
        /// Inserts text at SelectionEnd by copying the characters before it, then the new text,
        /// then the rest, and moves the cursor past the insertion. Example: "12" with the cursor at
        /// 1 and text "5" gives "152" with the cursor at 2. An empty field just receives the text
        /// with the cursor at its end. The parameter hides the field of the same name, so only the
        /// pad's own field is edited.
        /// </summary>
        void inputText(EditText textBox, string text) {
            if(textBox.Text.Length>0) {
                int strLength = textBox.Text.Length;
                Char[] tt = textBox.Text.ToCharArray();
                String strvalue = "";
                int curPos = textBox.SelectionEnd;
                int curPos1 = curPos - 1;
                for(int i=0;i<=curPos1;i++) {
                    strvalue = strvalue + tt[i].ToString();
                }
                strvalue = strvalue + text;
                for(int i=curPos1+1;i<strLength;i++) {
                    strvalue = strvalue + tt[i].ToString();
                }
                textBox.Text = strvalue;
                textBox.RequestFocus();
                textBox.SetSelection(curPos + text.Length);
            }
            else {
                textBox.Text += text;
                textBox.RequestFocus();
                textBox.SetSelection(textBox.Text.Length);
            }
        }

        /// <summary>
        /// Removes the character just before SelectionEnd and moves the cursor back one. Example:
        /// "152" with the cursor at 2 keeps indexes 0 and 2, giving "12" with the cursor at 1. With
        /// the cursor at 0 nothing changes.
        /// </summary>
        void Deleting(EditText textBox) {
            if(textBox.SelectionEnd>=1) {
                int strLength = textBox.Text.Length;
                Char[] tt = textBox.Text.ToCharArray();
                String strvalue = "";
                int curPos = textBox.SelectionEnd;
                int curPos1 = curPos - 1;
                for(int i=0;i<curPos1;i++) {
                    strvalue = strvalue + tt[i].ToString();
                }
                for(int i=curPos1+1;i<strLength;i++) {
                    strvalue = strvalue + tt[i].ToString();
                }
                textBox.Text = strvalue;
                textBox.RequestFocus();
                textBox.SetSelection(curPos1);
            }
        }
    }
}
