/*
 * Hooks the chapter 8 ending cutscene so that its pie portrait and ending dialog key depend on the
 * save's total strawberry count. Load attaches the hook and Unload detaches it. After the original
 * OnBegin runs, reflection replaces the cutscene's private vignette image and endingDialog string.
 */
using Celeste.Mod.MorePieEndings;
using Microsoft.Xna.Framework;
using Monocle;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Celeste.Mod.MorePieEndings
{
    public class MorePieEndings : EverestModule
    {
        public override Type SettingsType => null;
        public override void Load()
        {
            On.Celeste.CS08_Ending.OnBegin += ModOnBegin; 
        }

        public override void Unload()
        {
            On.Celeste.CS08_Ending.OnBegin -= ModOnBegin;
        }
        private void ModOnBegin(On.Celeste.CS08_Ending.orig_OnBegin orig, global::Celeste.CS08_Ending self, Level level)
        {
            // The original runs first, so the values written below overwrite whatever it set.
            orig(self, level);
            FieldInfo endingDialog = typeof(CS08_Ending).GetField("endingDialog", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo pie = typeof(CS08_Ending).GetField("vignette", BindingFlags.NonPublic | BindingFlags.Instance);
            
            string src;
            string act;

            // The brackets are checked in order, so each upper bound is exclusive: 60 berries
            // fails 20 and 50 but passes 90, giving final3 and EP_PIE_OKAY, while 202 or more
            // reaches the golden ending.
            int berry = SaveData.Instance.TotalStrawberries_Safe;
            if (berry < 20)
            {
                // Time is compared in ticks, so under 20 berries a run shorter than one hour gets
                // the rushed ending.
                if (SaveData.Instance.Time < TimeSpan.TicksPerHour)
                {
                    src = "final0";
                    act = "EP_PIE_RUSHED";
                } else
                {
                    src = "final1";
                    act = "EP_PIE_DISAPPOINTED";
                }
            }
            else if (berry < 50)
            {
                src = "final2";
                act = "EP_PIE_GROSSED_OUT";
            }
            else if (berry < 90)
            {
                src = "final3";
                act = "EP_PIE_OKAY";
            }
            else if (berry < 150)
            {
                src = "final4";
                act = "EP_PIE_REALLY_GOOD";
            }
            else if (berry < 175)
            {
                src = "final5";
                act = "EP_PIE_AMAZING";
            }
            else if (berry < 202)
            {
                src = "final6";
                act = "EP_PIE_AWESOME";
            }
            else
            {
                src = "final7";
                act = "EP_PIE_GOLDEN";
            }
            Image img = (Image)pie.GetValue(self);
            // The old image is detached before the new one is added, so the cutscene holds only
            // one.
            self.Remove(img);
            self.Add(img = new Image(GFX.Portraits[src]));
            img.Visible = false;
            img.CenterOrigin();
            img.Position = Celeste.TargetCenter;
            // Storing the image back in the field makes the cutscene's later code use the new
            // portrait.
            pie.SetValue(self, img);
            endingDialog.SetValue(self, act);
        }
    }
}
