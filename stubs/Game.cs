// Stand-in for the game's own types: the members the plug-in calls, and the least state a host needs.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each method the plug-in hooks runs through the matching On.* Chain, with a lambda as the game's
/// own part, so hooks wrap it and choose whether it runs.
/// </summary>
public class RainWorld
{
    public void OnModsInit() => On.RainWorld.Chain(_ => { })(this);
}

public class RainWorldGame
{
    public bool shutDown;
    public void ShutDownProcess() => On.RainWorldGame.Chain(s => s.shutDown = true)(this);
}

public class GameSession
{
    public RainWorldGame game;
    public GameSession(RainWorldGame game) => On.GameSession.Chain((s, g) => s.game = g)(this, game);
}

public class UpdatableAndDeletable
{
    public Room room;
    public bool slatedForDeletion;
    public void Destroy() => slatedForDeletion = true;
}

public class Room
{
    public List<UpdatableAndDeletable> updateList = new();
    public List<SoundID> soundsPlayed = new();
    public void AddObject(UpdatableAndDeletable obj) => On.Room.Chain((s, o) => { o.room = s; s.updateList.Add(o); })(this, obj);
    /// <summary>
    /// Only records the ID, unlike the game, which plays the sound; the tests read this list.
    /// </summary>
    public void PlaySound(SoundID soundId, Vector2 pos) => soundsPlayed.Add(soundId);
}

public enum SoundID { SL_AI_Pain_1, SL_AI_Pain_2, SS_AI_Talk_2, Slugcat_Bite_Swarmer }

public class AbstractPhysicalObject;

public class BodyChunk
{
    public PhysicalObject owner;
    public Vector2 pos;
    public void MoveFromOutsideMyUpdate(bool eu, Vector2 newPos) => pos = newPos;
}

public class PhysicalObject : UpdatableAndDeletable
{
    public class BodyChunkConnection { public float distance = 20f; }

    public AbstractPhysicalObject abstractPhysicalObject;
    public BodyChunk[] bodyChunks = { new() };
    public BodyChunkConnection[] bodyChunkConnections = { new() };
    public float airFriction, bounce, surfaceFriction, waterFriction, buoyancy;
    public int collisionLayer;
    public BodyChunk firstChunk => bodyChunks[0];
}

public class Oracle : PhysicalObject
{
    public enum OracleID { SS, SL }
    public class OracleArm { public Oracle oracle; }

    public OracleID ID;
    public List<PhysicalObject> mySwarmers;
    public OracleBehavior oracleBehavior;
    public OracleArm arm;

    public Oracle(AbstractPhysicalObject abstractPhysicalObject, Room room)
    {
        this.abstractPhysicalObject = abstractPhysicalObject;
        oracleBehavior = new() { oracle = this };
        arm = new() { oracle = this };
    }
}

public class OracleBehavior { public Oracle oracle; }

public class Creature : PhysicalObject
{
    public class Grasp { public Creature grabber; public PhysicalObject grabbed; public void Release() => grabbed = null; }

    public BodyChunk mainBodyChunk => firstChunk;
}

public class Player : Creature
{
    public int food;
    public bool CanIPickThisUp(PhysicalObject obj) => On.Player.Chain((s, o) => false)(this, obj);
    public void ObjectEaten(IPlayerEdible edible) => food += SlugcatStats.NourishmentOfObjectEaten(null, edible);
}

public class SlugcatStats
{
    public class Name;
    public static int NourishmentOfObjectEaten(Name slugcatIndex, IPlayerEdible eatenobject) =>
        On.SlugcatStats.Chain((n, e) => e.FoodPoints)(slugcatIndex, eatenobject);
}

public interface IPlayerEdible
{
    int BitesLeft { get; }
    int FoodPoints { get; }
    bool Edible { get; }
    bool AutomaticPickUp { get; }
    void BitByPlayer(Creature.Grasp grasp, bool eu);
    void ThrowByPlayer();
}
