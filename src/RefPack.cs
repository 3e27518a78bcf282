/*
 * Compresses or decompresses a byte array by passing it through an external executable via two
 * temp files in the working directory. Each call writes the input to outFile and runs the tool
 * hidden with outFile and inFile as arguments. It waits for the tool to exit, reads inFile back
 * only on exit code 0, and then deletes both files. Every call uses the same two file names, so
 * calls must not overlap.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace BIG_Manager
{
    static class RefPack
    {
        /// <summary>
        /// Temp file that receives the input bytes; passed as the tool's first argument.
        /// </summary>
        private static string outFile = "intermediary.file.out";
        /// <summary>
        /// Temp file the tool is expected to write; passed as the second argument and read back on
        /// success.
        /// </summary>
        private static string inFile = "intermediary.file.in";

        /// <summary>
        /// Returns inFile's full contents when compress.exe exits with 0, otherwise null; both
        /// temps are removed in either case.
        /// </summary>
        public static byte[] compressFile(byte[] input)
        {
            var currentDir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = @".\";

            // write out array
            var fileStream = new FileStream(outFile, FileMode.OpenOrCreate, FileAccess.Write);
            var fileWriter = new BinaryWriter(fileStream);
            fileWriter.Write(input);
            fileWriter.Close();
            fileStream.Close();

            // prepare to launch external process, compress.exe
            var process = new Process();
            process.StartInfo.FileName = "compress.exe";
            // The two names contain no spaces, so joining them with one space yields exactly two
            // arguments.
            process.StartInfo.Arguments = outFile + " " + inFile;
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

            // run process
            process.Start();
            // Blocking here ensures the tool has finished writing inFile before it is opened.
            process.WaitForExit();
            // ExitCode is captured before Dispose releases the process handle.
            int exitCode = process.ExitCode;
            process.Dispose();

            // check exit code, return data if okay
            if (exitCode == 0)
            {
                fileStream = new FileStream(inFile, FileMode.Open, FileAccess.Read);
                var fileReader = new BinaryReader(fileStream);
                // Reads the entire file in one call, using its length as the byte count.
                var output = fileReader.ReadBytes((Int32)fileStream.Length);
                Environment.CurrentDirectory = currentDir;

                fileReader.Close();
                fileStream.Close();

                clearTemps();
                return output;
            }

            clearTemps();
            return null;
        }

        /// <summary>
        /// Same flow as compressFile but launches decompress.exe, returning null on a nonzero exit
        /// code.
        /// </summary>
        public static byte[] decompressFile(byte[] input)
        {
            var currentDir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = @".\";

            // write out array
            var fileStream = new FileStream(outFile, FileMode.OpenOrCreate, FileAccess.Write);
            var fileWriter = new BinaryWriter(fileStream);
            fileWriter.Write(input);
            fileWriter.Close();
            fileStream.Close();

            // prepare to launch external process, decompress.exe
            var process = new Process();
            process.StartInfo.FileName = @"decompress.exe";
            process.StartInfo.Arguments = outFile + " " + inFile;
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

            // run process
            process.Start();
            process.WaitForExit();
            int exitCode = process.ExitCode;
            process.Dispose();

            // check exit code, return data if okay
            if (exitCode == 0)
            {
                fileStream = new FileStream(inFile, FileMode.Open, FileAccess.Read);
                var fileReader = new BinaryReader(fileStream);
                var output = fileReader.ReadBytes((Int32)fileStream.Length);
                Environment.CurrentDirectory = currentDir;

                fileReader.Close();
                fileStream.Close();

                clearTemps();
                return output;
            }

            clearTemps();
            return null;
        }

        /// <summary>
        /// Deletes whichever temp files exist, skipping missing ones, so it works even when the
        /// tool never created inFile.
        /// </summary>
        public static void clearTemps()
        {
            var currentDir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = @".\";

            if (File.Exists(outFile))
            {
                File.Delete(outFile);
            }
            if (File.Exists(inFile))
            {
                File.Delete(inFile);
            }

            Environment.CurrentDirectory = currentDir;
        }
    }
}
