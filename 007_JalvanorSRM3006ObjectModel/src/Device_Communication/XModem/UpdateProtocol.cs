/*
 * Classifies one line of a flash update report into an UpdateReportState and keeps the numbers
 * found in it. Checks run in a fixed order: the exact end text, BLOCK_ERASED:, FlashWrite: Block,
 * then the dwStartBlock/dwEndBlock pattern. Any other line is a plain ReportString. Parsed values
 * land in the fields behind BlockErasedCount, FlashWriteCount and BlockSize.
 */
using System.Text.RegularExpressions;
using Jalvanor.SRM3006.ObjectModel.Device_Communication.XModem.Interfaces;

namespace Jalvanor.SRM3006.ObjectModel.Device_Communication.XModem
{
    public class UpdateProtocol : IUpdateProtocol
    {
        private int _blockSize;
        public int BlockSize
        {
            get { return _blockSize; }
        }
        
        private int _blockErasedCount;
        public int BlockErasedCount
        {
            get { return _blockErasedCount; }
        }

        private int _flashWriteCount;
        public int FlashWriteCount
        {
            get { return _flashWriteCount; }
        }
        
        public UpdateReportState GetReportState(string line)
        {
            Regex valueFormatRegEx = new Regex(@"^" + @"dwStartBlock=" + @"\d{1,}" + @" " + @"dwEndBlock=" + @"\d{1,}" + @"$");

            // Stripping CR and LF first lets the exact comparison and the anchored pattern work on
            // raw device lines.
            line = line.Replace("\n", string.Empty);
            line = line.Replace("\r", string.Empty);

            if (line == @"Checksums verified correct.")
            {
                return UpdateReportState.EndOfReport;
            }

            if (line.Contains(@"BLOCK_ERASED:"))
            {
                line = line.Replace(@"BLOCK_ERASED:", string.Empty);
                // TryParse writes straight into the counter and sets it to 0 when the rest of the
                // line is not an integer; e.g. "BLOCK_ERASED:12" gives 12.
                if(int.TryParse(line, out _blockErasedCount))
                {
                    return UpdateReportState.Erased;
                }
                return UpdateReportState.Undefined;
            }

            if (line.Contains(@"FlashWrite: Block"))
            {
                line = line.Replace(@"FlashWrite: Block", string.Empty);
                if (!int.TryParse(line, out _flashWriteCount))
                {
                    return UpdateReportState.Undefined;
                }
                return UpdateReportState.Flash;
            }

            if (valueFormatRegEx.IsMatch(line))
            {
                line = line.Replace(@"dwStartBlock=", string.Empty);
                line = line.Replace(@"dwEndBlock=", string.Empty);
                var valuesAsString = line.Split(' ');
                int dwStartBlock;
                int dwEndBlock;
                int.TryParse(valuesAsString[0], out dwStartBlock);
                int.TryParse(valuesAsString[1], out dwEndBlock);

                // Example: "dwStartBlock=10 dwEndBlock=20" gives a block size of 20 - 10 + 2 = 12.
                _blockSize = dwEndBlock - dwStartBlock + 2;
                return UpdateReportState.ReportString;
            }

            return UpdateReportState.ReportString;
        }
    }
}
