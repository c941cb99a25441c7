// The start, playing Unity's part: Scene holds what the game's scene would; each input line stands
// for what the server sends, a click, time passing or a contact.
using System;
using System.Globalization;
using System.Reflection;
using SimpleJSON;
using UnityEngine;

public class Scene
{
    public readonly GameSystem Game = Engine.Create<GameSystem>("GameSystem", true);
    public readonly LobbyCtrl Lobby = Engine.Create<LobbyCtrl>("Lobby", true);
    public readonly GameResultManager Result = Engine.Create<GameResultManager>("GameResult", true);
    public readonly LevelUpWindowCtrl LevelUp = Engine.Create<LevelUpWindowCtrl>("LevelUpWindow", false);
    public readonly ResultNekoCtrl Neko = Engine.Create<ResultNekoCtrl>("ResultNeko", true);

    public Scene()
    {
        // Adds two hidden NekoAppearCtrl objects, named NekoAppear0 and NekoAppear1, to the result
        // manager's list.
        for (int i = 0; i < 2; i++) Result.ListNekoAppear.Add(Engine.Create<NekoAppearCtrl>("NekoAppear" + i, false));
    }

    // Reads a serialized field, as the inspector does.
    public static T Get<T>(object pOwner, string pField) =>
        (T)pOwner.GetType().GetField(pField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pOwner);

    /// <summary>
    /// The first space-separated word picks the command, and lArg is the rest of the line, trimmed:
    /// "neko 3 1 Small" gives the words neko, 3, 1 and Small, and lArg "3 1 Small". An empty line
    /// splits into one empty word and does nothing.
    /// </summary>
    public void Run(string pLine)
    {
        string[] lWords = pLine.Split(' ');
        string lArg = pLine.Substring(lWords[0].Length).Trim();
        switch (lWords[0])
        {
            case "": break;
            case "level": Game.UserLevel = int.Parse(lArg); break;
            case "user":
                Game.UserJSON = JSONNode.Parse(lArg);
                // The same text is parsed a second time under a data key, which gives two separate
                // trees.
                Game.UserDataJSON = JSONNode.Parse("{\"data\":" + lArg + "}");
                break;
            case "result": Game.IngameResultData = JSONNode.Parse(lArg); break;
            case "levelup": LevelUp.ShowLevelUpBonus(); break;
            // The invariant culture reads "0.5" as half a second in any locale.
            case "wait": Engine.Wait(float.Parse(lArg, CultureInfo.InvariantCulture)); break;
            case "ok": LevelUp.ShowResultForm(); break;
            case "fb": LevelUp.OnClickShareFB(); break;
            case "tw": LevelUp.OnClickShareTW(); break;
            case "neko":
                Neko.SetResultNeko(int.Parse(lWords[1]), int.Parse(lWords[2]), Enum.Parse<NekoAppearSize>(lWords[3]));
                Neko.ActivateResultNeko();
                // Plays 30 frames before the private fields are read back.
                Engine.Wait(0.5f);
                NekoAppearCtrl lAppear = Get<NekoAppearCtrl>(Neko, "_appear");
                Console.WriteLine(FormattableString.Invariant($"radius {Get<SphereCollider>(Neko, "_collider").radius}, scale {lAppear.transform.localScale.x}, depth {Get<int>(lAppear, "_depth")}"));
                break;
            // Sends OnCollisionEnter, with a new object tagged with the argument, to every
            // component on the neko's object.
            case "hit": Neko.SendMessage("OnCollisionEnter", new Collision(new GameObject("Wall") { tag = lArg })); break;
            default: Console.WriteLine("unknown command: " + pLine); break;
        }
    }
}

public static class Program
{
    /// <summary>
    /// Reads standard input to its end and echoes each line. A command that throws prints its
    /// message, and the next line still runs.
    /// </summary>
    static void Main()
    {
        Scene lScene = new Scene();
        for (string lLine; (lLine = Console.ReadLine()) != null; )
        {
            // Builds a new scene object for each controller, and each serialized field gets an
            // empty child object. Every Engine.Create runs the component's Awake at once, so the
            // Instance statics of GameSystem, LobbyCtrl and GameResultManager point at the Scene
            // built last.
            Console.WriteLine("> " + lLine);
            try { lScene.Run(lLine.Trim()); }
            catch (Exception lError) { Console.WriteLine("error: " + lError.Message); }
        }
    }
}
