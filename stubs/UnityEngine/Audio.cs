// Stand-in for Unity's AudioSource and AudioClip: a source knows whether it plays; no sound is made
// and every clip is a blank placeholder.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
}
