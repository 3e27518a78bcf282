// Stand-in for the outside tool compress.exe: "compress <in> <out>" writes <in> as a RefPack
// stream to <out> and exits with 0, or exits with 1 when it fails.
using System;
using System.IO;

namespace Compress
{
    static class Program
    {
        /// <summary>
        /// Compresses the file named by the first argument into the file named by the second.
        /// </summary>
        static int Main(string[] args)
        {
            try
            {
                File.WriteAllBytes(args[1], compress(File.ReadAllBytes(args[0])));
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }

        /// <summary>
        /// Returns the data as a RefPack stream: a 10 FB header with the size, then literal runs
        /// and back-references found by a hash-chain search for earlier matches.
        /// </summary>
        static byte[] compress(byte[] data)
        {
            var output = new MemoryStream();
            int n = data.Length;
            if (n > 0xFFFFFF)
            {
                output.WriteByte(0x90);
                output.WriteByte(0xFB);
                output.WriteByte((byte)(n >> 24));
            }
            else
            {
                output.WriteByte(0x10);
                output.WriteByte(0xFB);
            }
            output.WriteByte((byte)(n >> 16));
            output.WriteByte((byte)(n >> 8));
            output.WriteByte((byte)n);

            int[] head = new int[1 << 16];
            int[] prev = new int[n];
            for (int i = 0; i < head.Length; i++)
                head[i] = -1;

            int literalStart = 0;
            int pos = 0;
            while (pos < n)
            {
                int bestLength = 0, bestDistance = 0;
                if (pos + 3 <= n)
                {
                    int maxLength = Math.Min(1028, n - pos);
                    int tries = 64;
                    for (int cand = head[hash(data, pos)]; cand >= 0 && pos - cand <= 131072 && tries-- > 0; cand = prev[cand])
                    {
                        int length = 0;
                        while (length < maxLength && data[cand + length] == data[pos + length])
                            length++;
                        int distance = pos - cand;
                        bool fits = length >= 5 || (length == 4 && distance <= 16384) || (length == 3 && distance <= 1024);
                        if (fits && length > bestLength)
                        {
                            bestLength = length;
                            bestDistance = distance;
                        }
                    }
                }

                if (bestLength == 0)
                {
                    insert(data, pos, head, prev);
                    pos++;
                    continue;
                }

                int literals = writeLiteralRuns(output, data, literalStart, pos - literalStart);
                int offset = bestDistance - 1;
                if (bestLength <= 10 && bestDistance <= 1024)
                {
                    output.WriteByte((byte)(((offset >> 3) & 0x60) | ((bestLength - 3) << 2) | literals));
                    output.WriteByte((byte)offset);
                }
                else if (bestLength <= 67 && bestDistance <= 16384)
                {
                    output.WriteByte((byte)(0x80 | (bestLength - 4)));
                    output.WriteByte((byte)((literals << 6) | (offset >> 8)));
                    output.WriteByte((byte)offset);
                }
                else
                {
                    output.WriteByte((byte)(0xC0 | ((offset >> 12) & 0x10) | (((bestLength - 5) >> 6) & 0x0C) | literals));
                    output.WriteByte((byte)(offset >> 8));
                    output.WriteByte((byte)offset);
                    output.WriteByte((byte)(bestLength - 5));
                }
                output.Write(data, pos - literals, literals);

                for (int i = 0; i < bestLength; i++)
                    insert(data, pos + i, head, prev);
                pos += bestLength;
                literalStart = pos;
            }

            int last = writeLiteralRuns(output, data, literalStart, n - literalStart);
            output.WriteByte((byte)(0xFC | last));
            output.Write(data, n - last, last);
            return output.ToArray();
        }

        /// <summary>
        /// Writes the literals in runs of multiples of 4 and returns how many (0 to 3) are left for
        /// the next command to carry.
        /// </summary>
        static int writeLiteralRuns(Stream output, byte[] data, int start, int count)
        {
            while (count >= 4)
            {
                int run = Math.Min(112, count & ~3);
                output.WriteByte((byte)(0xE0 | (run / 4 - 1)));
                output.Write(data, start, run);
                start += run;
                count -= run;
            }
            return count;
        }

        /// <summary>
        /// Enters the position in the hash chains so that later positions can match it.
        /// </summary>
        static void insert(byte[] data, int pos, int[] head, int[] prev)
        {
            if (pos + 3 > data.Length)
                return;
            prev[pos] = head[hash(data, pos)];
            head[hash(data, pos)] = pos;
        }

        /// <summary>
        /// Returns the hash-chain slot of the 3 bytes at the position.
        /// </summary>
        static int hash(byte[] data, int pos)
        {
            return ((data[pos] << 8) ^ (data[pos + 1] << 4) ^ data[pos + 2]) & 0xFFFF;
        }
    }
}
