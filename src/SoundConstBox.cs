using UnityEngine;

// The sound files are not in the project: each clip is a blank placeholder.
public static class SoundConstBox {
    public static AudioClip acUserLevelUp = AudioClip.Create("UserLevelUp", 1, 1, 44100, false);
    public static AudioClip acResultNekoPing = AudioClip.Create("ResultNekoPing", 1, 1, 44100, false);
}
