// Stand-in for Android.Content.Res, written for this project: the app's resources are read from
// its own Resources folder and Properties/AndroidManifest.xml beside its assembly, and named by
// the constants of its Resource class; nothing is made up, a missing one throws NotFoundException.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        private static readonly XNamespace AndroidNamespace = "http://schemas.android.com/apk/res/android";

        private readonly string _folder;
        private readonly Type _resourceClass;
        private readonly Dictionary<string, Dictionary<string, int>> _ids = new Dictionary<string, Dictionary<string, int>>();
        private readonly Dictionary<string, string> _strings = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _colors = new Dictionary<string, string>();

        /// <summary>values/ first, then values-LANGUAGE/ over it.</summary>
        internal Resources(Assembly app, string language)
        {
            var folder = Path.GetDirectoryName(app.Location);
            _folder = Path.Combine(folder, "Resources");
            _resourceClass = app.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Layout") != null)
                ?? throw new NotFoundException($"{app.GetName().Name} has no Resource class.");

            var manifest = XDocument.Load(Path.Combine(folder, "Properties", "AndroidManifest.xml")).Root;
            PackageName = (string)manifest.Attribute("package");
            VersionName = (string)manifest.Attribute(AndroidNamespace + "versionName");
            Permissions = manifest.Elements("uses-permission").Select(e => (string)e.Attribute(AndroidNamespace + "name")).ToList();

            // Only values/ and values-LANGUAGE/ are read, so folders with other qualifiers, such
            // as a region, night mode or API level, are never used; Android picks among them by
            // the device's configuration.
            foreach (var values in new[] { "values", "values-" + language }.Select(v => Path.Combine(_folder, v)).Where(Directory.Exists))
            {
                foreach (var element in Directory.GetFiles(values, "*.xml").SelectMany(f => XDocument.Load(f).Root.Elements()))
                {
                    var name = (string)element.Attribute("name");
                    if (element.Name == "string")
                        _strings[name] = Unescape(element.Value);
                    else if (element.Name == "color")
                        _colors[name] = element.Value.Trim();
                }
            }
        }

        internal string PackageName { get; }

        internal string VersionName { get; }

        internal IReadOnlyList<string> Permissions { get; }

        public string GetString(int id)
        {
            var name = NameOf("string", id);
            return _strings.TryGetValue(name, out var text) ? text : throw new NotFoundException($"String resource {name} is not in Resources/values.");
        }

        /// <summary>0 when the app has no such resource.</summary>
        public int GetIdentifier(string name, string defType, string defPackage) =>
            defPackage == PackageName && Ids(defType).TryGetValue(name, out var id) ? id : 0;

        internal int GetColor(int id)
        {
            var name = NameOf("color", id);
            return _colors.TryGetValue(name, out var color)
                ? (int)uint.Parse(color.TrimStart('#').PadLeft(8, 'F'), NumberStyles.HexNumber)
                : throw new NotFoundException($"Color resource {name} is not in Resources/values.");
        }

        internal int IdOf(string type, string name) =>
            Ids(type).TryGetValue(name, out var id) ? id : throw new NotFoundException($"Resource.{ClassName(type)} has no {name}.");

        internal string NameOf(string type, int id) =>
            Ids(type).FirstOrDefault(n => n.Value == id).Key ?? throw new NotFoundException($"Resource ID #0x{id:x} is no {type}.");

        /// <summary>Resources/TYPE/NAME.xml.</summary>
        internal XElement Xml(string type, int id) => XDocument.Load(File(type, NameOf(type, id))).Root;

        /// <summary>A drawable or a mipmap; its file in a drawable*/ or mipmap*/ folder.</summary>
        internal string DrawableFile(int id)
        {
            var type = Ids("drawable").ContainsValue(id) ? "drawable" : "mipmap";
            return File(type, NameOf(type, id));
        }

        /// <summary>A literal, or the string of "@string/name".</summary>
        internal string Text(string value) =>
            value.StartsWith("@string/") ? GetString(IdOf("string", value.Substring("@string/".Length))) : value;

        /// <summary>
        /// Any folder named TYPE or TYPE-something counts, and the first file with that name wins
        /// whatever the device's configuration, while Android picks the folder that best matches
        /// the configuration.
        /// </summary>
        private string File(string type, string name) =>
            (Directory.Exists(_folder) ? Directory.GetDirectories(_folder) : Array.Empty<string>())
            .Where(d => Path.GetFileName(d) == type || Path.GetFileName(d).StartsWith(type + "-"))
            .SelectMany(Directory.GetFiles)
            .FirstOrDefault(f => Path.GetFileName(f).Split('.')[0] == name)
            ?? throw new NotFoundException($"Resources/{type}/{name} is missing.");

        private Dictionary<string, int> Ids(string type)
        {
            if (!_ids.TryGetValue(type, out var ids))
            {
                ids = _resourceClass.GetNestedType(ClassName(type))?.GetFields()
                    .Where(f => f.IsLiteral && f.FieldType == typeof(int))
                    .ToDictionary(f => f.Name, f => (int)f.GetRawConstantValue()) ?? new Dictionary<string, int>();
                _ids[type] = ids;
            }

            return ids;
        }

        private static string ClassName(string type) => type switch
        {
            "attr" => "Attribute",
            "dimen" => "Dimension",
            _ => char.ToUpperInvariant(type[0]) + type.Substring(1)
        };

        private static string Unescape(string text) =>
            Regex.Replace(text.Trim().Trim('"'), @"\\(.)", m => m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value);

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }

        /// <summary>The stand-in has no themes: no attribute resolves.</summary>
        public class Theme : Java.Lang.Object
        {
            public bool ResolveAttribute(int resid, TypedValue outValue, bool resolveRefs) => false;
        }
    }

    public class Configuration : Java.Lang.Object
    {
    }

    public class ColorStateList : Java.Lang.Object
    {
        /// <summary>
        /// The states and colors are dropped in this stub; Android's ColorStateList keeps them and
        /// maps each state set to its color.
        /// </summary>
        public ColorStateList(int[][] states, int[] colors)
        {
        }
    }
}
