/*
 * Runs each command-line word as a lifecycle call on the shared ArchiveServiceManager and prints
 * the returned code beside the client manager's and the archiver's states, so the effect of every
 * call on both components shows.
 */
using System;
using CommonLib;
using DllArchiveServiceManager;

using ClientManager = DllClientManager.ClientManager;
using Arch = DllArchivingControl.ArchivingControl;

namespace Example
{
    /// <summary>
    /// Calls ArchiveServiceManager for each word given (start, stop, pause, continue) and prints
    /// what it returned and the states of both components.
    /// </summary>
    public static class Program
    {
        public static void Main(String[] args)
        {
            // The instance is fetched once, so states carry over from word to word; "start pause
            // continue" acts on one running service.
            ArchiveServiceManager manager = ArchiveServiceManager.GetInstance();
            foreach (String word in args)
            {
                RET_TYPE ret;
                switch (word)
                {
                    case "start": ret = manager.StartService(); break;
                    case "stop": ret = manager.StopService(); break;
                    case "pause": ret = manager.PauseService(); break;
                    case "continue": ret = manager.ContinueService(); break;
                    default:
                        Console.WriteLine("{0}: unknown", word);
                        // A word that matches no case prints "unknown" and no status line;
                        // matching is case-sensitive, so "Start" lands here too.
                        continue;
                }
                // States are read straight from the component singletons, not from the manager;
                // with no arguments nothing is printed.
                Console.WriteLine("{0}: {1}, client manager {2}, archiver {3}", word, ret, ClientManager.GetInstance().State, Arch.GetInstance().State);
            }
        }
    }
}
