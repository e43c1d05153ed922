/*
 * Per-save data type for this mod, with no fields of its own.
 */
namespace Celeste.Mod.RandomizedParallax;

public class RandomizedParallaxSaveData : EverestModuleSaveData {

}
