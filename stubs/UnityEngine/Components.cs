// Stand-ins for Unity's component classes: plain state, no renderer, no physics solver.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
        internal readonly List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>>();

        /// <summary>
        /// Calls the named method once the given seconds of scaled time have passed.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            invokes.Add(new KeyValuePair<string, float>(methodName, Time.time + time));
        }
    }

    /// <summary>
    /// World position and a yaw-only rotation (degrees about y, 0 facing +z).
    /// </summary>
    public class Transform : Component
    {
        float yaw;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position { get; set; }

        public Vector3 forward
        {
            get { return TransformDirection(new Vector3(0, 0, 1)); }
            // Unlike Unity, which sets a full rotation from the vector, this keeps only the
            // heading and ignores a vertical or zero vector.
            set
            {
                if (value.x != 0 || value.z != 0)
                {
                    yaw = (float)(Math.Atan2(value.x, value.z) * 180 / Math.PI);
                }
            }
        }

        public Transform parent
        {
            get { return parentTransform; }
        }

        public void SetParent(Transform newParent)
        {
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// Only the y angle is kept, so x and z turns are dropped; Unity's Transform rotates about
        /// all three axes.
        /// </summary>
        public void Rotate(Vector3 eulers)
        {
            yaw += eulers.y;
        }

        public void Rotate(float x, float y, float z)
        {
            yaw += y;
        }

        public Vector3 TransformDirection(Vector3 direction)
        {
            double r = yaw * Math.PI / 180;
            float cos = (float)Math.Cos(r);
            float sin = (float)Math.Sin(r);
            return new Vector3(direction.x * cos + direction.z * sin, direction.y, direction.z * cos - direction.x * sin);
        }
    }

    public class Collider : Component
    {
    }

    /// <summary>
    /// Moves by what it is told, never below the ground at y = 0, and is grounded when on it.
    /// </summary>
    public class CharacterController : Collider
    {
        public bool isGrounded
        {
            get { return transform.position.y <= 0; }
        }

        /// <summary>
        /// Unlike Unity's controller, this collides with nothing but the ground plane, and
        /// isGrounded reads the height instead of the last Move's contact.
        /// </summary>
        public void Move(Vector3 motion)
        {
            Vector3 p = transform.position + motion;
            if (p.y < 0)
            {
                p.y = 0;
            }
            transform.position = p;
        }
    }

    public class ControllerColliderHit
    {
        public ControllerColliderHit(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }

    /// <summary>
    /// Plays nothing; keeps whether it was started and its mute and loop flags.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public bool mute { get; set; }
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class ParticleSystem : Component
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
