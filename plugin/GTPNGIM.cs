/*
 * Builds one request per port of a plugin's port group and sends them all in a single
 * ApplyIMDirectives call. Each method reads the port descriptions, creates an IMDirective per
 * port, tags it with the id the plugin provides for stacking on that port, wraps it and collects
 * the result. The methods differ only in the directive name and body: LoadProtocol adds the
 * protocol and the lower-layer id, and the ApplyDirective overloads send an "ixim-pass" directive
 * whose body is a batch element.
 */
using System;
using System.Collections;
using Ixlevik.Valdelin.ChassisManager;
using Ixlevik.Valdelin.StackManager.Helper;
using Ixlevik.RpFramework.Server.Core;

namespace Ixlevik.Valdelin.StackManager
{
    // all interaction with chassis manager is implemented in this class
    public class GTPNGIM
    {
        /// <summary>
        /// Both ids are asked of the plugin for each port, so each port's request can carry its own
        /// ids; nothing is sent until the loop has built every request.
        /// </summary>
        public static void LoadProtocol(StackPlugin plugin, String protocol)
        {
            ArrayList directiveList = new ArrayList();
            ArrayList portList = plugin.PortGroup.GetPortDescriptions();

            foreach (PortDescription port in portList)
            {
                IMDirective directive = new IMDirective(port, "ixim-load-protocol");
                directive.addTagLn("protocol", protocol);
                directive.addTagLn("protocol-id", plugin.im_ProvideIdForStacking(port));
                directive.addTagLn("lower-layer-id", plugin.im_GetIdToStackOnto(port));
                directiveList.Add(directive.wrapRequestTag());
            }

            plugin.PortGroup.IMExec.ApplyIMDirectives(directiveList);
        }

        /// <summary>
        /// Sends the given directive name with the protocol-id tag as its only content, one request
        /// per port.
        /// </summary>
        public static void ApplyEmptyDirective(StackPlugin plugin, String directive)
        {
            ArrayList directiveList = new ArrayList();
            ArrayList portList = plugin.PortGroup.GetPortDescriptions();

            foreach (PortDescription port in portList)
            {
                IMDirective directiveHndl = new IMDirective(port, directive);
                directiveHndl.addTagLn("protocol-id", plugin.im_ProvideIdForStacking(port));
                directiveList.Add(directiveHndl.wrapRequestTag());
            }

            plugin.PortGroup.IMExec.ApplyIMDirectives(directiveList);
        }

        /**
         * Class used to define a new type of data: a pair tag-value
         */
        public class Tag
        {
            /// <summary>
            /// Name and value are set once in the constructor; the value stays an object and is
            /// handed to addTagLn as is by the params overload below.
            /// </summary>
            private readonly String m_name;
            private readonly Object m_value;

            public String Name
            {
                get { return m_name; }
            }

            public Object Value
            {
                get { return m_value; }
            }

            public Tag(String name, Object value)
            {
                m_name = name;
                m_value = value;
            }
        }

        /// <summary>
        /// With a handler, each port's directive gets its own IMMonitorDelegate built from that
        /// port and the shared handler; with no handler the plain two-argument constructor is used.
        /// </summary>
        public static void ApplyDirective(StackPlugin plugin, String directive, IMMonitorDelegate.ExecDelegate handler = null)
        {
            ArrayList directiveList = new ArrayList();
            ArrayList portList = plugin.PortGroup.GetPortDescriptions();

            foreach (PortDescription port in portList)
            {
                var directiveHndl = handler == null
                                        ? new IMDirective(port, "ixim-pass")
                                        : new IMDirective(
                                              port,
                                              "ixim-pass", true,
                                              (IMMonitorInterface)new IMMonitorDelegate(port, handler));
                directiveHndl.addTagLn("protocol-id", plugin.im_ProvideIdForStacking(port));
                // The directive name becomes a self-closing element inside the batch, e.g. "start"
                // gives "<batch><start/></batch>", so it must be a valid element name.
                directiveHndl.addLn(string.Format("<batch><{0}/></batch>", directive));
                directiveList.Add(directiveHndl.wrapRequestTag());
            }

            plugin.PortGroup.IMExec.ApplyIMDirectives(directiveList);
        }

        /// <summary>
        /// Tags are written between the batch lines in the order passed; with no tags the body is
        /// an empty batch, and the same tags go to every port.
        /// </summary>
        public static void ApplyDirective(StackPlugin plugin, params Tag[] tags)
        {
            ArrayList directiveList = new ArrayList();
            ArrayList portList = plugin.PortGroup.GetPortDescriptions();
            foreach (PortDescription port in portList)
            {
                IMDirective directiveHndl = new IMDirective(port, "ixim-pass");
                directiveHndl.addTagLn("protocol-id", plugin.im_ProvideIdForStacking(port));

                directiveHndl.addLn("<batch>");

                foreach (Tag t in tags)
                {
                    directiveHndl.addTagLn(t.Name, t.Value);
                }
                directiveHndl.addLn("</batch>");

                directiveList.Add(directiveHndl.wrapRequestTag());
            }
            plugin.PortGroup.IMExec.ApplyIMDirectives(directiveList);
        }
    }
}
