/*
 * Settings type for this mod, defining no options beyond the Everest base.
 */
namespace Celeste.Mod.RandomizedParallax;

public class RandomizedParallaxSettings : EverestModuleSettings {

}
