// Stand-in for Foundation.NSData (iOS SDK): an immutable byte buffer.
using System.Runtime.InteropServices;
using System.Text;
using ObjCRuntime;

namespace Foundation {
	public enum NSStringEncoding : ulong {
		ASCIIStringEncoding = 1,
		UTF8 = 4,
		Unicode = 10,
	}

	[Register ("NSData", true)]
	public class NSData : NSObject, IEnumerable<byte> {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSData");

		internal byte [] bytes;
		GCHandle pin;

		public NSData () : this (Array.Empty<byte> ()) { }

		internal NSData (byte [] data) : base (NSObjectFlag.Empty)
		{
			bytes = data;
			InitializeHandle (NativeHandle.Zero, "initWithBytes:length:");
		}

		protected NSData (NSObjectFlag t) : base (t) { bytes = Array.Empty<byte> (); }
		protected internal NSData (NativeHandle handle) : base (handle) { bytes = Array.Empty<byte> (); }

		public override NativeHandle ClassHandle => class_ptr;

		public static NSData FromArray (byte [] buffer) => new NSData ((byte []) (buffer ?? throw new ArgumentNullException (nameof (buffer))).Clone ());
		public static NSData FromString (string s) => new NSData (Encoding.UTF8.GetBytes (s ?? throw new ArgumentNullException (nameof (s))));
		public static NSData FromString (string s, NSStringEncoding encoding) => new NSData (GetEncoding (encoding).GetBytes (s ?? throw new ArgumentNullException (nameof (s))));
		public static NSData FromFile (string path) => File.Exists (path) ? new NSData (File.ReadAllBytes (path)) : null;
		public static NSData FromStream (Stream stream)
		{
			using var ms = new MemoryStream ();
			stream.CopyTo (ms);
			return new NSData (ms.ToArray ());
		}

		public static NSData FromBytes (IntPtr bytes, nuint size)
		{
			var a = new byte [(int) size];
			if (size > 0)
				Marshal.Copy (bytes, a, 0, a.Length);
			return new NSData (a);
		}

		/// <summary>
		/// Encodings other than ASCII and Unicode all act as UTF-8 in this stub, unlike Foundation,
		/// which uses the encoding asked for.
		/// </summary>
		static Encoding GetEncoding (NSStringEncoding e) => e switch {
			NSStringEncoding.ASCIIStringEncoding => Encoding.ASCII,
			NSStringEncoding.Unicode => Encoding.Unicode,
			_ => Encoding.UTF8,
		};

		public nuint Length => (nuint) bytes.Length;

		/// <summary>The address of the bytes; they stay pinned while this object lives.</summary>
		public IntPtr Bytes {
			get {
				if (!pin.IsAllocated)
					pin = GCHandle.Alloc (bytes, GCHandleType.Pinned);
				return pin.AddrOfPinnedObject ();
			}
		}

		public byte this [nint idx] => bytes [(int) idx];

		public byte [] ToArray () => (byte []) bytes.Clone ();

		public Stream AsStream () => new MemoryStream (bytes, false);

		public NSString ToString (NSStringEncoding encoding) => new NSString (GetEncoding (encoding).GetString (bytes));

		public override string ToString () => Encoding.UTF8.GetString (bytes);

		/// <summary>
		/// auxiliaryFile is ignored here, so the write is not atomic as in Foundation, and failures
		/// other than IOException throw instead of giving false.
		/// </summary>
		public bool Save (string file, bool auxiliaryFile)
		{
			try {
				File.WriteAllBytes (file, bytes);
				return true;
			} catch (IOException) {
				return false;
			}
		}

		public IEnumerator<byte> GetEnumerator () => ((IEnumerable<byte>) bytes).GetEnumerator ();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () => bytes.GetEnumerator ();

		protected override void Dispose (bool disposing)
		{
			if (pin.IsAllocated)
				pin.Free ();
			base.Dispose (disposing);
		}
	}
}
