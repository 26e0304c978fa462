// Stand-in for Unity's components, assets and UI: plain state that the scripts set and read,
// no rendering, sound or physics. Art and clips are blank placeholders.
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float farClipPlane = 500;
        public Rect rect = new Rect(0, 0, 1, 1);
        public float aspect { get { return Screen.width / (float)Screen.height; } }
    }

    public class Light : Behaviour { }

    public class Animator : Behaviour { }

    public class Animation : Behaviour
    {
        /// <summary>The clip that Play started last.</summary>
        public string clip;
        /// <summary>Where the scene's clips leave this object; a clip not listed leaves it in place.</summary>
        public Dictionary<string, Vector3> ends = new Dictionary<string, Vector3>();
        /// <summary>
        /// Unity plays a clip over time and returns false when it cannot be played. This stub moves
        /// the object straight to the clip's listed end and always returns true.
        /// </summary>
        public bool Play(string name)
        {
            clip = name;
            Vector3 end;
            if (ends.TryGetValue(name, out end)) transform.position = end;
            return true;
        }
    }

    public class AudioClip : Object
    {
        public float length = 1;
    }

    public class AudioSource : Behaviour
    {
        float vol = 1;
        double playingUntil;
        public bool mute;
        public float volume { get { return vol; } set { vol = Mathf.Clamp01(value); } }
        public bool isPlaying { get { return Time.unscaledTime < playingUntil; } }
        public void PlayOneShot(AudioClip clip) { if (clip) playingUntil = Time.unscaledTime + clip.length; }
        public void Stop() { playingUntil = 0; }
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Sprite : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0; }
        public void SetTexture(string name, Texture value) { textures[name] = value; }
        public Texture GetTexture(string name) { Texture t; return textures.TryGetValue(name, out t) ? t : null; }
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Mesh : Object
    {
        Vector3[] verts = new Vector3[0];
        public Vector3[] vertices { get { return (Vector3[])verts.Clone(); } set { verts = (Vector3[])value.Clone(); } }
        /// <summary>
        /// In Unity this recomputes the mesh normals; in this stub it does nothing, as does
        /// RecalculateBounds below.
        /// </summary>
        public void RecalculateNormals() { }
        public void RecalculateBounds() { }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh = new Mesh();
        internal override void OnCloned() { Mesh copy = new Mesh(); copy.vertices = mesh.vertices; mesh = copy; }
    }

    public class Collider : Component { }

    public struct ContactPoint
    {
        public Vector3 point;
        public Vector3 normal;
    }

    public class Collision
    {
        public GameObject gameObject;
        public Vector3 relativeVelocity;
        public ContactPoint[] contacts;
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class HideInInspector : Attribute { }

    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite overrideSprite;
        public float fillAmount = 1;
    }

    public class RawImage : Graphic
    {
        public Texture texture;
    }

    public class Button : Behaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();
            public void AddListener(Action call) { listeners.Add(call); }
            public void Invoke() { foreach (Action a in listeners.ToArray()) a(); }
        }
    }

    public class Toggle : Behaviour
    {
        public bool isOn;
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current = new EventSystem();
        /// <summary>Touches that the host says are over a UI element.</summary>
        public static HashSet<int> pointersOverUI = new HashSet<int>();
        /// <summary>
        /// Unity asks the event system's raycasts whether the pointer is over UI. This stub only
        /// checks the set of touch ids that the host marks as over UI.
        /// </summary>
        public bool IsPointerOverGameObject(int pointerId) { return pointersOverUI.Contains(pointerId); }
    }
}

namespace UnityEngine.PostProcessing
{
    /// <summary>A plain behaviour: there is no renderer here.</summary>
    public class PostProcessingBehaviour : MonoBehaviour { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene { name = Player.loadedLevelName }; }
    }
}

namespace CnControls
{
    /// <summary>The on-screen controls package's namespace; the scripts only import it.</summary>
    static class Namespace { }
}
