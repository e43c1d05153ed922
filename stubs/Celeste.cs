// A stand-in for the game and its mod loader.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Monocle;

namespace Monocle
{
    public class MTexture { public string AtlasPath; }
    public static class Draw { public static MTexture Pixel = new(); }
    public class Atlas
    {
        Dictionary<string, MTexture> textures = new();
        public void Add(string name) => textures[name] = new() { AtlasPath = name };
        public List<MTexture> GetAtlasSubtextures(string key) =>
            [.. textures.Where(t => t.Key.StartsWith(key) && t.Key != key && t.Key[key.Length..].All(char.IsAsciiDigit)).Select(t => t.Value)];
    }
    public class Scene { }
    public class Entity { public Scene Scene; public T SceneAs<T>() where T : Scene => (T)Scene; }
}

namespace Celeste
{
    public static class GFX { public static Atlas Game = new(); }
    public class BinaryPacker
    {
        public class Element : Dictionary<string, string>
        {
            public string Attr(string name, string defaultValue) => this.GetValueOrDefault(name, defaultValue);
            public bool AttrBool(string name, bool defaultValue) => TryGetValue(name, out var v) ? bool.Parse(v) : defaultValue;
        }
    }
    public class EntityData : Dictionary<string, string> { public string String(string key, string defaultValue) => this.GetValueOrDefault(key, defaultValue); }
    public class Player : Entity { }
    /// <summary>
    /// This stub's constructor ignores data and offset, unlike Celeste, where Trigger takes its
    /// position and hitbox size from them.
    /// </summary>
    public class Trigger : Entity { public Trigger(EntityData data, Vector2 offset) { } public virtual void OnEnter(Player player) { } }
    public class Backdrop { public string Name; public HashSet<string> Tags = new(); }
    public class Parallax(MTexture texture) : Backdrop { public MTexture Texture = texture; public BlendState BlendState; public bool DoFadeIn; }
    public class BackdropRenderer { public List<Backdrop> Backdrops = new(); }
    public class Level : Scene { public BackdropRenderer Background = new(), Foreground = new(); }
}

namespace Celeste.Mod
{
    public abstract class EverestModule
    {
        public EverestModuleSettings _Settings; public EverestModuleSession _Session; public EverestModuleSaveData _SaveData;
        public abstract Type SettingsType { get; }
        public abstract Type SessionType { get; }
        public abstract Type SaveDataType { get; }
        public abstract void Load();
        public abstract void Unload();
    }
    public class EverestModuleSettings { }
    public class EverestModuleSession { }
    public class EverestModuleSaveData { }
    public enum LogLevel { Verbose }
    /// <summary>
    /// SetLogLevel does nothing in this stub, unlike Everest, which sets the minimum level logged
    /// for the tag.
    /// </summary>
    public static class Logger { public static void SetLogLevel(string tag, LogLevel level) { } }
}

namespace Celeste.Mod.Entities { public class CustomEntityAttribute(params string[] ids) : Attribute { public string[] IDs = ids; } }
namespace Celeste.Mod.Backdrops { public class CustomBackdropAttribute(params string[] ids) : Attribute { public string[] IDs = ids; } }
