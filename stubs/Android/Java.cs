// Stand-in for the Android framework (Mono.Android): the Java types that the app's code names.
namespace Java.Lang
{
    /// <summary>The base of the Java objects the app handles: spinner items, tags, files.</summary>
    public class Object
    {
        readonly string text;

        public Object() { }

        internal Object(string text) { this.text = text; }

        public static implicit operator Object(string text) => new Object(text);

        public override string ToString() => text ?? base.ToString();
    }

    public interface ICharSequence
    {
        string ToString();
    }

    sealed class CharSequence : Object, ICharSequence
    {
        public CharSequence(string text) : base(text) { }
    }
}

namespace Java.IO
{
    /// <summary>A path, as java.io.File: ToString gives it back.</summary>
    public class File : Java.Lang.Object
    {
        public File(string path) : base(path) { }
    }
}
