// Stand-in for the Android framework (Mono.Android): the framework's own resource ids, and the
// reading of the app's resources (its Resource class and the XML files under Resources/).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android
{
    public class Resource
    {
        public class Layout
        {
            public const int SimpleSpinnerItem = 0x01090008;
            public const int SimpleSpinnerDropDownItem = 0x01090009;
        }
    }

    /// <summary>
    /// The app's resources: a number becomes its name through the app's Resource class, and the
    /// name its file under Resources/ in the app's output folder. A missing one fails loudly.
    /// </summary>
    public static class AppResources
    {
        public static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        static Type resourceClass;

        /// <summary>Set from the started activity's assembly.</summary>
        public static void Use(Assembly app)
        {
            resourceClass = app.GetTypes().First(t => t.Name == "Resource" && t.DeclaringType == null);
        }

        static Type Kind(string kind) =>
            resourceClass.GetNestedType(kind) ?? throw new InvalidOperationException("no Resource." + kind + " in the app");

        /// <summary>The name of a resource number, or null.</summary>
        public static string NameOf(string kind, int value) =>
            resourceClass == null ? null : Kind(kind).GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == value)?.Name;

        public static int ValueOf(string kind, string name)
        {
            var field = Kind(kind).GetField(name) ?? throw new InvalidOperationException("no Resource." + kind + "." + name + " in the app");
            return (int)field.GetRawConstantValue();
        }

        static XElement Load(string kind, string folder, int value)
        {
            string name = NameOf(kind, value) ?? throw new InvalidOperationException("no Resource." + kind + " with value " + value);
            string path = Path.Combine(AppContext.BaseDirectory, "Resources", folder, name + ".xml");
            if (!File.Exists(path))
                throw new FileNotFoundException("missing resource file " + path);
            return XDocument.Load(path).Root;
        }

        public static XElement Layout(int value) => Load("Layout", "layout", value);

        public static XElement Menu(int value) => Load("Menu", "menu", value);

        public static string[] StringArray(int value)
        {
            string name = NameOf("Array", value) ?? throw new InvalidOperationException("no Resource.Array with value " + value);
            var root = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "values", "arrays.xml")).Root;
            var array = root.Elements("string-array").FirstOrDefault(e => (string)e.Attribute("name") == name)
                ?? throw new InvalidOperationException("no string-array " + name + " in values/arrays.xml");
            return array.Elements("item").Select(i => Text(i.Value)).ToArray();
        }

        /// <summary>An android: attribute, or null.</summary>
        public static string Attribute(XElement element, string name) => (string)element.Attribute(AndroidNs + name);

        /// <summary>"@+id/x" or "@id/x" becomes Resource.Id.x.</summary>
        public static int Id(string reference) => ValueOf("Id", reference.Substring(reference.IndexOf('/') + 1));

        /// <summary>A resource string as aapt reads it: \' \" \n and \\ are escapes.</summary>
        public static string Text(string raw) =>
            raw?.Replace("\\\\", "\u0001").Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n").Replace("\u0001", "\\");
    }
}
