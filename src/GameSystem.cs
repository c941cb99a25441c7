using UnityEngine;
using SimpleJSON;
using System.Globalization;

// The user's record and the last game's result, as the game's server sent them.
public class GameSystem : MonoBehaviour {
    public static GameSystem Instance;

    public int UserLevel;
    public JSONNode UserJSON = JSONNode.Parse("{}");
    public JSONNode UserDataJSON = JSONNode.Parse("{}");
    public JSONNode IngameResultData = JSONNode.Parse("{}");

    void Awake () {
        Instance = this;
    }

    // Thousands grouped: 1234567 gives "1,234,567".
    public string GetNumberToString(int pNumber)
    {
        return pNumber.ToString("#,0", CultureInfo.InvariantCulture);
    }

    public void Post2CheckNewMail()
    {
        GameServer.Post("checkNewMail");
    }
}
