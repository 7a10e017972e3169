/*
 * Serializes the metafile values into an indented, UTF-16 XML document. WriteFile opens the root
 * element with the checksum and device model, adds one child each for readme, bootloader,
 * firmware, Tools and TS, then closes the root. The helpers must run in this order, because only
 * the root element is left open between calls. Any exception makes WriteFile return false.
 */
using System;
using System.Text;

using System.IO;
using System.Xml;

namespace Jalvanor.SRM3006.FwUpdateUtils
{
    class FwUpdateMetafileWriter
    {
        /// <summary>
        /// Every version is written with four components, for example 1.2.0.0.
        /// </summary>
        private const int fieldCount = 4;
        private string _fileName;

        public FwUpdateMetafileWriter(string filename)
        {
            _fileName = filename;
        }

        public bool WriteFile(string deviceModel, string checksum, 
                              string readMeFilename, Fileinformation bootloaderInfo,
                              Fileinformation fwFileInfo, Version toolsMinVersion, Version tsMinVersion)
        {
            FileStream fs = null;
            XmlTextWriter writer = null;
            try
            {
                // FileMode.Create replaces an existing metafile; if writing fails midway, the
                // partly written file remains after the stream is closed.
                fs = new FileStream(_fileName, FileMode.Create);
                writer = new XmlTextWriter(fs, Encoding.Unicode);
                writer.Formatting = Formatting.Indented;
                writer.IndentChar = '\t';
                writer.Indentation = 1;

                writer.WriteStartDocument();

                WriteStartElement(writer, checksum, deviceModel);
                WriteReadMeElement(writer, readMeFilename);
                WriteFileInfo(writer, bootloaderInfo, FwUpdateMetafileTagNames.TagBootloader);
                WriteFileInfo(writer, fwFileInfo, FwUpdateMetafileTagNames.TagFirmware);
                WriteMinVersionInfo(writer, FwUpdateMetafileTagNames.TagTools, toolsMinVersion);
                WriteMinVersionInfo(writer, FwUpdateMetafileTagNames.TagTs, tsMinVersion);

                // Closes the root element that WriteStartElement left open.
                writer.WriteEndElement(); 

                writer.WriteEndDocument();
                writer.Flush();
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

        private void WriteMinVersionInfo(XmlTextWriter writer, string tagName, Version version)
        {
            writer.WriteStartElement(tagName);
            // ToString(fieldCount) needs all four components set; a Version with undefined Build or
            // Revision throws, and WriteFile returns false.
            writer.WriteAttributeString(FwUpdateMetafileTagNames.AttrMinVersion, version.ToString(fieldCount));
            writer.WriteEndElement(); 
        }

        /// <summary>
        /// A null info still writes the element, with empty Filename and Version, which the reader
        /// turns back into null. A Fileinformation version has no undefined components, so
        /// ToString(fieldCount) here does not throw.
        /// </summary>
        private void WriteFileInfo(XmlTextWriter writer, Fileinformation info, string tagName)
        {
            writer.WriteStartElement(tagName);
            writer.WriteAttributeString(FwUpdateMetafileTagNames.AttrFilename, (info != null) ? info.FileName : string.Empty);
            writer.WriteAttributeString(FwUpdateMetafileTagNames.AttrVersion,  (info != null) ? info.FileVersion.ToString(fieldCount) : string.Empty);
            writer.WriteEndElement(); 

        }

        private void WriteReadMeElement(XmlTextWriter writer, string readMeFilename)
        {
            writer.WriteStartElement(FwUpdateMetafileTagNames.TagReadMe);
            writer.WriteAttributeString(FwUpdateMetafileTagNames.AttrFilename, readMeFilename);
            writer.WriteEndElement();
        }

        /// <summary>
        /// The root element is left open on purpose; WriteFile adds the child elements and closes
        /// it afterwards.
        /// </summary>
        private void WriteStartElement(XmlTextWriter writer, string checksum, string deviceModel)
        {
            writer.WriteStartElement(FwUpdateMetafileTagNames.TagMetafile);
            writer.WriteAttributeString(FwUpdateMetafileTagNames.AttrChecksum, checksum);
            writer.WriteAttributeString(FwUpdateMetafileTagNames.AttrDeviceModel, deviceModel);
        }
    }
}
