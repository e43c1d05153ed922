/*
 * Per-session data type for this mod, adding no fields to the Everest base.
 */
namespace Celeste.Mod.RandomizedParallax;

public class RandomizedParallaxSession : EverestModuleSession {

}
