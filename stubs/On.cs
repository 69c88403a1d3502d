// Stand-in for the game's generated On.* hook events.
using System;
using System.Linq;

namespace On;

static class Hook
{
    // Each hook gets as orig the hooks added before it, then the game's own part.
    internal static T Chain<H, T>(H hooks, T own, Func<H, T, T> bind) where H : Delegate where T : Delegate =>
        hooks?.GetInvocationList().Cast<H>().Aggregate(own, (orig, hook) => bind(hook, orig)) ?? own;
}

public static class RainWorld
{
    public delegate void orig_OnModsInit(global::RainWorld self);
    public static event Action<orig_OnModsInit, global::RainWorld> OnModsInit;
    internal static orig_OnModsInit Chain(orig_OnModsInit own) => Hook.Chain(OnModsInit, own, (h, o) => s => h(o, s));
}

public static class RainWorldGame
{
    public delegate void orig_ShutDownProcess(global::RainWorldGame self);
    public static event Action<orig_ShutDownProcess, global::RainWorldGame> ShutDownProcess;
    internal static orig_ShutDownProcess Chain(orig_ShutDownProcess own) => Hook.Chain(ShutDownProcess, own, (h, o) => s => h(o, s));
}

public static class GameSession
{
    public delegate void orig_ctor(global::GameSession self, global::RainWorldGame game);
    public static event Action<orig_ctor, global::GameSession, global::RainWorldGame> ctor;
    internal static orig_ctor Chain(orig_ctor own) => Hook.Chain(ctor, own, (h, o) => (s, g) => h(o, s, g));
}

public static class Room
{
    public delegate void orig_AddObject(global::Room self, UpdatableAndDeletable obj);
    public static event Action<orig_AddObject, global::Room, UpdatableAndDeletable> AddObject;
    internal static orig_AddObject Chain(orig_AddObject own) => Hook.Chain(AddObject, own, (h, o) => (s, u) => h(o, s, u));
}

public static class SlugcatStats
{
    public delegate int orig_NourishmentOfObjectEaten(global::SlugcatStats.Name slugcatIndex, IPlayerEdible eatenobject);
    public static event Func<orig_NourishmentOfObjectEaten, global::SlugcatStats.Name, IPlayerEdible, int> NourishmentOfObjectEaten;
    internal static orig_NourishmentOfObjectEaten Chain(orig_NourishmentOfObjectEaten own) => Hook.Chain(NourishmentOfObjectEaten, own, (h, o) => (n, e) => h(o, n, e));
}

public static class Player
{
    public delegate bool orig_CanIPickThisUp(global::Player self, PhysicalObject obj);
    public static event Func<orig_CanIPickThisUp, global::Player, PhysicalObject, bool> CanIPickThisUp;
    internal static orig_CanIPickThisUp Chain(orig_CanIPickThisUp own) => Hook.Chain(CanIPickThisUp, own, (h, o) => (s, p) => h(o, s, p));
}
