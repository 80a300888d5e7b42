// Stand-in for Mono.Android's Java.Lang, Java.IO and Java.Util bindings: plain .NET objects, no JVM.
using System;
using System.IO;

namespace Java.Lang
{
    public interface ICharSequence { }

    public interface IAppendable { }

    public class Object
    {
        // A wrapped .NET value (string or int); null for ordinary objects, which compare by reference.
        readonly object value;

        public Object() { }

        protected Object(object value) { this.value = value; }

        public static implicit operator Object(string value) { return value == null ? null : new String(value); }

        public static implicit operator Object(int value) { return new Object(value); }

        public static explicit operator int(Object value) { return (int)value.value; }

        public override bool Equals(object obj)
        {
            if (value == null)
                return ReferenceEquals(this, obj);
            return obj is Object other && value.Equals(other.value);
        }

        public override int GetHashCode() { return value == null ? base.GetHashCode() : value.GetHashCode(); }

        public override string ToString() { return value == null ? base.ToString() : value.ToString(); }
    }

    public sealed class String : Object, ICharSequence
    {
        public String(string value) : base(value) { }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }

        public string Path { get; }

        public string AbsolutePath { get { return System.IO.Path.GetFullPath(Path); } }

        public string Name { get { return System.IO.Path.GetFileName(Path); } }

        public virtual bool SetReadable(bool readable, bool ownerOnly)
        {
            if (!System.IO.File.Exists(Path) && !Directory.Exists(Path))
                return false;
            UnixFileMode others = ownerOnly ? 0 : UnixFileMode.GroupRead | UnixFileMode.OtherRead;
            UnixFileMode mode = System.IO.File.GetUnixFileMode(Path);
            mode = readable ? mode | UnixFileMode.UserRead | others : mode & ~(UnixFileMode.UserRead | others);
            System.IO.File.SetUnixFileMode(Path, mode);
            return true;
        }
    }
}

namespace Java.Util
{
    // Named only by a using directive; a namespace with no type is not kept in the assembly.
    internal static class NamespaceAnchor { }
}
