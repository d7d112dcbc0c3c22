/*
 * Exposes one process-wide ArchiveServiceManager that forwards start, stop, pause and continue
 * calls to a shared SystemControl. The static constructor builds the instance, and the private
 * constructor creates SystemControl. The static constructor then calls Init on it, so Init has run
 * before any caller can reach GetInstance.
 */
using System;
using CommonLib;
using CommonLib.IManager;
using CommonLib.Control;

namespace DllArchiveServiceManager
{
    public class ArchiveServiceManager
    {
        private static readonly ArchiveServiceManager m_ArchiveServiceManager;
        private static SystemControl m_sysCtrl;

        static ArchiveServiceManager()
        {
            try
            {
                //정적 생성자로 인스턴스를 미리 생성하여 thread-safe를 보장함
                m_ArchiveServiceManager = new ArchiveServiceManager();
                // Init must come after the instance is built, because m_sysCtrl is only assigned
                // in the private constructor; an exception from either step is caught and only
                // written to debug output.
                m_sysCtrl.Init();
            }
            catch (Exception e)
            {
                String debugString = String.Format("### DllArchiveServiceManager::ArchiveServiceManager::m_ArchiveServiceManager [{0}] ###\n", e.Message);
                NVRUtil.OutputDebugString(debugString);
            }
        }

        private ArchiveServiceManager()
        {
            m_sysCtrl = new SystemControl();
        }

        public static ArchiveServiceManager GetInstance()
        {
            return m_ArchiveServiceManager;
        }

        public void Release()
        {
        }

        public RET_TYPE StartService()
        {
            return m_sysCtrl.StartService();
        }

        public RET_TYPE StopService()
        {
            return m_sysCtrl.StopService();
        }

        public RET_TYPE PauseService()
        {
            return m_sysCtrl.PauseService();
        }

        public RET_TYPE ContinueService()
        {
            return m_sysCtrl.ContinueService();
        }
    }
}
