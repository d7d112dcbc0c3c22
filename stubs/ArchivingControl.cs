// Stand-in for the wider system's archiver: a process-wide singleton with the shared lifecycle.
using CommonLib.Control;

namespace DllArchivingControl
{
    public class ArchivingControl : ServiceControl
    {
        private static readonly ArchivingControl m_archivingControl = new ArchivingControl();

        private ArchivingControl()
        {
        }

        public static ArchivingControl GetInstance()
        {
            return m_archivingControl;
        }
    }
}
