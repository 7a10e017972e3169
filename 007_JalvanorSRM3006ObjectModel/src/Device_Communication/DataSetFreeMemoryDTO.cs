namespace Jalvanor.SRM3006.ObjectModel.Device_Communication
{
    /// <summary>
    /// Free data logger memory as reported by DL_MEMORY?; -1 until it has been read.
    /// </summary>
    public class DataSetFreeMemoryDTO
    {
        private int _freeMemory = -1;

        public int FreeMemory
        {
            get { return _freeMemory; }
        }

        /// <summary>
        /// Refuses negative values.
        /// </summary>
        public bool TrySetFreeMemory(int freeMemory)
        {
            if (freeMemory < 0)
            {
                return false;
            }
            _freeMemory = freeMemory;
            return true;
        }
    }
}
