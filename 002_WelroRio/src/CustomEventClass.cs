/*
 * Defines a presence-change event whose arguments carry a peer key string, and a method that
 * raises it to whatever handlers are attached.
 */
using System;

namespace WelroRio
{
    public class CustomEventClass
    {
        public delegate void PresChgNotifyHandler(object sender, PresChgNotifyEventArgs pe);

        public event PresChgNotifyHandler PresenceChanged;

        public void InvokePresenceChgEvent(Object sender, PresChgNotifyEventArgs pe)
        {
            // Copying to a local first keeps a handler removed after the null check from causing a
            // null call.
            PresChgNotifyHandler handler = PresenceChanged;
            if (handler != null)
                handler(sender, pe);
        }
    }

    public class PresChgNotifyEventArgs : EventArgs
    {
        private string strPeerKey = "";
        public string PeerKey
        {
            set
            {
                strPeerKey = value;
            }
            get
            {
                return strPeerKey;
            }
        }

        public PresChgNotifyEventArgs()
        {
        }

    }
}
