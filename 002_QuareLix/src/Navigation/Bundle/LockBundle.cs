/*
 * Configures the lock screen with a callback, flags for fingerprint, face, IsSet and going back,
 * and a sensor to open. All flags default to false. SensorToOpen defaults to None and, having an
 * internal setter, can still be changed by code in the same assembly.
 */
using System;
using QuareLix.Messages;

namespace QuareLix.Navigation.Bundle
{
    public class LockBundle : NavigationBundle
    {
        public Action AccessGrantedAction { get; private set; }

        public SensorType SensorToOpen { get; internal set; }

        public bool IsFingerprint { get; private set; }

        public bool IsFace { get; private set; }

        public bool IsSet { get; private set; }

        public bool CanGoBack { get; private set; }

        public LockBundle(Action accessGrantedAction, bool isFingerprint = false, bool isFace = false, bool isSet = false, bool canGoBack = false, bool isBeforeSensor = false, SensorType sensorToOpen = SensorType.None)
        {
            AccessGrantedAction = accessGrantedAction;
            IsFingerprint = isFingerprint;
            IsFace = isFace;
            IsSet = isSet;
            CanGoBack = canGoBack;
            SensorToOpen = sensorToOpen;
        }
    }
}
