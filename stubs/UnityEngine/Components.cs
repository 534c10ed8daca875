// A plain stand-in of the Unity engine, not the engine: colliders, renderers, meshes and
// animations keep only their state. The art is missing, so a mesh and a clip are names only.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Mesh : Object
    {
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;

        public Mesh sharedMesh
        {
            get => mesh;
            set => mesh = value;
        }
    }

    public class AnimationState
    {
        public float speed = 1;
    }

    public class Animation : Component
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        /// <summary>The clip playing, or null: for the host to show.</summary>
        public string playing;

        public AnimationState this[string name] => states.TryGetValue(name, out AnimationState state) ? state : states[name] = new AnimationState();

        public bool Play(string animation)
        {
            playing = animation;
            return true;
        }

        public void Stop()
        {
            playing = null;
        }
    }
}
