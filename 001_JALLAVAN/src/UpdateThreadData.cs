/*
 * Holds the firmware file name and device path passed to the worker thread.
 */
namespace JALLAVAN
{
    public class UpdateThreadData
    {
        public string fileName;
        public string Path;
    }
}
