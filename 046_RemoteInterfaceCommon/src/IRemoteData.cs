/*
 * Declares the calls a remote service offers for registering bases and connecting or disconnecting
 * users.
 */
using System;

namespace RemoteInterface.Common
{
    public interface IRemoteData
    {
        void AddBase(Guid guid, int licenceCount);
        bool CheckBase(Guid _guid);
        void ConnectBase(Guid _id, string _username, string _vin);
        void DisconnectBase(string _vin);
        void DisconnectBaseByName(string _name);
        /// <summary>
        /// Reports connected users as one string.
        /// </summary>
        string GetConnectedUsers();
        bool BaseExists(Guid _guid);
    }

}
