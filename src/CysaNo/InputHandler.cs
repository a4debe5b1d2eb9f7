/*
 * Keeps a single InputHandler reachable through a static field, set by the first instance to wake,
 * alongside public click sounds, piece layer mask, score and frame counter.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace CysaNo
{
    public class InputHandler : MonoBehaviour
    {
        public static InputHandler instance;
        public int numOfFramesSinceRestart;
        [SerializeField]
        public AudioClip clickSound;
        [SerializeField]
        public AudioClip altClickSound;
        public LayerMask pieceLayer;

        private AudioSource sound;

        public int score;

        private SoundFxManager soundFXManager;


        public static bool shouldUseAltSound;

        void Awake()
        {
            // Unity's overloaded null check also treats a destroyed instance as null, so a later
            // InputHandler can take over then.
            if (instance == null)
            {
                instance = this;
            }
            else
            {
                // Destroys the whole GameObject, not just this component.
                Destroy(gameObject);
            }
        }

        public void Restart()
        {
        }

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        void DetectPiece()
        {
            
        }
        }

}
