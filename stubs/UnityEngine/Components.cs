// Stand-in for Unity's built-in components: camera, colliders and rays, 2D bodies, sound,
// animation and renderers. They keep what the scripts set on them so that the host can read it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get
            {
                foreach (GameObject obj in Engine.objects)
                {
                    Camera camera = obj.GetComponent<Camera>();
                    if (obj.activeSelf && obj.tag == "MainCamera" && camera != null && camera.enabled)
                        return camera;
                }
                return null;
            }
        }

        private float UnitsPerPixel { get { return orthographicSize * 2 / Screen.height; } }

        /// <summary>
        /// Treats the camera as orthographic and unrotated, unlike Unity, which also handles
        /// perspective and rotated cameras.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            Vector3 centre = transform.position;
            return new Vector3(centre.x + (point.x - Screen.width / 2f) * UnitsPerPixel,
                centre.y + (point.y - Screen.height / 2f) * UnitsPerPixel, centre.z + point.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 point)
        {
            Vector3 centre = transform.position;
            return new Vector3((point.x - centre.x) / UnitsPerPixel + Screen.width / 2f,
                (point.y - centre.y) / UnitsPerPixel + Screen.height / 2f, point.z - centre.z);
        }

        public Ray ScreenPointToRay(Vector3 point)
        {
            return new Ray(ScreenToWorldPoint(point), new Vector3(0, 0, 1));
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>
        /// Only BoxColliders count here, and a hit means the ray's origin lies within the box's
        /// scaled x and y extent; direction, z and rotation are ignored. Unity instead casts along
        /// the ray against every 3D collider.
        /// </summary>
        public static RaycastHit[] RaycastAll(Ray ray)
        {
            var hits = new List<RaycastHit>();
            foreach (GameObject obj in Engine.objects)
            {
                BoxCollider box = obj.GetComponent<BoxCollider>();
                if (!obj.activeSelf || box == null || !box.enabled)
                    continue;
                Vector3 centre = obj.transform.position + box.center;
                Vector3 scale = obj.transform.localScale;
                if (System.Math.Abs(ray.origin.x - centre.x) <= box.size.x * scale.x / 2
                    && System.Math.Abs(ray.origin.y - centre.y) <= box.size.y * scale.y / 2)
                    hits.Add(new RaycastHit { collider = box });
            }
            return hits.ToArray();
        }
    }

    public class Collider : Behaviour
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public Vector3 center;
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 center;
    }

    public class Collision2D
    {
        public Collision2D(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; private set; }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;

        /// <summary>
        /// Changes velocity at once, as if for one 0.02 s step, while Unity applies the force
        /// during its physics step.
        /// </summary>
        public void AddForce(Vector2 force)
        {
            velocity = velocity + force * (0.02f / mass);
        }
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1;
        [System.NonSerialized] public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }
    }

    public struct AnimatorStateInfo
    {
        internal string state;

        public bool IsName(string name)
        {
            return state == name;
        }
    }

    public class Animator : Behaviour
    {
        public string state = "";
        [System.NonSerialized] public readonly List<string> triggers = new List<string>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }

        public void ResetTrigger(string name)
        {
            triggers.RemoveAll(t => t == name);
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { state = state };
        }
    }

    public class Animation : Behaviour
    {
        public float length = 1;
        [System.NonSerialized] public readonly List<string> played = new List<string>();
        [System.NonSerialized] private double end = -1;

        public bool isPlaying { get { return Engine.time < end; } }

        public void Play()
        {
            Play("");
        }

        public void Play(string animation)
        {
            played.Add(animation);
            end = Engine.time + length;
        }
    }

    public class Renderer : Behaviour
    {
        public string sortingLayerName = "Default";

        /// <summary>
        /// Checks only whether the transform position lies on the main camera's screen, unlike
        /// Unity, which tests bounds against every camera.
        /// </summary>
        public bool isVisible
        {
            get
            {
                Camera camera = Camera.main;
                if (!gameObject.activeSelf || !enabled || camera == null)
                    return false;
                Vector3 point = camera.WorldToScreenPoint(transform.position);
                return point.x >= 0 && point.x <= Screen.width && point.y >= 0 && point.y <= Screen.height;
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }
}
