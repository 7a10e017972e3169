/*
 * Reads and writes a firmware update metafile and supports integrity checks on the package.
 * FwUpdateMetafile hands the XML work to FwUpdateMetafileWriter and FwUpdateMetafileReader, and on
 * both paths rejects a metafile that names neither a bootloader nor a firmware file.
 * FwUpdateMetafileChecksumHelper hashes the package contents into one SHA-1 digest, and verifies a
 * DSA signature over such a digest with a key held in static arrays. Fileinformation pairs a file
 * name with a four-part version whose undefined components are stored as zero.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Security;

namespace Jalvanor.SRM3006.FwUpdateUtils
{
    public class FwUpdateMetafile
    {
        private const int fieldCount = 4;

        public const string metaFilename = "UpdateMeta.xml";

        private string _fileName;

        public FwUpdateMetafile(string filename)
        {
            _fileName = filename;
        }

        /// <summary>
        /// The check runs before the writer touches the disk, so when neither file is named no
        /// metafile is created or truncated and false is returned. Otherwise the result is the
        /// writer's, which is false on any write failure.
        /// </summary>
        public bool WriteFile(string deviceModel, string checksum, string readMeFilename, 
            Fileinformation bootloaderInfo, Fileinformation fwFileInfo, 
            Version toolsMinVersion, Version tsMinVersion)
        {
            FwUpdateMetafileWriter writer = new FwUpdateMetafileWriter(_fileName);
            if (!CheckNecessaryFiles(bootloaderInfo, fwFileInfo))
                return false;

            return writer.WriteFile(deviceModel, checksum, readMeFilename, bootloaderInfo, fwFileInfo, toolsMinVersion, tsMinVersion);
        }

        /// <summary>
        /// The out values come from the reader even when false is returned. A metafile that parses
        /// but names neither file also yields false, so callers must check the result before using
        /// the outputs.
        /// </summary>
        public bool ReadFile(out string deviceModel, out string checksum, out string readMeFilename,
            out Fileinformation bootloaderInfo, out Fileinformation fwFileInfo,
            out Version toolsMinVersion, out Version tsMinVersion)
        {
            FwUpdateMetafileReader reader = new FwUpdateMetafileReader(_fileName);
            if (!reader.ReadFile(out deviceModel, out checksum, out readMeFilename, out bootloaderInfo, out fwFileInfo, out toolsMinVersion, out tsMinVersion))
                return false;

            return  CheckNecessaryFiles(bootloaderInfo, fwFileInfo);
        }

        /// <summary>
        /// Returns true when at least one of the two is present, meaning non-null with a non-empty
        /// file name. Example: a null bootloader and firmware "fw.bin" gives true; both null, or
        /// both with empty names, gives false.
        /// </summary>
        private bool CheckNecessaryFiles(Fileinformation bootloader, Fileinformation fwFile)
        {
            bool hasBootload = (bootloader != null) && !string.IsNullOrEmpty(bootloader.FileName);
            bool hasFw = (fwFile != null) && !string.IsNullOrEmpty(fwFile.FileName);

            if (!hasBootload && !hasFw)
                return false;

            return true;
        }
    }


    public static class FwUpdateMetafileChecksumHelper
    {
        /// <summary>
        /// Concatenates the inputs into one memory buffer and returns its 20-byte SHA-1 digest. The
        /// order is fixed and differs from the parameter order: device model, firmware bytes then
        /// firmware version, bootloader bytes then bootloader version, readme bytes, minimum tools
        /// version, minimum TS version. Strings are ASCII-encoded, and null or empty ones are
        /// skipped. A missing or unreadable file makes File.ReadAllBytes throw to the caller.
        /// </summary>
        public static byte[] CreateSHA1Checksum(string aDeviceModel, string aReadMePath, 
            string aBootloaderVersion, string aBootloaderPath, 
            string aFirmwareVersion, string aFirmwarePath, 
            string aMinToolsVersion, string aMinTsVersion)
        {
            SHA1 sha1Hash = new SHA1Managed();
            MemoryStream msHashSource = new MemoryStream();
            
            if (!string.IsNullOrEmpty(aDeviceModel))
            {
                byte[] byteDeviceModel = System.Text.Encoding.ASCII.GetBytes(aDeviceModel);
                msHashSource.Write(byteDeviceModel, 0, byteDeviceModel.Length);
            }

            // A path ending in a directory separator has an empty file name, so it is treated as
            // absent and its version is not hashed either.
            if (!String.IsNullOrEmpty(aFirmwarePath) && !string.IsNullOrEmpty(Path.GetFileName(aFirmwarePath)))
            {
                byte[] byteFwFile = File.ReadAllBytes(aFirmwarePath);
                msHashSource.Write(byteFwFile, 0, byteFwFile.Length);

                if (!string.IsNullOrEmpty(aFirmwareVersion))
                {
                    byte[] byteFwVersion = System.Text.Encoding.ASCII.GetBytes(aFirmwareVersion);
                    msHashSource.Write(byteFwVersion, 0, byteFwVersion.Length);
                }
            }

            if (!String.IsNullOrEmpty(aBootloaderPath) && !string.IsNullOrEmpty(Path.GetFileName(aBootloaderPath)))
            {
                byte[] byteBlFile = File.ReadAllBytes(aBootloaderPath);
                msHashSource.Write(byteBlFile, 0, byteBlFile.Length);

                if (!string.IsNullOrEmpty(aBootloaderVersion))
                {
                    byte[] byteBlVersion = System.Text.Encoding.ASCII.GetBytes(aBootloaderVersion);
                    msHashSource.Write(byteBlVersion, 0, byteBlVersion.Length);
                }
            }

            if (!String.IsNullOrEmpty(aReadMePath) && !string.IsNullOrEmpty(Path.GetFileName(aReadMePath)))
            {
                byte[] byteReadmeFile = File.ReadAllBytes(aReadMePath);
                msHashSource.Write(byteReadmeFile, 0, byteReadmeFile.Length);
            }

            if (!string.IsNullOrEmpty(aMinToolsVersion))
            {
                byte[] byteToolsVersion = System.Text.Encoding.ASCII.GetBytes(aMinToolsVersion);
                msHashSource.Write(byteToolsVersion, 0, byteToolsVersion.Length);
            }

            if (!string.IsNullOrEmpty(aMinTsVersion))
            {
                byte[] byteTsVersion = System.Text.Encoding.ASCII.GetBytes(aMinTsVersion);
                msHashSource.Write(byteTsVersion, 0, byteTsVersion.Length);
            }

            msHashSource.Close();
            byte[] msByte = msHashSource.ToArray();
            return sha1Hash.ComputeHash(msByte);
        }

        /// <summary>
        /// Builds the DSA public key from the static key arrays and checks SignedHashValue against
        /// HashValue as a SHA-1 digest. Any exception, for example parameters the provider rejects,
        /// yields false instead of propagating.
        /// </summary>
        public static bool DSAVerifyHash(byte[] HashValue, byte[] SignedHashValue)
        {
            try
            {
                DSAParameters DSAKeyInfo = new DSAParameters();
                DSAKeyInfo.P = key_P;
                DSAKeyInfo.Q = key_Q;
                DSAKeyInfo.G = key_G;
                DSAKeyInfo.Y = key_Y;
                DSACryptoServiceProvider DSA = new DSACryptoServiceProvider();

                DSA.ImportParameters(DSAKeyInfo);

                string oid = CryptoConfig.MapNameToOID("SHA1");

                return DSA.VerifyHash(HashValue, oid, SignedHashValue);
            }
            catch
            {
                return false;
            }
        }

        public static byte[] key_P = new byte[128];

        public static byte[] key_Q = new byte[20];

        public static byte[] key_G = new byte[128];

        static byte[] key_Y = new byte[128];
    }


    public class Fileinformation
    {
        public Fileinformation(string fileName, Version fileVersion)
        {
            if (fileVersion == null)
                throw new ArgumentException();

            _fileName = fileName;
            _fileVersion = new Version((fileVersion.Major > 0) ? fileVersion.Major : 0,
                (fileVersion.Minor > 0) ? fileVersion.Minor : 0,
                (fileVersion.Build > 0) ? fileVersion.Build : 0,
                (fileVersion.Revision > 0) ? fileVersion.Revision : 0);
        }

        private string _fileName;
        public string FileName { get { return _fileName; } }

        private Version _fileVersion;
        public Version FileVersion { get { return _fileVersion; } }
    }

    
}
