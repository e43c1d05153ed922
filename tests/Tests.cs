/*
 * Checks the module, the backdrop and the trigger with xUnit. The module must hand back the data
 * objects the loader assigned. A backdrop built from a path must pick only that path's numbered
 * subtextures and read its blend and fade attributes. The trigger must reroll only the backdrops
 * that carry its tag, in both renderers. The static constructor fills the shared atlas with sky0
 * and sky1 before any test runs.
 */
using Microsoft.Xna.Framework.Graphics;
using Monocle;
using Xunit;
using static Celeste.Mod.RandomizedParallax.RandomizedParallaxModule;

namespace Celeste.Mod.RandomizedParallax.Tests;

public class Tests
{
    static Tests() { GFX.Game.Add("sky0"); GFX.Game.Add("sky1"); }

    [Fact]
    public void ModuleHandsBackItsData()
    {
        var module = Loader.CreateModule();
        Assert.Equal([module._Settings, module._Session, module._SaveData], new object[] { Settings, Session, SaveData });
    }

    [Fact]
    public void StylegroundShowsARandomSubtexture()
    {
        var backdrop = new RandomizedParallax(new() { ["Path"] = "sky", ["BlendMode"] = "additive", ["fadeIn"] = "true" });
        Assert.Equal(("sky", BlendState.Additive, true), (backdrop.Name, backdrop.BlendState, backdrop.DoFadeIn));
        Assert.Equal(["sky0", "sky1"], Enumerable.Range(0, 99).Select(_ => { backdrop.Randomize(); return backdrop.Texture.AtlasPath; }).Distinct().Order());
        // A capitalised BlendMode falls back to AlphaBlend, so only the lowercase spelling selects
        // additive blending.
        Assert.Same(BlendState.AlphaBlend, new RandomizedParallax(new() { ["BlendMode"] = "Additive" }).BlendState);
    }

    [Fact]
    public void TriggerRerollsTheBackdropsWithItsTag()
    {
        var level = new Level();
        var player = new Player { Scene = level };
        Parallax[] backdrops = [.. new[] { "a", "b", "a" }.Select(tag => new RandomizedParallax(new() { ["Path"] = "sky" }) { Tags = { tag }, Texture = Draw.Pixel }), new(Draw.Pixel) { Tags = { "a" } }];
        level.Background.Backdrops.AddRange(backdrops[..2]);
        level.Foreground.Backdrops.AddRange(backdrops[2..]);
        new RandomizeTrigger(new() { ["StylegroundTag"] = "a" }, default).OnEnter(player);
        // Indices 1 and 3 keep the pixel: the first is tagged b, and the second is a plain
        // Parallax that is not rerolled even though it is tagged a.
        Assert.Equal([false, true, false, true], backdrops.Select(b => b.Texture == Draw.Pixel));
    }
}
