/*
 * xUnit tests that drive the shared ArchiveServiceManager and check, on the client manager and
 * archiver singletons, that it links their inputs, moves both through each lifecycle call and
 * returns RET_ERROR when one component refuses to start.
 */
using CommonLib;
using CommonLib.Control;
using CommonLib.IManager;
using Xunit;

using ClientManager = DllClientManager.ClientManager;
using Arch = DllArchivingControl.ArchivingControl;

namespace DllArchiveServiceManager.Tests
{
    public class ArchiveServiceManagerTests
    {
        private readonly ArchiveServiceManager m_manager = ArchiveServiceManager.GetInstance();

        public ArchiveServiceManagerTests()
        {
            // xUnit makes a new instance for each test, so this resets the shared singletons to
            // STOPPED before every test; a component left running would make the next start fail.
            m_manager.StopService();
        }

        private static void AssertStates(SERVICE_STATE man, SERVICE_STATE arch)
        {
            Assert.Equal(man, ClientManager.GetInstance().State);
            Assert.Equal(arch, Arch.GetInstance().State);
        }

        [Fact]
        public void FirstUseLinksTheComponents()
        {
            // Assert.Same checks reference identity, and GetInput caches one object per MAN_TYPE,
            // so each Input must be that exact object.
            Assert.Same(Arch.GetInstance().GetInput(MAN_TYPE.MAN_PIPE), ClientManager.GetInstance().Input);
            Assert.Same(ClientManager.GetInstance().GetInput(MAN_TYPE.MAN_SCHEDULER), Arch.GetInstance().Input);
        }

        [Fact]
        public void StartServiceStartsBoth()
        {
            Assert.Equal(RET_TYPE.RET_SUCCESS, m_manager.StartService());
            AssertStates(SERVICE_STATE.RUNNING, SERVICE_STATE.RUNNING);
        }

        [Fact]
        public void StopServiceStopsBoth()
        {
            m_manager.StartService();
            Assert.Equal(RET_TYPE.RET_SUCCESS, m_manager.StopService());
            AssertStates(SERVICE_STATE.STOPPED, SERVICE_STATE.STOPPED);
        }

        [Fact]
        public void PauseAndContinueServiceMoveBoth()
        {
            m_manager.StartService();
            Assert.Equal(RET_TYPE.RET_SUCCESS, m_manager.PauseService());
            AssertStates(SERVICE_STATE.PAUSED, SERVICE_STATE.PAUSED);
            Assert.Equal(RET_TYPE.RET_SUCCESS, m_manager.ContinueService());
            AssertStates(SERVICE_STATE.RUNNING, SERVICE_STATE.RUNNING);
        }

        [Fact]
        public void StartServiceReportsAComponentThatRefuses()
        {
            // A component starts only from STOPPED, so this makes the client manager refuse; the
            // test expects RET_ERROR and the archiver left stopped.
            ClientManager.GetInstance().StartService();
            Assert.Equal(RET_TYPE.RET_ERROR, m_manager.StartService());
            AssertStates(SERVICE_STATE.RUNNING, SERVICE_STATE.STOPPED);

            m_manager.StopService();
            Arch.GetInstance().StartService();
            // Mirrored case: the archiver refuses now, and the client manager is expected to end
            // STOPPED, not RUNNING.
            Assert.Equal(RET_TYPE.RET_ERROR, m_manager.StartService());
            AssertStates(SERVICE_STATE.STOPPED, SERVICE_STATE.RUNNING);
        }
    }
}
