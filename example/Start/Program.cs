using System;
using Ixlevik.Valdelin.ChassisManager;
using Ixlevik.Valdelin.StackManager;
using Ixlevik.Valdelin.StackManager.Fsm;

namespace GTPNG.Start
{
    /// <summary>
    /// Does the host's part: registers the plug-in, builds a session with two ports and the GGSN
    /// stack, walks the plug-in up to Activated and back down, and prints the client log, each
    /// state change and every request that each port received.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            try
            {
                SMSession.LoadPlugin(typeof(GTPNGGGSNPlugin).Assembly);
                SMSession session = new SMSession();

                L2EthernetPlugin eth = session.AddStack(2);
                IpV4V6Plugin ip = eth.AddChild(new IpV4V6Plugin());
                GTPNGGGSNPlugin ggsn = ip.AddChild(new GTPNGGGSNPlugin());
                ggsn.ggsnRangeList.Add(new GTPNGGGSNRange());   // adds its AP range too
                ip.rangeList[0].count = 4;
                ggsn.StateMachine.StateChanged += (fsm, t) => Console.WriteLine("GGSN: " + t.Name + " -> " + fsm.State.Name);

                ggsn.WalkTo(110000);
                ggsn.WalkTo(0);

                Console.WriteLine("Client log:");
                foreach (string line in SMSession.ClientLog)
                    Console.WriteLine("  " + line);
                foreach (PortDescription port in eth.PortGroup.portList)
                {
                    Console.WriteLine("Port " + port + " received " + port.Received.Count + " requests:");
                    foreach (string request in port.Received)
                        Console.WriteLine(request);
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Start failed: " + e);
                return 1;
            }
        }
    }
}
