/*
 * Checks RefPack's compressor and decompressor: a round trip must restore the input exactly, and
 * data without a RefPack header must pass decompression unchanged.
 */
using System;
using System.Linq;
using Xunit;

namespace BIG_Manager.Tests
{
    public class RefPackTests
    {
        public RefPackTests()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }

        [Fact]
        public void compressedDataDecompressesToTheSameBytes()
        {
            var random = new Random(1);
            byte[] plain = new byte[3000];
            random.NextBytes(plain);
            // Random bytes with a 2000-byte run and repeated earlier slices give the compressor
            // both short and distant matches.
            byte[] data = plain.Take(500)
                .Concat(Enumerable.Repeat((byte)'a', 2000))
                .Concat(plain.Take(7)).Concat(new byte[] { 1, 2, 3 })
                .Concat(plain.Skip(500))
                .Concat(plain.Skip(1000).Take(300))
                .Concat(plain.Take(4)).ToArray();

            byte[] compressed = RefPack.compressFile(data);

            // Output starts with bytes 0x10 0xFB and must save more than the 2000-byte run.
            Assert.Equal(new byte[] { 0x10, 0xFB }, compressed.Take(2));
            Assert.True(compressed.Length < data.Length - 2000);
            Assert.Equal(data, RefPack.decompressFile(compressed));
        }

        [Fact]
        public void dataNotInRefPackPassesDecompressUnchanged()
        {
            byte[] plain = System.Text.Encoding.ASCII.GetBytes("plain text stored as it is");

            Assert.Equal(plain, RefPack.decompressFile(plain));
        }
    }
}
