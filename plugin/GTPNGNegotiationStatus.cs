/*
 * Tracks how far start and stop negotiation has come against expected totals.
 * GTPNGNegotiationStatus holds one GTPNGNegotiationValues per action, chosen by an isStart flag.
 * Each status message carries both actions' counters, which are cut out of the text and parsed as
 * initiated|succeeded|failed. Expected is raised only through AddExpected and is never read from a
 * message. A set counts as completed when all expected were initiated and have finished, and as
 * timed out after three updates in a row that change nothing.
 */
using System;

namespace Ixlevik.Valdelin.StackManager
{
    public class GTPNGNegotiationValues
    {
        public long Expected = 0;
        public long Initiated = 0;
        public long Succeded = 0;
        public long Failed = 0;

        private const int MaxRetryCount = 3;
        /// <summary>
        /// True after MaxRetryCount consecutive updates with no change; any change resets the
        /// count.
        /// </summary>
        public bool Timeout
        {
            get { return m_retryCount >= MaxRetryCount; }
        }
        private int m_retryCount = 0;

        /// <summary>
        /// E.g. with Expected 5, "5|3|2" completes the set; "4|4|0" does not, since not every
        /// expected one was initiated.
        /// </summary>
        public bool Completed
        {
            get
            {
                return Initiated == Expected &&
                       Succeded + Failed >= Initiated;
            }
           
        }

        public void UpdateFromMessage(String message)
        {
            String[] values = message.Split('|');
            if (values.Length != 3)
                throw new Exception("Invalid message format");

            // Fields start at zero, so a first message of "0|0|0" already counts as unchanged.
            long previousInitiated = Initiated,
                previousSuccess = Succeded,
                previousFails = Failed;

            // Fields are assigned one at a time, so a parse failure on a later field leaves
            // earlier ones updated and the retry count as it was.
            Initiated = long.Parse(values[0]);
            Succeded = long.Parse(values[1]);
            Failed = long.Parse(values[2]);

            // if no value changed, increase retry counter; else reset it
            if (previousInitiated == Initiated &&
                previousSuccess == Succeded &&
                previousFails == Failed)
                ++m_retryCount;
            else
                m_retryCount = 0;
        }

        public override string ToString()
        {
            return string.Format("total {0}, initiated {1}, successful {2}, failed {3}",
                                 Expected,
                                 Initiated,
                                 Succeded,
                                 Failed);
        }
    }

    public class GTPNGNegotiationStatus
    {
        private readonly GTPNGNegotiationValues m_activityStartStats;
        private readonly GTPNGNegotiationValues m_activityStopStats;

        #region Construction

        public GTPNGNegotiationStatus()
        {
            m_activityStartStats = new GTPNGNegotiationValues();
            m_activityStopStats = new GTPNGNegotiationValues();
        }

        #endregion

        #region Private helper methods

        /// <summary>
        /// Takes the text between the first '&gt;' after the first occurrence of action and the
        /// next '&lt;', e.g. "&lt;start&gt;4|2|1&lt;/start&gt;" yields "4|2|1". If action is
        /// absent, IndexOf returns -1 and the next IndexOf throws ArgumentOutOfRangeException.
        /// </summary>
        private static void ParseMessage(String message, String action, GTPNGNegotiationValues values)
        {
            var valuesStart = message.IndexOf(action);
            valuesStart = message.IndexOf('>', valuesStart) + 1;
            var valuesEnd = message.IndexOf('<', valuesStart);
            values.UpdateFromMessage(message.Substring(valuesStart, valuesEnd - valuesStart));
        }
        #endregion

        #region Public interface

        // message holds one values set for the start action and one for the stop action
        public void UpdateFromMessage(String message)
        {
            // Start is parsed first, so an error in the stop part leaves the start counters
            // already updated.
            ParseMessage(message, "start", m_activityStartStats);
            ParseMessage(message, "stop", m_activityStopStats);
        }

        public bool Completed(bool isStart)
        {
            return isStart ? m_activityStartStats.Completed : m_activityStopStats.Completed;
        }

        public bool TimedOut(bool isStart)
        {
            return isStart ? m_activityStartStats.Timeout : m_activityStopStats.Timeout;
        }

        public long Expected(bool isStart)
        {
            return isStart ? m_activityStartStats.Expected : m_activityStopStats.Expected;
        }

        /// <summary>
        /// Adds instead of setting, so repeated calls accumulate the total.
        /// </summary>
        public void AddExpected(bool isStart, long value)
        {
            if (isStart)
                m_activityStartStats.Expected += value;
            else
                m_activityStopStats.Expected += value;
        }

        public long Initiated(bool isStart)
        {
            return isStart ? m_activityStartStats.Initiated : m_activityStopStats.Initiated;
        }

        public long Succeded(bool isStart)
        {
            return isStart ? m_activityStartStats.Succeded : m_activityStopStats.Succeded;
        }

        public long Failed(bool isStart)
        {
            return isStart ? m_activityStartStats.Failed : m_activityStopStats.Failed;
        }

        public String ToString(bool isStart)
        {
            return isStart ? m_activityStartStats.ToString() : m_activityStopStats.ToString();
        }

        #endregion
    }
}
