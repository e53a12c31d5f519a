// Stand-in for the Java base types (java.lang, java.io) as the Xamarin.Android API exposes them,
// written for this project; there is no Java VM behind them.
namespace Java.Lang
{
    public class Object
    {
    }

    public interface ICharSequence
    {
    }

    public class String : Object, ICharSequence
    {
        private readonly string _value;

        public String(string value) => _value = value;

        public override string ToString() => _value;
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) => AbsolutePath = System.IO.Path.GetFullPath(path);

        public string AbsolutePath { get; }
    }
}
