/*
 * Makes Rain World's iterator oracles edible by installing hooks once the game has finished its
 * own mod initialization. OnEnable only hooks RainWorld.OnModsInit; that handler then registers
 * the oracle hooks plus the game-shutdown and session-constructor hooks, and the IsInit flag keeps
 * them from being added twice.
 */
using System;
using BepInEx;
using UnityEngine;

namespace EdibleIterators;

[BepInPlugin("edibleiterators", "Edible Iterators", "1.0.0")]
public class EdibleIterators : BaseUnityPlugin
{
    /// <summary>
    /// Set only after every hook is registered, so a throw partway through leaves it false.
    /// </summary>
    private bool IsInit = false; 
    private void OnEnable()
    {
        On.RainWorld.OnModsInit += RainWorldOnOnModsInit;
    }

    private void RainWorldOnOnModsInit(On.RainWorld.orig_OnModsInit orig, RainWorld self)
    {
        // The original runs first, so the game's own mod setup is done before these hooks are
        // added.
        orig.Invoke(self);
        try
        {
            if (IsInit) return;
            EdibleOracle.Apply();
            On.RainWorldGame.ShutDownProcess += RainWorldGameOnShutDownProcess;
            On.GameSession.ctor += GameSessionOnctor;
            IsInit = true;
            
        }
        catch (Exception e)
        {
            Logger.LogError(e);
            // Rethrown after logging, so the failure still reaches the game's caller.
            throw;
        }
    }

    private void RainWorldGameOnShutDownProcess(On.RainWorldGame.orig_ShutDownProcess orig, RainWorldGame self)
    {
        orig.Invoke(self);
        ClearMemory();
    }

    private void GameSessionOnctor(On.GameSession.orig_ctor orig, GameSession self, RainWorldGame game)
    {
        orig.Invoke(self, game);
        ClearMemory();
    }

    private void ClearMemory()
    {
    }
}
