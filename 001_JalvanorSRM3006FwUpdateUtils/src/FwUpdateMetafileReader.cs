/*
 * Parses the metafile XML into the values that FwUpdateMetafile.ReadFile returns. ReadFile sets
 * defaults first, then walks every element in document order and fills an output when it meets a
 * known tag. Unknown elements are ignored, and a later duplicate element overwrites an earlier
 * one. Any exception, such as an unreadable file, malformed XML or an unparsable version, makes it
 * return false with whatever outputs were set up to that point.
 */
using System;

using System.IO;
using System.Xml;

namespace Jalvanor.SRM3006.FwUpdateUtils
{
    class FwUpdateMetafileReader
    {
        private string _fileName;

        public FwUpdateMetafileReader(string filename)
        {
            _fileName = filename;
        }

        public bool ReadFile(out string deviceModel,
            out string checksum, out string readMeFilename,
            out Fileinformation bootloaderInfo, out Fileinformation fwFileInfo, 
            out Version toolsMinVersion, out Version tsMinVersion)
        {
            // These defaults are returned for absent elements: empty strings, null file
            // information and version 0.0.
            deviceModel = string.Empty;
            checksum = string.Empty;
            readMeFilename = string.Empty;
            bootloaderInfo = null;
            fwFileInfo = null;
            toolsMinVersion = new Version();
            tsMinVersion = new Version();

            FileStream fs = null;
            XmlTextReader reader = null;
            try
            {
                fs = new FileStream(_fileName, FileMode.Open, FileAccess.Read);

                reader = new XmlTextReader(fs);
                // With no resolver, external entities and DTDs referenced by the file are not
                // fetched.
                reader.XmlResolver = null;

                while (reader.Read())
                {
                    XmlNodeType nType = reader.NodeType;
                    if (nType == XmlNodeType.Element)
                    {
                        switch (reader.Name)
                        {
                            case FwUpdateMetafileTagNames.TagMetafile:
                                checksum = reader.GetAttribute(FwUpdateMetafileTagNames.AttrChecksum);
                                deviceModel = reader.GetAttribute(FwUpdateMetafileTagNames.AttrDeviceModel);
                                break;
                            case FwUpdateMetafileTagNames.TagReadMe:
                                readMeFilename = reader.GetAttribute(FwUpdateMetafileTagNames.AttrFilename);
                                break;
                            case FwUpdateMetafileTagNames.TagBootloader:
                                // The writer emits an empty Version for missing file information,
                                // so an empty or absent Version leaves the output null instead of
                                // throwing in the Version constructor. A present Version with no
                                // Filename gives a Fileinformation with a null name.
                                if (!string.IsNullOrEmpty(reader.GetAttribute(FwUpdateMetafileTagNames.AttrVersion)))
                                    bootloaderInfo = new Fileinformation(reader.GetAttribute(FwUpdateMetafileTagNames.AttrFilename), 
                                                                         new Version(reader.GetAttribute(FwUpdateMetafileTagNames.AttrVersion)));
                                break;
                            case FwUpdateMetafileTagNames.TagFirmware:
                                if (!string.IsNullOrEmpty(reader.GetAttribute(FwUpdateMetafileTagNames.AttrVersion)))
                                    fwFileInfo = new Fileinformation(reader.GetAttribute(FwUpdateMetafileTagNames.AttrFilename), 
                                                                     new Version(reader.GetAttribute(FwUpdateMetafileTagNames.AttrVersion)));
                                break;
                            case FwUpdateMetafileTagNames.TagTools:
                                // A Tools or TS element without MinVersion passes null to the
                                // Version constructor, which throws, so ReadFile returns false.
                                toolsMinVersion = new Version(reader.GetAttribute(FwUpdateMetafileTagNames.AttrMinVersion));
                                break;
                            case FwUpdateMetafileTagNames.TagTs:
                                tsMinVersion = new Version(reader.GetAttribute(FwUpdateMetafileTagNames.AttrMinVersion));
                                break;
                        }

                    }
                }

                // True as soon as the whole document parses, even if elements are missing;
                // FwUpdateMetafile then checks that a file is named.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }
    }
}
