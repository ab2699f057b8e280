extern alias client;

using System;
using client::Ixlevik.RpFramework.Client;
using Ixlevik.Valdelin.ChassisManager;
using Ixlevik.Valdelin.StackManager;

namespace GTPNG.Start
{
    /// <summary>
    /// Does the host's part: registers the plug-in, builds a session with two ports, the SGSN stack
    /// and the GGSN stack, walks each plug-in up to Activated and back down, and prints each state
    /// change, the client log and every request that each port received.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            try
            {
                SMSession.LoadPlugin(typeof(GTPNGSGSNPlugin).Assembly);
                SMSession session = new SMSession();

                // SGSN stack: adding the RNC range adds its SGSN range, which adds a UE range and an APN.
                L2EthernetPlugin sgsnEth = session.AddStack(2);
                IpV4V6Plugin sgsnIp = sgsnEth.AddChild(new IpV4V6Plugin());
                GTPNGSGSNPlugin sgsn = sgsnIp.AddChild(new GTPNGSGSNPlugin());
                sgsn.rncRangeList.Add(new GTPNGRNCRange());
                sgsnIp.rangeList[0].count = 2;
                sgsn.IpPluginForRNC.rangeList[0].count = 2;
                sgsn.ueRangeList[0].count = 10;

                // GGSN stack: adding the GGSN range adds its AP range.
                L2EthernetPlugin ggsnEth = session.AddStack(2);
                IpV4V6Plugin ggsnIp = ggsnEth.AddChild(new IpV4V6Plugin());
                GTPNGGGSNPlugin ggsn = ggsnIp.AddChild(new GTPNGGGSNPlugin());
                ggsn.ggsnRangeList.Add(new GTPNGGGSNRange());
                ggsnIp.rangeList[0].count = 4;

                sgsn.StateMachine.StateChanged += (fsm, t) => Console.WriteLine("SGSN: " + t.Name + " -> " + fsm.State.Name);
                ggsn.StateMachine.StateChanged += (fsm, t) => Console.WriteLine("GGSN: " + t.Name + " -> " + fsm.State.Name);

                ggsn.WalkTo(110000);
                sgsn.WalkTo(110000);
                sgsn.WalkTo(0);
                ggsn.WalkTo(0);

                Console.WriteLine("Client log:");
                foreach (string line in SMSession.ClientLog)
                    Console.WriteLine("  " + line);
                foreach (PortGroup group in session.PortGroups)
                    foreach (PortDescription port in group.portList)
                    {
                        Console.WriteLine("Port " + port + " received " + port.Received.Count + " requests:");
                        foreach (string request in port.Received)
                            Console.WriteLine(request);
                    }

                ClientScript(session);
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Start failed: " + e);
                return 1;
            }
        }

        /// <summary>Uses the client library as a script would, through a transaction context on the session.</summary>
        private static void ClientScript(SMSession session)
        {
            Console.WriteLine("Client script:");
            TransactionContext context = new TransactionContext(session);
            Ixlevik.Valdelin.StackManager.stubs.GTPNGQoSv1 qos = Ixlevik.Valdelin.StackManager.stubs.GTPNGQoSv1._Create(context);
            qos.trafficClass = (long)Ixlevik.Valdelin.StackManager.stubs.GTPNGQoSv1.eTrafficClass.kInteractive;
            qos.maxBitRateDLEx = 16000;
            foreach (string field in new[] { "maxBitRateDL", "signalingIndication", "transferDelay", "trafficHandlingPriority" })
                Console.WriteLine("  " + field + " applies: " + Ixlevik.Valdelin.StackManager.stubs.GTPNGQoSv1Gui.IsQoSv1PropertyAvailable(qos, field));
            try
            {
                qos.HasPropertyError("maxBitRateUL", "65");
            }
            catch (Exception e)
            {
                Console.WriteLine("  maxBitRateUL = 65: " + e.Message);
            }
            bool available = false, standalone = false, irat = true;
            Ixlevik.Valdelin.StackManager.stubs.GTPNGSGSNSessionData data = Ixlevik.Valdelin.StackManager.stubs.GTPNGSGSNSessionData._Create(context);
            data.IsSpecAvailable("MARCH2014_SPEC", ref available);
            data.HasStandalonePlugins(ref standalone);
            data.HasIratPlugins(ref irat);
            Console.WriteLine("  MARCH2014_SPEC available: " + available + ", standalone SGSN plug-ins: " + standalone + ", inter-RAT SGSN plug-ins: " + irat);
        }
    }
}
