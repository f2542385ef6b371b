/*
 * Keeps a registry of client ids, each mapped to a connected flag, so several server-side driver
 * instances can share one device while each has its own connection state. A caller first takes an
 * id from GetUniqueDriverId, which registers it as not connected. The caller then flips the flag
 * with ConnectClient and DisconnectClient, and finally drops the id with RemoveClient.
 * AnyClientConnected tells whether at least one registered id is flagged connected.
 */
using System.Collections.Generic;
using System.Linq;
using Jalrobex;

namespace ASCOM.PerseusServer
{
    public class Hub
    {
        #region Private Vars.
        /// <summary>
        /// Maps each issued id to whether its client is connected. An id present with false is
        /// reserved but idle.
        /// </summary>
        private readonly Dictionary<string, bool> clientConnections = new Dictionary<string, bool>();
        #endregion

        #region Constructors and destructor.
        public Hub(string driverId)
        {
            EventLogger.LogMessage("Constructing NON-STATIC Hub class instance " + driverId, System.Diagnostics.TraceLevel.Info);
            clientConnections = new Dictionary<string, bool>();
        }
        #endregion
        public bool AnyClientConnected
        {
            get
            {
                // Clients that only hold an id but are not connected are not counted.
                if (clientConnections.Count(c => c.Value == true) > 0)
                {
                    return true;
                }

                return false;
            }
        }
        
        /// <summary>
        /// Drops every entry, connected or not, so issued ids can be handed out again and
        /// IsClientConnected reads false for all of them.
        /// </summary>
        public void ForceHubDisconnect()
        {
            EventLogger.LogMessage("Forcing All Clients and Hub to disconnect", System.Diagnostics.TraceLevel.Info);
            clientConnections.Clear();
        }

        /// <summary>
        /// Appends the lowest free counter to the base id. Trace with base P while P0 and P1 are
        /// taken: the first pass rebuilds P0, the next builds P1, the next builds P2, which is
        /// free, so P2 is returned.
        /// </summary>
        public string GetUniqueDriverId(string baseDriverId)
        {
            int count = 0;
            string uniqueId = baseDriverId + count.ToString();

            while (clientConnections.ContainsKey(uniqueId))
            {
                uniqueId = baseDriverId + count.ToString();
                count++;
            }

            EventLogger.LogMessage("Acquired unique Driver id (" + uniqueId + ") for driver with base ID " + baseDriverId, System.Diagnostics.TraceLevel.Info);

            // Reserved as not connected, so AnyClientConnected ignores it until ConnectClient
            // runs.
            clientConnections.Add(uniqueId, false);


            return uniqueId;
        }

        /// <summary>
        /// Also accepts ids the hub never issued: an unknown id is added already connected.
        /// </summary>
        public void ConnectClient(string uniqueID)
        {
            EventLogger.LogMessage("Request received to connect client: " + uniqueID, System.Diagnostics.TraceLevel.Info);

            if (!clientConnections.ContainsKey(uniqueID))
            {
                clientConnections.Add(uniqueID, true);
            }

            else
            {
                clientConnections[uniqueID] = true;
            }
        }

        public void RemoveClient(string uniqueID)
        {
            clientConnections.Remove(uniqueID);
        }
        public void DisconnectClient(string uniqueID)
        {
            EventLogger.LogMessage("Disconnecting Client: " + uniqueID, System.Diagnostics.TraceLevel.Info);
            if (clientConnections.ContainsKey(uniqueID))
            { 
                // The id stays with its client until RemoveClient, so GetUniqueDriverId does not
                // hand it out again while that client can still connect with it.
                clientConnections[uniqueID] = false;
            }
            else
            {
                EventLogger.LogMessage("Attempted to disconnect client (" + uniqueID + ") but item was not found in connection list.", System.Diagnostics.TraceLevel.Warning);
            }
        }

        /// <summary>
        /// Unknown or removed ids read as not connected instead of throwing.
        /// </summary>
        public bool IsClientConnected(string uniqueID)
        {
            if (!clientConnections.ContainsKey(uniqueID))
            {
                return false;
            }

            return clientConnections[uniqueID];
        }

    }
}
