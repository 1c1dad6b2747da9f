/*
 * Carries a page's new device occupation state, fixed at construction, to handlers such as
 * frmMain's busy-page tracking.
 */
using System;

namespace Valnotix.NewClient.Events
{
    public class DeviceStateChangeEvent : EventArgs
    {
        private DeviceOccupationState _state;
        public DeviceOccupationState DeviceState
        {
            get { return _state; }
        }
        public DeviceStateChangeEvent(DeviceOccupationState state)
        {
            _state = state;
        }
    }
}
