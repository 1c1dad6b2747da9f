/*
 * Event data carrying one NotifyState value, which is set at construction and can only be read
 * afterwards.
 */
using System;

namespace Valnotix.NewClient.Events
{
    public class NotifyStateChangeEvent : EventArgs
    {
        private NotifyState _state;
        public NotifyState NotifyState
        {
            get { return _state; }
        }
        public NotifyStateChangeEvent(NotifyState state)
        {
            _state = state;
        }
    }
}
