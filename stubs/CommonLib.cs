// Stand-in for the wider system's shared library CommonLib: the return codes, the debug output,
// the input types, and the lifecycle that the client manager and the archiver share.
using System;
using System.Collections.Generic;
using CommonLib.IManager;

namespace CommonLib
{
    public enum RET_TYPE
    {
        RET_SUCCESS,
        RET_ERROR
    }

    public static class NVRUtil
    {
        public static void OutputDebugString(String text)
        {
            Console.Error.Write(text);
        }
    }
}

namespace CommonLib.IManager
{
    public enum MAN_TYPE
    {
        MAN_PIPE,
        MAN_SCHEDULER
    }
}

namespace CommonLib.Control
{
    public enum SERVICE_STATE
    {
        STOPPED,
        RUNNING,
        PAUSED
    }

    public abstract class ServiceControl
    {
        private readonly Dictionary<MAN_TYPE, object> m_inputs = new Dictionary<MAN_TYPE, object>();

        public SERVICE_STATE State { get; private set; }

        /// <summary>The input that the other component handed in.</summary>
        public object Input { get; private set; }

        public object GetInput(MAN_TYPE type)
        {
            if (!m_inputs.ContainsKey(type))
                m_inputs[type] = new object();
            return m_inputs[type];
        }

        public void AcceptInput(object input)
        {
            Input = input;
        }

        public int StartService()
        {
            return Move(Input != null && State == SERVICE_STATE.STOPPED, SERVICE_STATE.RUNNING);
        }

        public int StopService()
        {
            return Move(State != SERVICE_STATE.STOPPED, SERVICE_STATE.STOPPED);
        }

        public int PauseService()
        {
            return Move(State == SERVICE_STATE.RUNNING, SERVICE_STATE.PAUSED);
        }

        public int ContinueService()
        {
            return Move(State == SERVICE_STATE.PAUSED, SERVICE_STATE.RUNNING);
        }

        private int Move(bool allowed, SERVICE_STATE next)
        {
            if (!allowed)
                return (int)RET_TYPE.RET_ERROR;
            State = next;
            return (int)RET_TYPE.RET_SUCCESS;
        }
    }
}
