// Stand-in for the Unity engine's built-in components and assets (Rigidbody, colliders, Animator,
// AudioSource, ParticleSystem, Camera, renderers, materials): plain own code with only what src/ and
// the host call. Contacts are not simulated: the host reports them with SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force, Impulse }

    public enum RigidbodyConstraints { None, FreezeAll }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public float mass = 1f, drag;
        public bool isKinematic, freezeRotation;
        public RigidbodyConstraints constraints;
        Vector3 force;

        public void AddForce(Vector3 value, ForceMode mode = ForceMode.Force)
        {
            if (mode == ForceMode.Impulse) velocity = velocity + value * (1f / mass);
            else force = force + value;
        }

        public void AddRelativeForce(float x, float y, float z) => AddForce(transform.rotation * new Vector3(x, y, z));

        /// <summary>True once the body barely moves: half the squared speed below 0.005.</summary>
        public bool IsSleeping() => 0.5f * velocity.magnitude * velocity.magnitude < 0.005f;

        /// <summary>One physics step: the step's forces over the mass, gravity, drag, then the move.</summary>
        internal void Step(float dt)
        {
            Vector3 applied = force;
            force = Vector3.zero;
            if (isKinematic || constraints == RigidbodyConstraints.FreezeAll) return;
            velocity = velocity + applied * (dt / mass) + new Vector3(0, -9.81f, 0) * dt;
            velocity = velocity * Math.Max(0f, 1f - drag * dt);
            transform.position = transform.position + velocity * dt;
        }
    }

    public class ConstantForce : Behaviour { }

    public class PhysicMaterial : Object
    {
        public float bounciness;
    }

    public class Collider : Component
    {
        public PhysicMaterial material = new PhysicMaterial();
    }

    public class CapsuleCollider : Collider { }

    /// <summary>A contact with another collider, made by the host when it reports one.</summary>
    public class Collision
    {
        public Collision(Collider other) { collider = other; }
        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out bool value) && value;
        /// <summary>A trigger stays set until the host's animation plays it; GetBool reads it.</summary>
        public void SetTrigger(string name) => parameters[name] = true;

        internal override Component CloneFor(GameObject owner)
        {
            var clone = (Animator)base.CloneFor(owner);
            clone.parameters = new Dictionary<string, bool>(parameters);
            return clone;
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        /// <summary>Host's part: set by Play, so a run can tell what sounded.</summary>
        public bool isPlaying;
        public void Play() => isPlaying = true;
    }

    public class ParticleSystem : Component
    {
        /// <summary>Host's part: set by Play and cleared by Stop.</summary>
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void Play(bool withChildren) => isPlaying = true;
        public void Stop(bool withChildren) => isPlaying = false;
    }

    public class Camera : Behaviour
    {
        const float FieldOfView = 60f, PixelWidth = 1280f, PixelHeight = 720f;

        /// <summary>The enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        /// <summary>Pixels from the bottom left of a 1280×720 screen; z is the depth in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float scale = 1f / MathF.Tan(FieldOfView * MathF.PI / 360f) / (local.z == 0 ? 1e-6f : local.z);
            return new Vector3(
                (local.x * scale * PixelHeight / PixelWidth + 1f) * 0.5f * PixelWidth,
                (local.y * scale + 1f) * 0.5f * PixelHeight,
                local.z);
        }
    }

    public class Renderer : Behaviour
    {
        public Material[] sharedMaterials = new Material[0];
        public Material sharedMaterial => sharedMaterials.FirstOrDefault();
        public Material material => sharedMaterial;
    }

    public class TrailRenderer : Renderer { }

    public class Material : Object
    {
        public Texture mainTexture;
        public Vector2 mainTextureOffset;
        public int renderQueue;
    }

    public class Texture : Object { }
    public class Sprite : Object { }
    public class Mesh : Object { }
}
