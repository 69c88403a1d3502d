#:project ../src/EdibleIterators.csproj
// Plays the host's part for one oracle, from loading the plug-in to shutdown.
using UnityEngine;

new EdibleIterators.EdibleIterators();
new RainWorld().OnModsInit();
var game = new RainWorldGame();
new GameSession(game);
var room = new Room();
room.AddObject(new Oracle(new AbstractPhysicalObject(), room) { ID = Oracle.OracleID.SS });
var oracle = (PhysicalObject)room.updateList[0];
var player = new Player();
Debug.Log(player.CanIPickThisUp(oracle));
var grasp = new Creature.Grasp { grabber = player, grabbed = oracle };
while (grasp.grabbed != null)
{
    ((IPlayerEdible)oracle).BitByPlayer(grasp, false);
    Debug.Log(player.food);
}
game.ShutDownProcess();
