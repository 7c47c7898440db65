using System;
using System.IO;
using Host;
using UnityEngine;
using UnityEngine.Simulation;
using Xunit;
public class ScratchTests
{
    [Fact]
    public void Dump()
    {
        string prefs = "/tmp/scratch.json";
        File.WriteAllText(prefs, File.ReadAllText("/tmp/scratch-prefs.json"));
        PlayerPrefs.FilePath = prefs;
        Program.Start();
        var mountains = LevelsAdministrator.MountainsData;
        foreach (string line in File.ReadAllLines("/tmp/scratch-before.txt"))
        {
            if (line == "jig") mountains[0].levelsData[0].JigsawTake = true;
            if (line == "l2") mountains[0].levelsData[1].Lock = false;
            if (line == "gm1") GameManager.Instance.levelDataForCurrentLevel = mountains[0].levelsData[0];
            if (line == "gold3") mountains[0].levelsData[2].GoldAppleObtain = true;
            if (line == "m2") mountains[1].Unlock();
        }
        var o = new System.Text.StringBuilder();
        foreach (string line in File.ReadAllLines("/tmp/scratch-cmds.txt"))
        {
            int n = EngineLog.Lines.Count;
            if (line == "show") o.Append(Commands.Show()); else Commands.Run(line);
            o.AppendLine("> " + line);
            for (int i = n; i < EngineLog.Lines.Count; i++) o.AppendLine(EngineLog.Lines[i]);
        }
        File.WriteAllText("/tmp/scratch-out.txt", o.ToString());
    }
}
