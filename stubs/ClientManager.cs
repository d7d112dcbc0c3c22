// Stand-in for the wider system's client manager: a process-wide singleton with the shared lifecycle.
using CommonLib.Control;

namespace DllClientManager
{
    public class ClientManager : ServiceControl
    {
        private static readonly ClientManager m_clientManager = new ClientManager();

        private ClientManager()
        {
        }

        public static ClientManager GetInstance()
        {
            return m_clientManager;
        }
    }
}
