/*
 * Holds the element and attribute names of the update metafile XML, shared by
 * FwUpdateMetafileWriter and FwUpdateMetafileReader so both use one schema; changing a value
 * breaks reading of metafiles already written.
 */
using System;

namespace Jalvanor.SRM3006.FwUpdateUtils
{
    class FwUpdateMetafileTagNames
    {
        internal const string TagMetafile = "PC_SW_FWUpdate";

        internal const string AttrDeviceModel = "DeviceModel";

        internal const string AttrFilename = "Filename";

        internal const string AttrChecksum = "Checksum";

        internal const string AttrVersion = "Version";

        internal const string TagReadMe = "Readme";

        internal const string TagBootloader = "Bootloader";

        internal const string TagFirmware = "Firmware";

        internal const string TagTools = "Tools";

        internal const string TagTs = "TS";

        internal const string AttrMinVersion = "MinVersion";
    }
}
