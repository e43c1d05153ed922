/*
 * The mod's Everest entry point: the constructor stores the instance so the static Settings,
 * Session and SaveData accessors can cast the base-held objects to this mod's types, and enables
 * verbose logging; Load and Unload do nothing.
 */
using System;

namespace Celeste.Mod.RandomizedParallax;

public class RandomizedParallaxModule : EverestModule {

    public static RandomizedParallaxModule Instance { get; private set; }
    public override Type SettingsType => typeof(RandomizedParallaxSettings);
    public static RandomizedParallaxSettings Settings => (RandomizedParallaxSettings) Instance._Settings;

    public override Type SessionType => typeof(RandomizedParallaxSession);
    public static RandomizedParallaxSession Session => (RandomizedParallaxSession) Instance._Session;

    public override Type SaveDataType => typeof(RandomizedParallaxSaveData);
    public static RandomizedParallaxSaveData SaveData => (RandomizedParallaxSaveData) Instance._SaveData;

    public RandomizedParallaxModule() {
        // This must happen before any static accessor is used, because each one reads Instance.
        Instance = this;
        Logger.SetLogLevel(nameof(RandomizedParallaxModule), LogLevel.Verbose);
    }

    public override void Load() {
        
    }

    public override void Unload() {

    }
}
