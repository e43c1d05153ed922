/*
 * Drives the mod from the command line. It creates and loads the module, registers every file
 * under the folder in args[1] as an atlas texture, and builds a level's backdrops and a list of
 * triggers from the XML file in args[0]. The backdrops are printed once before any trigger fires.
 * One player then enters each trigger in document order, and the backdrops are printed again after
 * each one, so the output shows what every trigger changed.
 */
using Celeste;
using Celeste.Mod;
using Celeste.Mod.Backdrops;
using Celeste.Mod.Entities;
using Celeste.Mod.RandomizedParallax;
using Microsoft.Xna.Framework;
using System.Reflection;
using System.Xml.Linq;

var module = Loader.CreateModule();
module.Load();
Console.WriteLine($"{RandomizedParallaxModule.Settings} {RandomizedParallaxModule.Session} {RandomizedParallaxModule.SaveData}");
foreach (var file in Directory.EnumerateFiles(args[1], "*", SearchOption.AllDirectories))
    GFX.Game.Add(Path.ChangeExtension(Path.GetRelativePath(args[1], file), null));

var types = typeof(RandomizedParallaxModule).Assembly.GetTypes();
var level = new Level();
var triggers = new List<Trigger>();
foreach (var element in XElement.Load(args[0]).Elements())
{
    EntityData data = new();
    BinaryPacker.Element attributes = new();
    foreach (var a in element.Attributes())
        data[a.Name.LocalName] = attributes[a.Name.LocalName] = a.Value;
    if (element.Name == "trigger")
    {
        // The trigger class is the one type whose CustomEntity IDs contain the element's id.
        // Single throws when no type or several types match, and a missing id attribute throws on
        // the indexer.
        var type = types.Single(t => t.GetCustomAttribute<CustomEntityAttribute>()?.IDs.Contains(data["id"]) == true);
        triggers.Add((Trigger)Activator.CreateInstance(type, data, Vector2.Zero));
        // The scene is set after construction so the trigger can reach the level through its Scene
        // when it is entered.
        triggers[^1].Scene = level;
        continue;
    }
    var backdrop = (Backdrop)Activator.CreateInstance(types.Single(t => t.GetCustomAttribute<CustomBackdropAttribute>()?.IDs.Contains(data["id"]) == true), attributes);
    backdrop.Tags = [.. attributes.Attr("tag", "").Split(',')];
    (element.Name == "bg" ? level.Background : level.Foreground).Backdrops.Add(backdrop);
}

var player = new Player { Scene = level };
Show();
foreach (var trigger in triggers)
{
    trigger.OnEnter(player);
    Show();
}
module.Unload();

void Show()
{
    Console.WriteLine();
    // The cast assumes every backdrop is a Parallax, and any other kind throws here.
    foreach (Parallax p in level.Background.Backdrops.Concat(level.Foreground.Backdrops))
        Console.WriteLine($"{p.Name} [{string.Join(",", p.Tags)}] {p.Texture.AtlasPath} {p.BlendState} {p.DoFadeIn}");
}

public static class Loader
{
    /// <summary>
    /// Fills the module's three data fields with new instances of the types the module reports,
    /// before the caller runs Load.
    /// </summary>
    public static RandomizedParallaxModule CreateModule()
    {
        var module = new RandomizedParallaxModule();
        module._Settings = (EverestModuleSettings)Activator.CreateInstance(module.SettingsType);
        module._Session = (EverestModuleSession)Activator.CreateInstance(module.SessionType);
        module._SaveData = (EverestModuleSaveData)Activator.CreateInstance(module.SaveDataType);
        return module;
    }
}
