/*
 * A parallax styleground that gathers the atlas subtextures under its configured path and shows
 * one picked at random, rerolled at construction and on each Randomize call.
 */
using Celeste.Mod.Backdrops;
using Celeste.Mod.Entities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Monocle;
using System;
using System.Collections.Generic;

namespace Celeste.Mod.RandomizedParallax;
[CustomBackdrop("Parralax/aurora/RandomizedParallax")]
class RandomizedParallax : Parallax
{
    List<MTexture> textures;
    public RandomizedParallax(BinaryPacker.Element data) : base(Draw.Pixel)
    {
        Name = data.Attr("Path", "");
        textures = GFX.Game.GetAtlasSubtextures(data.Attr("Path", ""));
        Randomize();

        BlendState = data.Attr("BlendMode", "alphablend") == "additive" ? BlendState.Additive : BlendState.AlphaBlend;
        DoFadeIn = data.AttrBool("fadeIn", false);
    }

    public void Randomize()
    {
        int ind = Random.Shared.Next();
        // Next never returns a negative number, so the modulo always gives a valid index; an empty
        // list keeps the current texture, which starts as Draw.Pixel.
        if (textures.Count > 0)
            Texture = textures[ind % textures.Count];
    }
}
