// Stand-in for the outside tool decompress.exe: "decompress <in> <out>" decodes the RefPack
// stream in <in> to <out> and exits with 0, or exits with 1 when it fails. Input that doesn't
// start with the RefPack signature is written out unchanged.
using System;
using System.IO;

namespace Decompress
{
    static class Program
    {
        /// <summary>
        /// Decompresses the file named by the first argument into the file named by the second.
        /// </summary>
        static int Main(string[] args)
        {
            try
            {
                File.WriteAllBytes(args[1], decompress(File.ReadAllBytes(args[0])));
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }

        /// <summary>
        /// Returns the bytes that the RefPack stream stands for, or the input itself when it is
        /// not a RefPack stream.
        /// </summary>
        static byte[] decompress(byte[] input)
        {
            if (input.Length < 5 || input[1] != 0xFB || (input[0] & 0x3E) != 0x10)
                return input;

            int sizeBytes = (input[0] & 0x80) != 0 ? 4 : 3;
            int pos = 2;
            if ((input[0] & 0x01) != 0)
                pos += sizeBytes;
            int size = 0;
            for (int i = 0; i < sizeBytes; i++)
                size = (size << 8) | input[pos++];

            byte[] output = new byte[size];
            int outPos = 0;
            while (true)
            {
                int b0 = input[pos++];
                int literals, length = 0, distance = 0;
                bool end = false;
                if (b0 < 0x80)
                {
                    int b1 = input[pos++];
                    literals = b0 & 3;
                    length = ((b0 >> 2) & 7) + 3;
                    distance = ((b0 & 0x60) << 3) + b1 + 1;
                }
                else if (b0 < 0xC0)
                {
                    int b1 = input[pos++], b2 = input[pos++];
                    literals = b1 >> 6;
                    length = (b0 & 0x3F) + 4;
                    distance = ((b1 & 0x3F) << 8) + b2 + 1;
                }
                else if (b0 < 0xE0)
                {
                    int b1 = input[pos++], b2 = input[pos++], b3 = input[pos++];
                    literals = b0 & 3;
                    length = ((b0 & 0x0C) << 6) + b3 + 5;
                    distance = ((b0 & 0x10) << 12) + (b1 << 8) + b2 + 1;
                }
                else if (b0 < 0xFC)
                {
                    literals = ((b0 & 0x1F) + 1) * 4;
                }
                else
                {
                    literals = b0 & 3;
                    end = true;
                }

                Array.Copy(input, pos, output, outPos, literals);
                pos += literals;
                outPos += literals;
                for (int i = 0; i < length; i++, outPos++)
                    output[outPos] = output[outPos - distance];
                if (end)
                    return output;
            }
        }
    }
}
