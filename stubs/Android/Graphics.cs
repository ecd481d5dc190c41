// Stand-in for Android's graphics and text helpers (Android.Graphics, Android.Graphics.Drawables,
// Android.Text, Android.Text.Method, Android.Provider): only what the NorriDor app calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b) : this(r, g, b, 255) { }
        public Color(int r, int g, int b, int a) : this() { R = (byte)r; G = (byte)g; B = (byte)b; A = (byte)a; }
        public byte R { get; private set; }
        public byte G { get; private set; }
        public byte B { get; private set; }
        public byte A { get; private set; }

        /// <summary>"#RRGGBB" or "#AARRGGBB"; anything else throws, as on Android.</summary>
        public static Color ParseColor(string colorString)
        {
            uint v;
            var s = colorString == null ? "" : colorString.Trim();
            // Only the two hex forms pass; a colour name such as "red" throws here, while Android
            // also accepts a set of names.
            if (!s.StartsWith("#") || (s.Length != 7 && s.Length != 9) || !uint.TryParse(s.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v))
                throw new ArgumentException("Unknown color: " + colorString);
            if (s.Length == 7) v |= 0xff000000;
            return new Color((int)(v >> 16) & 255, (int)(v >> 8) & 255, (int)v & 255, (int)(v >> 24));
        }

        public override string ToString() { return A == 255 ? string.Format("#{0:x2}{1:x2}{2:x2}", R, G, B) : string.Format("#{3:x2}{0:x2}{1:x2}{2:x2}", R, G, B, A); }
    }

    public enum TypefaceStyle { Normal = 0 }

    public class Typeface : Java.Lang.Object
    {
        internal string Asset { get; private set; }
        /// <summary>Throws when the font file is not in Assets/, as on Android.</summary>
        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path)
        {
            mgr.PathOf(path);
            return new Typeface { Asset = path };
        }
    }

    public class Rect : Java.Lang.Object { }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object { }
}

namespace Android.Provider
{
    public static class Settings { }
}

namespace Android.Text
{
    public class SpannableString : Java.Lang.Object, Java.Lang.ICharSequence
    {
        readonly string text;
        public SpannableString(string source) { text = source ?? ""; }
        public override string ToString() { return text; }
    }

    public static class Html
    {
        /// <summary>Styled text: the tags are dropped, line breaks kept, entities decoded.</summary>
        public static Java.Lang.ICharSequence FromHtml(string source)
        {
            var s = Regex.Replace(source ?? "", @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            // Tags are just removed, so <p> gives no break and source newlines stay, while
            // Android's FromHtml breaks paragraphs, folds whitespace into spaces and keeps styling
            // as spans.
            s = Regex.Replace(s, "<[^>]*>", "");
            return new SpannableString(WebUtility.HtmlDecode(s));
        }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount)
        {
            Text = text; Start = start; BeforeCount = beforeCount; AfterCount = afterCount;
        }
        public IEnumerable<char> Text { get; private set; }
        public int Start { get; private set; }
        public int BeforeCount { get; private set; }
        public int AfterCount { get; private set; }
    }

    public class AfterTextChangedEventArgs : EventArgs { }
}

namespace Android.Text.Method
{
    public interface IMovementMethod { }

    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        static readonly LinkMovementMethod instance = new LinkMovementMethod();
        public static IMovementMethod Instance { get { return instance; } }
    }
}
