/*
 * Swaps every Oracle added to a room for an EdibleOracle that takes over the original's chunks,
 * behavior and arm. Hooks let players always pick it up and give 6 nourishment when it is eaten.
 * Eating then takes three bites through BitByPlayer.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace EdibleIterators;

internal class EdibleOracle : Oracle, IPlayerEdible
{
    /// <summary>
    /// Counts down once per bite; BitesLeft reports it.
    /// </summary>
    public int bites = 3;

    /// <summary>
    /// The base constructor gets the original's abstract object and room. The chunks are then
    /// re-owned, and the behavior and arm are pointed back here, so physics and AI refer to this
    /// object instead of the replaced one.
    /// </summary>
    public EdibleOracle(Oracle oracle) : base(oracle.abstractPhysicalObject, oracle.room)
    {
        bodyChunks = oracle.bodyChunks;
        for (int i = 0; i < bodyChunks.Length; i++)
        {
            bodyChunks[i].owner = this;
        }
        
        ID = oracle.ID;
        bodyChunkConnections = oracle.bodyChunkConnections;
        mySwarmers = oracle.mySwarmers;
        airFriction = oracle.airFriction;
        bounce = oracle.bounce;
        surfaceFriction = oracle.surfaceFriction;
        collisionLayer = oracle.collisionLayer;
        waterFriction = oracle.waterFriction;
        buoyancy = oracle.buoyancy;
        oracleBehavior = oracle.oracleBehavior;
        oracleBehavior.oracle = this;
        arm = oracle.arm;
        arm.oracle = this;
    }
    

    public int BitesLeft => bites;
    public int FoodPoints => 3;
    public bool Edible => true;
    public bool AutomaticPickUp => false;

    public static void Apply()
    {
        On.Room.AddObject += OnAddObject;
        On.SlugcatStats.NourishmentOfObjectEaten += OnNourishment;
        On.Player.CanIPickThisUp += OnCanPickUp;
    }

    private static bool OnCanPickUp(On.Player.orig_CanIPickThisUp orig, Player self, PhysicalObject obj)
    {
        if (obj is EdibleOracle)
        {
            return true;
        }
        return orig.Invoke(self, obj);
    }

    private static int OnNourishment(On.SlugcatStats.orig_NourishmentOfObjectEaten orig, SlugcatStats.Name slugcatIndex,
        IPlayerEdible eatenobject)
    {
        if (eatenobject is EdibleOracle)
        {
            return 6;
        }

        return orig.Invoke(slugcatIndex, eatenobject);
    }

    private static void OnAddObject(On.Room.orig_AddObject orig, Room self, UpdatableAndDeletable obj)
    {
        if (obj is Oracle oracle)
        {
            
            // The wrapper is passed on to the room's original AddObject instead of the oracle that
            // came in.
            obj = new EdibleOracle(oracle);
            Debug.Log("Oracle should be edible | " + obj + " " + obj.GetType());
        }
        orig.Invoke(self, obj);
    }

    public void BitByPlayer(Creature.Grasp grasp, bool eu)
    {
        bites--;

        if (ID == Oracle.OracleID.SL)
        {
            // With three bites, the first two leave 2 and 1 and play Pain_2; the last leaves 0 and
            // plays Pain_1.
            room.PlaySound(bites == 0 ? SoundID.SL_AI_Pain_1 : SoundID.SL_AI_Pain_2, firstChunk.pos);
        }
        else if (ID == Oracle.OracleID.SS)
        {
            room.PlaySound(bites == 0 ? SoundID.SS_AI_Talk_2 : SoundID.SS_AI_Talk_2, firstChunk.pos);

        }
        room.PlaySound(bites == 0 ? SoundID.Slugcat_Bite_Swarmer : SoundID.Slugcat_Bite_Swarmer, firstChunk.pos);
        // Each bite drags the first chunk toward the grabber's main chunk.
        firstChunk.MoveFromOutsideMyUpdate(eu, grasp.grabber.mainBodyChunk.pos);
        // The grabber is cast to Player, which gets the ObjectEaten credit. The grasp is released
        // before the object is destroyed.
        if (bites < 1)
        {
            (grasp.grabber as Player).ObjectEaten(this);
            grasp.Release();
            Destroy();
        }
        else
        {
            // Each non-final bite shortens the first connection by 4, so two bites take off 8.
            bodyChunkConnections[0].distance -= 4f;
        }
    }

    public void ThrowByPlayer()
    {
    }
}
