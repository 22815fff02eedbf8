// Stand-in for the Android framework (Mono.Android): contexts, intents, storage, colours.
using System;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";

        public Intent(string action) { Action = action; }

        public string Action { get; }

        public Android.Net.Uri Data { get; private set; }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }

        /// <summary>
        /// Gives the action and data separated by a space, unlike Android, whose Intent.toString
        /// wraps its fields as "Intent { act=... dat=... }".
        /// </summary>
        public override string ToString() => Action + " " + Data;
    }

    public class DialogClickEventArgs : EventArgs
    {
    }
}

namespace Android.Net
{
    public abstract class Uri : Java.Lang.Object
    {
        public static Uri Parse(string uriString) => new StringUri(uriString);

        sealed class StringUri : Uri
        {
            readonly string text;

            public StringUri(string text) { this.text = text; }

            public override string ToString() => text;
        }
    }
}

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
    }

    public static class Environment
    {
        /// <summary>
        /// A folder under the external-storage root: $EXTERNAL_STORAGE, else ~/sdcard. Like
        /// Android, it creates and checks nothing below the root.
        /// </summary>
        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            string root = System.Environment.GetEnvironmentVariable("EXTERNAL_STORAGE");
            if (string.IsNullOrEmpty(root))
                root = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), "sdcard");
            System.IO.Directory.CreateDirectory(root);
            return new Java.IO.File(System.IO.Path.Combine(root, type));
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb) { this.argb = argb; }

        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public static Color Red => new Color(unchecked((int)0xFFFF0000));

        public int ToArgb() => argb;
    }
}
