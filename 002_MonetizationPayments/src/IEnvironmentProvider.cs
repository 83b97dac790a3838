using System;

namespace Common.Tools
{
    /// <summary>
    /// The environment the program runs in; the caller hands it in.
    /// </summary>
    public interface IEnvironmentProvider
    {
        bool IsTestEnvironment { get; }

        /// <summary>
        /// The vendor's payment server, which gives the PayPal links.
        /// </summary>
        Uri PaymentServerUri { get; }
    }
}
