// Stand-in for the Facebook and Twitter sign-in and posting services: prints what would be posted where.
public static class SocialShare
{
    public static void Post(SocialType pType, string pMessage) { System.Console.WriteLine("[" + pType + "] post: " + pMessage); }
}
