/*
 * Makes the client manager and the archiving control singletons act as one service. Init connects
 * each one's input to the other. Each lifecycle method looks both instances up and calls the
 * client manager first, then the archiver.
 */
using CommonLib;
using CommonLib.IManager;
using CommonLib.Control;
using Arch = DllArchivingControl.ArchivingControl;

namespace DllArchiveServiceManager
{
    internal class SystemControl
    {

        public SystemControl()
        {            
        }

        public RET_TYPE Init()
        {
            DllClientManager.ClientManager man = DllClientManager.ClientManager.GetInstance();
            Arch arch = Arch.GetInstance();
            // The client manager takes the archiver's pipe input, and the archiver takes the
            // client manager's scheduler input; Init reports success without checking either call.
            man.AcceptInput(arch.GetInput(MAN_TYPE.MAN_PIPE));
            arch.AcceptInput(man.GetInput(MAN_TYPE.MAN_SCHEDULER));
            return RET_TYPE.RET_SUCCESS;
        }

        public RET_TYPE StartService()
        {
            DllClientManager.ClientManager man = DllClientManager.ClientManager.GetInstance();
            // The client manager starts first, and if it fails, the archiver is never started.
            if ((RET_TYPE)man.StartService() != RET_TYPE.RET_SUCCESS)
                return RET_TYPE.RET_ERROR;

            Arch arch = Arch.GetInstance();
            // If the archiver fails here, the client manager is stopped again before the error is
            // returned.
            if ((RET_TYPE)arch.StartService() != RET_TYPE.RET_SUCCESS)
            {
                man.StopService();
                return RET_TYPE.RET_ERROR;
            }

            return RET_TYPE.RET_SUCCESS;
        }

        public RET_TYPE StopService()
        {
            DllClientManager.ClientManager man = DllClientManager.ClientManager.GetInstance();
            // The results of both stop calls are ignored, so this always reports success.
            man.StopService();
            Arch arch = Arch.GetInstance();
            arch.StopService();
            return RET_TYPE.RET_SUCCESS;
        }

        public RET_TYPE PauseService()
        {
            DllClientManager.ClientManager man = DllClientManager.ClientManager.GetInstance();
            // As with stopping, both parts are always called and their results are not passed
            // back, which also holds for ContinueService.
            man.PauseService();
            Arch arch = Arch.GetInstance();
            arch.PauseService();
            return RET_TYPE.RET_SUCCESS;
        }

        public RET_TYPE ContinueService()
        {
            DllClientManager.ClientManager man = DllClientManager.ClientManager.GetInstance();
            man.ContinueService();
            Arch arch = Arch.GetInstance();
            arch.ContinueService();
            return RET_TYPE.RET_SUCCESS;
        }
    }
}
