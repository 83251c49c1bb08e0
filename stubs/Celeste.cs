// Plain stand-in for Celeste, Monocle, Everest and MonoMod's On. hooks: only what the mod uses.
using Microsoft.Xna.Framework;
using System.Collections.Generic;
namespace Monocle
{
    public class Image
    {
        /// <summary>
        /// A texture here is only a portrait file path, unlike Monocle's MTexture.
        /// </summary>
        public string Texture;
        public bool Visible = true, Centered;
        public Vector2 Position;
        public Image(string texture) => Texture = texture;
        public void CenterOrigin() => Centered = true;
    }
    public class Entity : List<Image>
    {
    }
}
namespace Celeste
{
    public class Celeste
    {
        public static Vector2 TargetCenter = new Vector2(960, 540);
    }
    public class GFX
    {
        public static Dictionary<string, string> Portraits = new Dictionary<string, string>();
    }
    public class Level
    {
    }
    public class SaveData
    {
        public static SaveData Instance;
        public int TotalStrawberries_Safe;
        public long Time;
    }
    public class CS08_Ending : Monocle.Entity
    {
        private Monocle.Image vignette;
        private string endingDialog;
        public void OnBegin(Level level)
        {
            (On.Celeste.CS08_Ending.OnBegin ?? ((orig, self, l) => orig(self, l)))((self, l) =>
            {
                self.Add(self.vignette = new Monocle.Image(GFX.Portraits["final1"]));
                self.endingDialog = "EP_PIE_DISAPPOINTED";
            }, this, level);
        }
    }
}
namespace Celeste.Mod
{
    public abstract class EverestModule
    {
        public abstract System.Type SettingsType { get; }
        public abstract void Load();
        public abstract void Unload();
    }
}
namespace On.Celeste
{
    public static class CS08_Ending
    {
        public delegate void orig_OnBegin(global::Celeste.CS08_Ending self, global::Celeste.Level level);
        public delegate void hook_OnBegin(orig_OnBegin orig, global::Celeste.CS08_Ending self, global::Celeste.Level level);
        /// <summary>
        /// This single delegate field holds one hook, whereas MonoMod's On. hooks are events that
        /// chain each added hook.
        /// </summary>
        public static hook_OnBegin OnBegin;
    }
}
