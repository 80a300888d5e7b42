// Stand-in for Mono.Android's Android.Text: input types, a spannable text builder and text-change events.
using System;
using System.Collections.Generic;
using System.Text;

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        ClassText = 1, ClassNumber = 2, TextVariationPassword = 128
    }

    public enum SpanTypes { ExclusiveExclusive = 33 }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount)
        {
            Text = text; Start = start; BeforeCount = beforeCount; AfterCount = afterCount;
        }

        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class SpannableStringBuilder : Java.Lang.Object, Java.Lang.ICharSequence, Java.Lang.IAppendable
    {
        readonly StringBuilder text;
        readonly List<(Java.Lang.Object What, int Start, int End, SpanTypes Flags)> spans = new List<(Java.Lang.Object, int, int, SpanTypes)>();

        public SpannableStringBuilder(string text) { this.text = new StringBuilder(text); }

        public Java.Lang.IAppendable Append(string text) { this.text.Append(text); return this; }

        /// <summary>
        /// Spans are only recorded in this stub; nothing reads them back, unlike Android, where
        /// they style the text.
        /// </summary>
        public virtual void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) { spans.Add((what, start, end, flags)); }

        public override string ToString() => text.ToString();
    }

    public static class TextUtils
    {
        public sealed class TruncateAt : Java.Lang.Object
        {
            readonly string name;

            TruncateAt(string name) { this.name = name; }

            /// <summary>
            /// Android also offers Start, Middle and Marquee.
            /// </summary>
            public static TruncateAt End { get; } = new TruncateAt("END");

            public override string ToString() => name;
        }
    }
}
