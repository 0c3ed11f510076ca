/*
 * Declares internal calls that load or overwrite the byte data of an integer slot, each taking an
 * OnStateLoadedListener.
 */
using GooglePlayGames.BasicApi;
using UnityEngine;

namespace GooglePlayGames.Native
{
    /// <summary>
    /// Client interface to access Cloud App State service.
    /// </summary>
    internal interface AppStateClient
    {
        void LoadState(int slot, OnStateLoadedListener listener);

        void UpdateState(int slot, byte[] data, OnStateLoadedListener listener);        
    }
}
