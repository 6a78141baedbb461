// Stand-in for the Unity engine, which is not rebuilt: only what this library calls.
namespace UnityEngine
{
public class AnimationClip {
    public float length;
}
}
