using System;
using System.Threading;
using System.Threading.Tasks;
using QuareLix.Fingerprint.Abstractions;

namespace QuareLix.Fingerprint
{
    /// <summary>
    /// The device's biometric sensor. No platform part of the app gives one, so Current answers as
    /// a device without a sensor: the lock screen then offers the PIN.
    /// </summary>
    public class MOFingerprint
    {
        /// <summary>
        /// One shared instance; every caller sees the same no-sensor answers.
        /// </summary>
        public static MOFingerprint Current { get; } = new MOFingerprint();

        public Task<bool> IsAvailableAsync()
        {
            // Always false, matching the NoSensor availability below, so either check gives the
            // same answer.
            return Task.FromResult(false);
        }

        public Task<FingerprintAvailability> GetAvailabilityAsync()
        {
            return Task.FromResult(FingerprintAvailability.NoSensor);
        }

        public Task<AuthenticationType> GetAuthenticationTypeAsync()
        {
            // Fingerprint is reported even with no sensor; check availability before relying on
            // this.
            return Task.FromResult(AuthenticationType.Fingerprint);
        }

        public Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration request, CancellationToken token)
        {
            // Authenticated keeps its default of false, so a caller that asks anyway is always
            // refused.
            return Task.FromResult(new FingerprintAuthenticationResult { Status = FingerprintAuthenticationResultStatus.Failed });
        }
    }
}

namespace QuareLix.Fingerprint.Abstractions
{
    public enum FingerprintAvailability
    {
        Available,
        NoApi,
        NoSensor,
        NoFingerprint
    }

    public enum AuthenticationType
    {
        Fingerprint,
        Face
    }

    public enum FingerprintAuthenticationResultStatus
    {
        Canceled,
        FallbackRequested,
        Failed,
        LockedOut,
        Restricted,
        TooManyAttempts,
        ConfiguraitonInvalid,
        PublicKeyInvalid
    }

    public class FingerprintAuthenticationResult
    {
        public FingerprintAuthenticationResultStatus Status { get; set; }

        public bool Authenticated { get; set; }
    }

    public class FingerStatusEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The texts of one scan request; the sensor shows the HelpTexts for bad scans.
    /// </summary>
    public class AuthenticationRequestConfiguration
    {
        public string Reason { get; }

        public string CancelTitle { get; set; }

        /// <summary>
        /// Created with the request, so HelpTexts is never null; callers fill its texts in place.
        /// </summary>
        public AuthenticationHelpTexts HelpTexts { get; } = new AuthenticationHelpTexts();

        public event EventHandler<FingerStatusEventArgs> UpdateStatus;

        /// <summary>
        /// Reason can be set only here.
        /// </summary>
        public AuthenticationRequestConfiguration(string reason)
        {
            Reason = reason;
        }
    }

    public class AuthenticationHelpTexts
    {
        public string Dirty { get; set; }
        public string Insufficient { get; set; }
        public string MovedTooFast { get; set; }
        public string MovedTooSlow { get; set; }
        public string Partial { get; set; }
    }
}
