/*
 * Drives the plug-in through the stub hooks: an oracle added to a room is swapped for an edible
 * one, only that one may be picked up, the third bite eats it, and the session and shutdown hooks
 * still let the game's own part run.
 */
#:project ../src/EdibleIterators.csproj
#:package xunit.v3@3.2.2
using System;
using System.IO;
using Xunit;

public class Tests
{
    // Loaded once as the host does; mod init runs twice to try its guard.
    static Tests()
    {
        new EdibleIterators.EdibleIterators();
        new RainWorld().OnModsInit();
        new RainWorld().OnModsInit();
    }

    /// <summary>
    /// Reads the room's list rather than the oracle built here, because the stub Oracle is not
    /// IPlayerEdible and only the swapped object passes the checks below.
    /// </summary>
    static (Room, Oracle) Swap(Oracle.OracleID id)
    {
        var room = new Room();
        room.AddObject(new Oracle(new AbstractPhysicalObject(), room) { ID = id });
        return (room, (Oracle)room.updateList[0]);
    }

    [Fact]
    public void EveryOracleAddedIsSwappedOnceAndOwnsItsParts()
    {
        var log = new StringWriter();
        // Debug.Log writes to Console, so lines logged during the swap land in this writer.
        Console.SetOut(log);
        var (room, edible) = Swap(Oracle.OracleID.SL);
        var other = new PhysicalObject();
        room.AddObject(other);

        Assert.IsAssignableFrom<IPlayerEdible>(edible);
        Assert.Equal(Oracle.OracleID.SL, edible.ID);
        // The swapped object's parts must point back at it, not at the oracle first built.
        Assert.Same(edible, edible.bodyChunks[0].owner);
        Assert.Same(edible, edible.oracleBehavior.oracle);
        Assert.Same(edible, edible.arm.oracle);
        // An object that is not an oracle stays as added, after the swapped one.
        Assert.Same(other, room.updateList[1]);
        Assert.Single(log.ToString().Split('\n'), l => l.StartsWith("Oracle should be edible"));
    }

    [Fact]
    public void PlayerPicksUpOnlyTheEdibleOracle()
    {
        var player = new Player();
        Assert.True(player.CanIPickThisUp(Swap(Oracle.OracleID.SS).Item2));
        // The stub's own part returns false, so true above can only come from the plug-in's hook.
        Assert.False(player.CanIPickThisUp(new PhysicalObject()));
    }

    [Fact]
    public void ThirdBiteEatsTheOracleForSixFood()
    {
        var (room, oracle) = Swap(Oracle.OracleID.SL);
        var player = new Player();
        player.mainBodyChunk.pos = new() { x = 5, y = 7 };
        var grasp = new Creature.Grasp { grabber = player, grabbed = oracle };
        var distance = oracle.bodyChunkConnections[0].distance;
        var edible = (IPlayerEdible)oracle;

        edible.BitByPlayer(grasp, false);
        edible.BitByPlayer(grasp, false);
        // Food arrives only on the eating bite.
        Assert.Equal(0, player.food);
        edible.BitByPlayer(grasp, false);

        Assert.Equal(6, player.food);
        // Three bites shorten the connection by 8 in all and move the oracle's chunk onto the
        // player's main chunk at (5, 7).
        Assert.Equal(distance - 8, oracle.bodyChunkConnections[0].distance);
        Assert.Equal(player.mainBodyChunk.pos, oracle.firstChunk.pos);
        // The pain sound is second to last, so one more sound follows it.
        Assert.Equal(SoundID.SL_AI_Pain_1, room.soundsPlayed[^2]);
        Assert.Null(grasp.grabbed);
        Assert.True(oracle.slatedForDeletion);
    }

    [Fact]
    public void SessionKeepsItsGameAndShutdownStillShutsDown()
    {
        var game = new RainWorldGame();
        // Both hooks must call orig, or these fields stay unset.
        Assert.Same(game, new GameSession(game).game);
        game.ShutDownProcess();
        Assert.True(game.shutDown);
    }
}
