/*
 * When the player enters this trigger, each RandomizedParallax styleground whose tags include the
 * tag from the map data picks a new random texture, in both background and foreground layers.
 */
using Celeste.Mod.Entities;
using Microsoft.Xna.Framework;
using System;
using System.Linq;

namespace Celeste.Mod.RandomizedParallax;
[CustomEntity("Parralax/aurora/RandomizeTrigger")]
// ReSharper disable once UnusedType.Global
internal class RandomizeTrigger : Trigger {
    string targetTag;
    public RandomizeTrigger(EntityData data, Vector2 offset) : base(data, offset)
    {
        targetTag = data.String("StylegroundTag", "");
    }

    public override void OnEnter(Player player)
    {
        foreach (var v in player.SceneAs<Level>().Background.Backdrops)
        {
            // Stylegrounds of other types, or without the tag, are left untouched.
            if(v is RandomizedParallax r && r.Tags.Contains(targetTag))
                r.Randomize();
        }
        foreach (var v in player.SceneAs<Level>().Foreground.Backdrops)
        {
            if(v is RandomizedParallax r && r.Tags.Contains(targetTag))
                r.Randomize();
        }
    }
}
