// Stands in for java.io's FileInputStream, ByteArrayOutputStream, InputStreamReader, BufferedReader and
// IOException (Mono.Android's Java.IO peers), with the calls the Android head makes, done with System.IO.
using System.IO;
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/FileInputStream", DoNotGenerateAcw = true)]
	public partial class FileInputStream : Java.Lang.Object
	{
		readonly Stream stream;

		public FileInputStream (File file)
		{
			stream = System.IO.File.OpenRead (file.Path);
		}

		// Like java.io.InputStream.read: -1 at the end of the stream.
		public int Read (byte[] b, int off, int len)
		{
			int n = stream.Read (b, off, len);
			return n == 0 && len > 0 ? -1 : n;
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing)
				stream.Dispose ();
			base.Dispose (disposing);
		}
	}

	[Register ("java/io/ByteArrayOutputStream", DoNotGenerateAcw = true)]
	public partial class ByteArrayOutputStream : Java.Lang.Object
	{
		readonly MemoryStream buffer;

		public ByteArrayOutputStream (int size)
		{
			buffer = new MemoryStream (size);
		}

		public void Write (byte[] b, int off, int len) => buffer.Write (b, off, len);

		public void Flush () => buffer.Flush ();

		public byte[] ToByteArray () => buffer.ToArray ();
	}

	[Register ("java/io/InputStreamReader", DoNotGenerateAcw = true)]
	public partial class InputStreamReader : Java.Lang.Object
	{
		internal readonly TextReader reader;

		public InputStreamReader (Stream @in)
		{
			reader = new StreamReader (@in);
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing)
				reader.Dispose ();
			base.Dispose (disposing);
		}
	}

	[Register ("java/io/BufferedReader", DoNotGenerateAcw = true)]
	public partial class BufferedReader : Java.Lang.Object
	{
		readonly InputStreamReader @in;

		public BufferedReader (InputStreamReader @in)
		{
			this.@in = @in;
		}

		public string ReadLine () => @in.reader.ReadLine ();

		protected override void Dispose (bool disposing)
		{
			if (disposing)
				@in.Dispose ();
			base.Dispose (disposing);
		}
	}

	[Register ("java/io/IOException", DoNotGenerateAcw = true)]
	public partial class IOException : Java.Lang.Exception
	{
		public IOException (string message) : base (message)
		{
		}
	}
}
