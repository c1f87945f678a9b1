// Stand-in for Mono.Android's Android.Nfc and Android.Nfc.Tech: only what the app calls.
using System;
using System.IO;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Host;

namespace Android.Nfc
{
    /// <summary>
    /// Imitates the NFC adapter, tag and NDEF classes against the Phone host: the adapter exists
    /// only while NFC is on, foreground dispatch just records the activity, and tag writes go to
    /// Phone.WriteTag.
    /// </summary>
    public sealed class NfcAdapter : Java.Lang.Object
    {
        public const string ActionTagDiscovered = "android.nfc.action.TAG_DISCOVERED";
        public const string ActionNdefDiscovered = "android.nfc.action.NDEF_DISCOVERED";
        public const string ExtraTag = "android.nfc.extra.TAG";
        public const string ExtraNdefMessages = "android.nfc.extra.NDEF_MESSAGES";

        static readonly NfcAdapter Instance = new NfcAdapter();

        /// <summary>Null when the phone has no NFC (command <c>nfc off</c>).</summary>
        public static NfcAdapter GetDefaultAdapter(Context context) => Phone.NfcOn ? Instance : null;

        /// <summary>
        /// The pending intent, filters and tech lists are ignored, whereas Android uses the filters
        /// to choose which tags reach the activity.
        /// </summary>
        public void EnableForegroundDispatch(Activity activity, PendingIntent intent, IntentFilter[] filters, string[][] techLists) =>
            Phone.ForegroundDispatch = activity;
        public void DisableForegroundDispatch(Activity activity)
        {
            if (Phone.ForegroundDispatch == activity) Phone.ForegroundDispatch = null;
        }
    }

    /// <summary>A tag held to the phone: NDEF-formatted, 8192 bytes, writable unless held with <c>tag readonly</c>.</summary>
    public sealed class Tag : Java.Lang.Object, OS.IParcelable
    {
        internal NdefMessage message;
        internal bool readOnly;
        public override string ToString() => "Tag " + (message == null ? "(blank)" : message.ToString());
    }

    public sealed class NdefRecord : Java.Lang.Object
    {
        public const short TnfMimeMedia = 2;
        internal readonly short tnf;
        internal readonly byte[] type, id, payload;
        public NdefRecord(short tnf, byte[] type, byte[] id, byte[] payload)
        {
            this.tnf = tnf; this.type = type ?? new byte[0]; this.id = id ?? new byte[0]; this.payload = payload ?? new byte[0];
        }
        public byte[] GetPayload() => (byte[])payload.Clone();
        internal string MimeType => tnf == TnfMimeMedia ? Encoding.ASCII.GetString(type) : null;
        public override string ToString() =>
            (MimeType ?? "tnf " + tnf) + " " + Phone.Quote(Encoding.UTF8.GetString(payload));
    }

    public sealed class NdefMessage : Java.Lang.Object, OS.IParcelable
    {
        readonly NdefRecord[] records;
        /// <summary>
        /// An empty array is accepted here; Android's NdefMessage throws IllegalArgumentException
        /// when it gets no records.
        /// </summary>
        public NdefMessage(NdefRecord[] records) { this.records = records ?? throw new Java.Lang.NullPointerException(); }
        public NdefRecord[] GetRecords() => (NdefRecord[])records.Clone();

        /// <summary>The NDEF wire format (short records when the payload fits in 255 bytes).</summary>
        public byte[] ToByteArray()
        {
            var ms = new MemoryStream();
            for (int i = 0; i < records.Length; i++)
            {
                var r = records[i];
                bool sr = r.payload.Length < 256, il = r.id.Length > 0;
                ms.WriteByte((byte)((i == 0 ? 0x80 : 0) | (i == records.Length - 1 ? 0x40 : 0) | (sr ? 0x10 : 0) | (il ? 0x08 : 0) | (r.tnf & 7)));
                ms.WriteByte((byte)r.type.Length);
                if (sr) ms.WriteByte((byte)r.payload.Length);
                else ms.Write(BitConverter.GetBytes(r.payload.Length).Reverse().ToArray(), 0, 4);
                if (il) ms.WriteByte((byte)r.id.Length);
                ms.Write(r.type, 0, r.type.Length);
                ms.Write(r.id, 0, r.id.Length);
                ms.Write(r.payload, 0, r.payload.Length);
            }
            return ms.ToArray();
        }
        public override string ToString() => string.Join("; ", records.Select(r => r.ToString()));
    }
}

namespace Android.Nfc.Tech
{
    public sealed class Ndef : Java.Lang.Object
    {
        readonly Tag tag;
        Ndef(Tag tag) { this.tag = tag; }
        public static Ndef Get(Tag tag) => tag == null ? null : new Ndef(tag);
        /// <summary>
        /// Connect and Close do no I/O and never fail, unlike Android's, which can throw
        /// IOException.
        /// </summary>
        public void Connect() { }
        public void Close() { }
        public bool IsWritable => !tag.readOnly;
        public int MaxSize => 8192;
        public void WriteNdefMessage(NdefMessage msg)
        {
            if (tag.readOnly) throw new Java.IO.IOException("the tag is read-only");
            Phone.WriteTag(tag, msg);
        }
    }

    /// <summary>The phone's tags are already NDEF-formatted, so Get returns null as Android does for them.</summary>
    public sealed class NdefFormatable : Java.Lang.Object
    {
        readonly Tag tag;
        NdefFormatable(Tag tag) { this.tag = tag; }
        public static NdefFormatable Get(Tag tag) => null;
        public void Connect() { }
        public void Close() { }
        public void Format(NdefMessage firstMessage) => Phone.WriteTag(tag, firstMessage);
    }
}
