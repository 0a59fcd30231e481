/*
 * Writes payroll records as text lines into an encrypted .aef file and, when a one-shot registry
 * flag is set, into a readable .auf copy as well. The constructor that takes a key writes a
 * plaintext header and then appends an AES stream; the one-argument constructor opens only a plain
 * file. Each write method sends the same lines to whichever writers are not null. CloseAufFile
 * must run last, because the encrypted output is incomplete until its stream closes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Windows.Forms;
using VelraZo.AatrixIntegration;


namespace VelraZo.AatrixIntegration
{
    /// <summary>
    /// This class is the Aatrix version of a serial stream.  It writes all text that is inserted
    /// into an encrypted .aef file and, optionally, a readable .auf file.
    /// </summary>
    public class AatrixUniversalFile
    {
        public AatrixUniversalFile(string filePath, string cryptoKey)
        {
            try
            {
                // Both outputs share filePath's base name, so a path ending in data.txt gives
                // data.aef and data.auf in the same folder.
                string aefFilePath = Path.ChangeExtension(filePath, ".aef");
                string aufFilePath = Path.ChangeExtension(filePath, ".auf");

                // Create AEF file
                using (StreamWriter sw = new StreamWriter(new FileStream(aefFilePath, FileMode.Create, FileAccess.Write, FileShare.None)))
                {
                    // Four fields, each padded to 32 characters, make a 128-character plaintext
                    // header; FileMode.Create truncates any earlier file.
                    sw.Write("Aatrix AUF".PadRight(32));
                    sw.Write("1.95".PadRight(32));
                    sw.Write("Example Software".PadRight(32));
                    sw.Write("Example Payroll".PadRight(32));
                }

                // The header writer is disposed first because both streams use FileShare.None; the
                // encrypted bytes then follow the header directly.
                FileStream outputFileStream = new FileStream(aefFilePath, FileMode.Append, FileAccess.Write, FileShare.None);
                RijndaelManaged rijndaelCipher = new RijndaelManaged();

                // With these settings the cipher is AES-256 in CBC mode. PKCS7 padding means the
                // last block is written only when the CryptoStream closes.
                rijndaelCipher.BlockSize = 128;
                rijndaelCipher.KeySize = 256;
                rijndaelCipher.Mode = CipherMode.CBC;
                rijndaelCipher.Padding = PaddingMode.PKCS7;

                // Each key character becomes one byte. CreateEncryptor throws unless the key is
                // 16, 24 or 32 bytes, and that failure ends in the catch below.
                byte[] pwdBytes = System.Text.Encoding.ASCII.GetBytes(cryptoKey);
                // The same fixed 16-byte IV, sized to the 128-bit block, is used for every file.
                byte[] ivBytes = new byte[] { 0x41, 0x41, 0x54, 0x52, 0x49, 0x58, 0x20, 0x53, 0x4F, 0x46, 0x54, 0x57, 0x41, 0x52, 0x45, 0x00 };

                ICryptoTransform encryptor = rijndaelCipher.CreateEncryptor(pwdBytes, ivBytes);
                CryptoStream cryptoStream = new CryptoStream(outputFileStream, encryptor, CryptoStreamMode.Write);

                cryptoWriter = new StreamWriter(cryptoStream);

                // Also write a readable file when the registry flag is set
                string regValueName = "24BA2B84";
                // The expected value is computed here: the hex text is parsed, doubled, and turned
                // back into a decimal string.
                regValueName = (long.Parse(regValueName, NumberStyles.HexNumber) * 2L).ToString();
                // GetValue yields the "" default when the value is absent and null when the key is
                // absent, so neither case produces a readable file.
                if ((string)Registry.GetValue(
                    "HKEY_CURRENT_USER\\Software\\Timberline\\Payroll",
                    "CreateAUF",
                    "") == regValueName)
                {
                    this.readableWriter = new StreamWriter(aufFilePath, false);
                    // Deleting the flag makes the .auf copy a one-run choice; false keeps
                    // DeleteValue from throwing if the value is already gone.
                    Registry.CurrentUser.OpenSubKey("Software\\Timberline\\Payroll", true).DeleteValue("CreateAUF", false);
                }
                else
                {
                    this.readableWriter = null;
                }
            }
            catch (Exception ex)
            {
                // Nulling both writers turns every later write and CloseAufFile into no-ops.
                cryptoWriter = null;
                readableWriter = null;

                MessageBox.Show("Could not create the Aatrix data file. \n" + ex.Message, Setup.TaskTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Uses filePath exactly as given, with no extension change, header or encryption, and
        /// cryptoWriter stays null.
        /// </summary>
        public AatrixUniversalFile(string filePath)
        {
            try
            {
                this.readableWriter = new StreamWriter(filePath, false);
            }
            catch
            {
                cryptoWriter = null;
                readableWriter = null;

                MessageBox.Show("Could not create the Aatrix data file. This file may be temporarily in use.  Please try again.", Setup.TaskTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This function records an AUF file header.
        /// </summary>
        public void WriteAufHeader(string VER, string DAT)
        {
            if (cryptoWriter != null)
            {
                cryptoWriter.WriteLine(VER);
                cryptoWriter.WriteLine(DAT);
            }
            if (readableWriter !=null)
            {
                readableWriter.WriteLine(VER);
                readableWriter.WriteLine(DAT);
            }
        }

        /// <summary>
        /// This function records a given record to the AUF file.
        /// </summary>
        public void WriteAufRecord(List<string> recordList)
        {
            foreach (string line in recordList)
            {
                if (cryptoWriter != null)
                    cryptoWriter.WriteLine(line);
                if (readableWriter !=null)
                    readableWriter.WriteLine(line);
            }
        }
        public void WriteAufRecord(string record)
        {
            if (cryptoWriter != null)
                cryptoWriter.WriteLine(record);
            if (readableWriter != null)
                readableWriter.WriteLine(record);
        }

        /// <summary>
        /// This function should be called after all records have been entered.
        /// </summary>
        public void CloseAufFile()
        {
            // Closing cryptoWriter closes the CryptoStream and its FileStream and flushes the
            // final padded block; without this call the .aef file ends short.
            if (cryptoWriter != null)
                cryptoWriter.Close();
            if (readableWriter != null)
                readableWriter.Close();
        }

        //-------------------------------------------------------------------//
        private StreamWriter readableWriter;
        private StreamWriter cryptoWriter;
    }

}
