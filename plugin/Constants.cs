namespace Ixlevik.Valdelin.StackManager
{
    /// <summary>
    /// The port software packages (DoD tars) that the GGSN plug-in installs on its ports.
    /// </summary>
    internal static class Constants
    {
        public const string PsCoreTar = "ixsm_pscore.tar";
        public const string GtpPsCoreTar = "ixgtp_pscore.tar";
        public const string GtpCorePsTar = "ixgtp_core_server.tar";
        public const string GtpU_PsTar = "ixgtpu.tar";
        public const string GgsnPsTar = "gtp_ggsn.tar";
    }
}
