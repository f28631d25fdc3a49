// Stand-in for the parts of ComponentAce zlib.net (namespace zlib) that DBUtility.CompressHelper calls:
// ZOutputStream (deflating when built with a level, inflating when built without one), its finish(),
// and zlibConst.Z_DEFAULT_COMPRESSION. zlib.net is not served by NuGet; this is our own small code over
// System.IO.Compression.DeflateStream, adding the zlib (RFC 1950) header and Adler-32 trailer that
// zlib.net writes, so that the data stays readable by zlib on the other side.
using System;
using System.IO;
using System.IO.Compression;

namespace zlib
{
    public sealed class zlibConst
    {
        public const int Z_DEFAULT_COMPRESSION = -1;
    }

    /// <summary>
    /// A write-only stream: with a level, what is written is compressed into the underlying stream in
    /// zlib format; without one, what is written is zlib data and its inflated bytes go to the stream.
    /// finish() completes the output (it must be called before the result is read).
    /// </summary>
    public class ZOutputStream : Stream
    {
        private readonly Stream output;
        private readonly bool compress;
        private DeflateStream deflater;
        private uint adlerA = 1, adlerB = 0;
        private MemoryStream pending;
        private bool finished;

        /// <summary>Inflates: the bytes written are zlib data.</summary>
        public ZOutputStream(Stream out_Renamed)
        {
            output = out_Renamed;
            compress = false;
            pending = new MemoryStream();
        }

        /// <summary>Deflates (the callers pass zlibConst.Z_DEFAULT_COMPRESSION).</summary>
        public ZOutputStream(Stream out_Renamed, int level)
        {
            output = out_Renamed;
            compress = true;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (finished) throw new InvalidOperationException("stream already finished");
            if (!compress)
            {
                pending.Write(buffer, offset, count);
                return;
            }
            if (deflater == null)
            {
                // CMF 0x78 (deflate, 32K window); FLG 0x9C (default level, check bits).
                output.WriteByte(0x78);
                output.WriteByte(0x9C);
                deflater = new DeflateStream(output, CompressionLevel.Optimal, true);
            }
            for (int i = offset; i < offset + count; i++)
            {
                adlerA = (adlerA + buffer[i]) % 65521;
                adlerB = (adlerB + adlerA) % 65521;
            }
            deflater.Write(buffer, offset, count);
        }

        /// <summary>Completes the output: the last deflate block and the Adler-32, or the inflated bytes.</summary>
        public void finish()
        {
            if (finished) return;
            finished = true;
            if (compress)
            {
                if (deflater == null) Write(new byte[0], 0, 0);
                deflater.Dispose();
                uint adler = (adlerB << 16) | adlerA;
                output.WriteByte((byte)(adler >> 24));
                output.WriteByte((byte)(adler >> 16));
                output.WriteByte((byte)(adler >> 8));
                output.WriteByte((byte)adler);
            }
            else
            {
                byte[] data = pending.ToArray();
                int start = 2;
                if (data.Length < 2 || (data[0] & 0x0F) != 8 || ((data[0] << 8) | data[1]) % 31 != 0)
                    throw new InvalidDataException("incorrect zlib header");
                if ((data[1] & 0x20) != 0) start += 4; // preset dictionary id
                using (DeflateStream inflater = new DeflateStream(new MemoryStream(data, start, data.Length - start), CompressionMode.Decompress))
                {
                    inflater.CopyTo(output);
                }
            }
            output.Flush();
        }

        public override void Flush()
        {
            if (deflater != null && !finished) deflater.Flush();
            output.Flush();
        }

        public override bool CanRead { get { return false; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return !finished; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }
}
