// Stand-in for Steamworks.NET (namespace Steamworks and the sample's SteamManager): Steam is "initialized", achievements are kept and printed; it decides nothing for the game.
using System;
using System.Collections.Generic;
using UnityEngine;

public class SteamManager : MonoBehaviour
{
    /// <summary>
    /// Always true here; the Steamworks.NET sample's SteamManager reports whether Steam actually
    /// started.
    /// </summary>
    public static bool Initialized { get { return true; } }
}

namespace Steamworks
{
    public struct AppId_t { public uint m_AppId; public AppId_t(uint value) { m_AppId = value; } }
    public struct CGameID { public ulong m_GameID; public CGameID(AppId_t nAppID) { m_GameID = nAppID.m_AppId; } }
    public struct GameOverlayActivated_t { public byte m_bActive; }
    public struct NumberOfCurrentPlayers_t { public byte m_bSuccess; public int m_cPlayers; }

    public sealed class Callback<T>
    {
        public delegate void DispatchDelegate(T param);
        /// <summary>
        /// The handler is dropped and never called, unlike Steamworks.NET, which dispatches
        /// callbacks to it.
        /// </summary>
        public static Callback<T> Create(DispatchDelegate func) { return new Callback<T>(); }
    }
    public sealed class CallResult<T>
    {
        public delegate void APIDispatchDelegate(T param, bool bIOFailure);
        public static CallResult<T> Create(APIDispatchDelegate func = null) { return new CallResult<T>(); }
    }

    public static class SteamUtils
    {
        public static AppId_t GetAppID() { return new AppId_t(0); }
    }

    public static class SteamUserStats
    {
        /// <summary>Stand-in only: the achievements set so far.</summary>
        public static readonly HashSet<string> Achievements = new HashSet<string>();
        public static bool SetAchievement(string pchName) { Achievements.Add(pchName); Console.WriteLine("Steam achievement: " + pchName); return true; }
        public static bool StoreStats() { return true; }
    }
}
