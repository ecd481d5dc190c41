// Stand-in for the Java bridge types of Mono.Android (Java.Lang, Java.Util, Android.Runtime):
// only what the NorriDor app calls.
using System;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    /// <summary>The app's Resource class calls this from its static constructors; ids are fixed here.</summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Java.Lang
{
    public class Object
    {
        public Object() { }
        protected Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { Handle = handle; }
        public IntPtr Handle { get; private set; }
    }

    public interface ICharSequence
    {
        string ToString();
    }

    public class String : Object, ICharSequence
    {
        readonly string value;
        public String(string value) { this.value = value ?? ""; }
        public override string ToString() { return value; }
    }

    /// <summary>A class reference; the device creates instances of it (push receiver).</summary>
    public class Class : Object
    {
        internal Type Type { get; private set; }
        public static Class FromType(Type type) { return new Class { Type = type }; }
        public override string ToString() { return "class " + Type.FullName; }
    }

    public static class Math { }
}

namespace Java.IO
{
    public class IOException : Exception
    {
        public IOException(string message) : base(message) { }
    }
}

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        public Locale(string language) { Language = (language ?? "").ToLowerInvariant(); }
        public string Language { get; private set; }
        /// <summary>The device language (the device's setting, "nl" unless told otherwise).</summary>
        public static Locale Default { get { return new Locale(AndroidStandIn.Host.Current.DeviceLanguage); } }
        public override string ToString() { return Language; }
    }
}
