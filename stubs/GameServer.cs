// Stand-in for the game's server, which is not rebuilt: it prints each request that it is handed.
public static class GameServer
{
    public static void Post(string pRequest) { System.Console.WriteLine("[server] " + pRequest); }
}
