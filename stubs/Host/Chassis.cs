// Stand-in for the host's chassis manager (Ixlevik.Valdelin.ChassisManager): port descriptions,
// the requests (IM directives) that the plug-in builds for one port, their monitors, and the test
// ports themselves. A stand-in port keeps every request it receives, in order, and answers a
// monitored request from what it was sent.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;

namespace Ixlevik.Valdelin.ChassisManager
{
    /// <summary>Receives the answer of a port to a request.</summary>
    public interface IMMonitorInterface
    {
        void OnMessage(PortDescription port, string message);
    }

    /// <summary>One test port: what it is and the requests it has received.</summary>
    public class PortDescription
    {
        public string chassis = "chassis";
        public int card;
        public int port;
        public string cardTypeName = String.Empty;
        public readonly List<string> Received = new List<string>();

        public PortDescription(int card, int port)
        {
            this.card = card;
            this.port = port;
        }

        public string uniquePortId { get { return String.Format("{0}/{1}/{2}", chassis, card, port); } }

        public override string ToString() { return uniquePortId; }

        /// <summary>Keeps the request and, when it is monitored, answers it.</summary>
        public void Receive(IMDirective request)
        {
            Received.Add(request.Text);
            if (request.Monitor != null)
                request.Monitor.OnMessage(this, Answer(request.Text));
        }

        /// <summary>
        /// The port's answer: for get-default-stats, the count of subscribers that the
        /// start-interface-range and stop-interface-range requests it received since the last
        /// activate asked for, all set up or torn down; for get-ip-info, one set-up interface with
        /// its addresses per requested id, derived from the port and the id.
        /// </summary>
        private string Answer(string text)
        {
            if (text.Contains("<get-default-stats"))
            {
                StringBuilder answer = new StringBuilder("<get-default-stats>");
                int activated = Received.FindLastIndex(r => r.Contains("<batch><activate/></batch>"));
                foreach (string action in new[] { "start", "stop" })
                {
                    long count = 0;
                    foreach (string sent in Received.GetRange(activated + 1, Received.Count - activated - 1))
                        foreach (Match m in Regex.Matches(sent, "<" + action + "-interface-range>.*?<count>(\\d+)</count>", RegexOptions.Singleline))
                            count += Int64.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
                    answer.AppendFormat("<{0}>{1}|{1}|0</{0}>", action, count);
                }
                return answer.Append("</get-default-stats>").ToString();
            }
            if (text.Contains("<get-ip-info>"))
            {
                long first = Int64.Parse(Tag(text, "interface-id"), CultureInfo.InvariantCulture);
                long count = Int64.Parse(Tag(text, "count"), CultureInfo.InvariantCulture);
                StringBuilder answer = new StringBuilder("<get-ip-info>");
                for (long id = first; id < first + count; id++)
                {
                    long host = (10L << 24 | (long)card << 16 | (long)port << 8) + id + 1;
                    answer.AppendFormat("{0}|{1}.{2}.{3}.{4}|2001:db8:{5:x}:{6:x}::{7:x};", id, host >> 24, host >> 16 & 255, host >> 8 & 255, host & 255, card, port, id + 1);
                }
                return answer.Append("</get-ip-info>").ToString();
            }
            return "<ok/>";
        }

        private static string Tag(string text, string tag)
        {
            return Regex.Match(text, "<" + tag + ">([^<]*)</" + tag + ">").Groups[1].Value;
        }
    }

    /// <summary>The XML text of one request to one port.</summary>
    public class IMDirective
    {
        private readonly StringBuilder m_body = new StringBuilder();
        private bool m_wrapped;
        private string m_text;

        public readonly PortDescription Port;
        public readonly string Name;
        public readonly IMMonitorInterface Monitor;

        public IMDirective(PortDescription port, string name) : this(port, name, false, null) { }

        public IMDirective(PortDescription port, string name, bool monitored, IMMonitorInterface monitor)
        {
            Port = port;
            Name = name;
            Monitor = monitored ? monitor : null;
        }

        public static string Format(object value)
        {
            if (value == null) return String.Empty;
            if (value is bool) return (bool)value ? "true" : "false";
            IFormattable formattable = value as IFormattable;
            return SecurityElement.Escape(formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString());
        }

        public void addTagLn(string tag, object value)
        {
            m_body.AppendFormat("<{0}>{1}</{0}>\n", tag, Format(value));
        }

        public void addLn(string line)
        {
            m_body.Append(line).Append('\n');
        }

        /// <summary>Wraps what was added into the request element; a request is sent only wrapped.</summary>
        public IMDirective wrapRequestTag()
        {
            m_wrapped = true;
            m_text = String.Format("<{0}>\n{1}</{0}>", Name, m_body);
            return this;
        }

        /// <summary>The text that reaches the port: the request element, or the bare lines when never wrapped.</summary>
        public string Text { get { return m_wrapped ? m_text : m_body.ToString(); } }

        public override string ToString() { return Text; }
    }
}
