/*
 * Compresses and decompresses streams and byte arrays in memory with zlib's ZOutputStream.
 * CompressBytes runs the data through CompressStream and puts a four-byte original length in front
 * of the result. DecompressBytes strips those four bytes and inflates the rest through
 * DecompressStream. Both stream methods push the source through CopyStream into a ZOutputStream
 * wrapping a MemoryStream. Every public method returns null when an exception is raised.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using zlib;

namespace DBUtility
{
    /// <summary>
    /// 流和二进制压缩解压缩的帮助类
    /// </summary>
    public static class CompressHelper
    {
        /// <summary>
        /// 拷贝流
        /// </summary>
        /// <param name="input"></param>
        /// <param name="output"></param>
        private static void CopyStream(System.IO.Stream input, System.IO.Stream output)
        {
            // The buffer is as large as the whole input, so the input must report a Length;
            // copying starts at its current position and repeats until Read returns 0, which ends
            // an empty input at once.
            byte[] bytes = new byte[input.Length];
            int length = 0;
            while ((length = input.Read(bytes, 0, bytes.Length)) > 0)
            {
                output.Write(bytes, 0, length);
            }
            output.Flush();
        }
        /// <summary>
        /// 添加四个字节的文件头，记载当前文件的原始大小
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private static byte[] AddFileHeader(byte[] bytes, int length)
        {
            // Splits the length into base-256 digits; a non-negative int gives each digit in
            // 0..255, so the byte.Parse calls below succeed.
            int byte3 = length / (256 * 256 * 256);
            int byte2 = (length - byte3 * 256 * 256 * 256) / (256 * 256);
            int byte1 = (length - byte3 * 256 * 256 * 256 - byte2 * 256 * 256) / 256;
            int byte0 = length - byte3 * 256 * 256 * 256 - byte2 * 256 * 256 - byte1 * 256;
            // Bytes go lowest first: for a length of 70000, byte3=0, byte2=1, byte1=17, byte0=112, so the
            // header is {112,17,1,0}.
            byte[] result = new byte[] {byte.Parse(byte0.ToString()),byte.Parse(byte1.ToString()),byte.Parse(byte2.ToString()),byte.Parse(byte3.ToString()) }
                .Concat(bytes).ToArray();
            bytes = null;
            return result;
        }
        /// <summary>
        /// 去文件掉头
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        private static byte[] RemoveFileHeader(byte[] bytes)
        {
            List<byte> list = bytes.ToList();
            // Only drops the four bytes written by AddFileHeader; the stored length is never read
            // back. An array shorter than four bytes makes RemoveRange throw, which
            // DecompressBytes turns into null.
            list.RemoveRange(0, 4);
            return list.ToArray(); ;
        }
        /// <summary>
        /// 压缩一个流
        /// </summary>
        /// <param name="SourceStream"></param>
        /// <returns></returns>
        public static System.IO.Stream CompressStream(System.IO.Stream SourceStream)
        {
            try
            {
                System.IO.MemoryStream Memstream = new System.IO.MemoryStream();
                // Passing a compression level puts ZOutputStream in deflate mode.
                ZOutputStream OutputStream = new ZOutputStream(Memstream, zlibConst.Z_DEFAULT_COMPRESSION);
                CopyStream(SourceStream, OutputStream);
                // finish writes the remaining compressed data into Memstream; the returned stream
                // is left positioned at its end, so readers must rewind it.
                OutputStream.finish();
                Memstream.Flush();
                return Memstream;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 解压缩一个流
        /// </summary>
        /// <param name="SourceStream"></param>
        /// <returns></returns>
        public static System.IO.Stream DecompressStream(System.IO.Stream SourceStream)
        {
            try
            {
                System.IO.MemoryStream Memstream = new System.IO.MemoryStream();
                // Without a level, ZOutputStream inflates what is written to it.
                ZOutputStream OutputStream = new ZOutputStream(Memstream);
                CopyStream(SourceStream, OutputStream);
                OutputStream.finish();
                Memstream.Flush();
                return Memstream;
            }
            catch
            {
                return null;
            }

        }
        /// <summary>
        /// 压缩Byte[]数组
        /// </summary>
        /// <param name="SourceBytes"></param>
        /// <returns></returns>
        public static byte[] CompressBytes(byte[] SourceBytes)
        {
            try
            {
                // A null from CompressStream makes the Length access below throw, so failure still
                // ends in the catch and a null result.
                System.IO.Stream MemStream = CompressStream(new System.IO.MemoryStream(SourceBytes));
                byte[] bytes = new byte[MemStream.Length];
                // Rewinds because CompressStream leaves the position at the end of the data.
                MemStream.Position = 0;
                MemStream.Read(bytes, 0, bytes.Length);
                MemStream.Flush();
                // The header records the uncompressed size, SourceBytes.Length, not the compressed
                // length.
                bytes = AddFileHeader(bytes, SourceBytes.Length);
                return bytes;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 解压缩Byte[]数组
        /// </summary>
        /// <param name="SourceBytes"></param>
        /// <returns></returns>
        public static byte[] DecompressBytes(byte[] SourceBytes)
        {
            try
            {
                // The header must be removed first, since zlib cannot inflate data that starts
                // with the four length bytes.
                System.IO.Stream MemStream = DecompressStream(new System.IO.MemoryStream(RemoveFileHeader(SourceBytes)));
                byte[] bytes = new byte[MemStream.Length];
                // Rewinds for the same reason as in CompressBytes; the array then holds the whole
                // decompressed stream.
                MemStream.Position = 0;
                MemStream.Read(bytes, 0, bytes.Length);
                MemStream.Flush();
                return bytes;
            }
            catch
            {
                return null;
            }
        }
    }

}
