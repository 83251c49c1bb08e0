// Does Everest's part: loads the mod and plays the epilogue's ending for a save.
#:project src/MorePieEndings.csproj
#:property Nullable=disable
using System.Reflection;
using Celeste;
using Monocle;
// Stub portraits are registered first, so a mod file with the same name replaces its entry in
// GFX.Portraits.
foreach (string file in Directory.GetFiles("stubs/Graphics/Atlases/Portraits").Concat(Directory.GetFiles("Graphics/Atlases/Portraits")))
{
    GFX.Portraits[Path.GetFileNameWithoutExtension(file)] = file;
}
// A time such as 1:02:03 is read in base 60: (1*60+2)*60+3 gives 3723 seconds, and a bare number
// stays as it is.
long seconds = args[1].Split(':').Select(long.Parse).Aggregate((a, b) => a * 60 + b);
SaveData.Instance = new SaveData { TotalStrawberries_Safe = int.Parse(args[0]), Time = seconds * TimeSpan.TicksPerSecond };
var module = new Celeste.Mod.MorePieEndings.MorePieEndings();
module.Load();
var ending = new CS08_Ending();
ending.OnBegin(new Level());
module.Unload();
BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
// The ending's image and dialog key sit in private fields, so they are read by reflection once
// OnBegin has finished.
var pie = (Image)typeof(CS08_Ending).GetField("vignette", flags).GetValue(ending);
Console.WriteLine($"{pie.Texture} {(pie.Visible ? "visible" : "hidden")} {(pie.Centered ? "centred" : "uncentred")} at {pie.Position} {typeof(CS08_Ending).GetField("endingDialog", flags).GetValue(ending)}");
