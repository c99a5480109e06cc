using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace BalletDancer
{
    public class Ghost_Script : MonoBehaviour
    {
        /// <summary>
        /// Static, so one count is shared by every ghost and read by DisplayCanvas through the
        /// class.
        /// </summary>
        [HideInInspector]public static int numberGhosts = 3;
        private float currentSpeed;
        public int minSpeed, maxSpeed, speed, pontosGhosts;
        public float vida;
        private float x, y, z;
        public static string textoGhost;
        private int aux;

        private DisplayCanvas script;

        // Start is called before the first frame update
        void Start()
        {
            // Range values are truncated to whole units; the spawn is then shifted by 50 on x and
            // y.
            x = (int)Random.Range(-400, 400.0f);
            y = (int)Random.Range(0, 400.0f);
            z = (int)Random.Range(700, 500.0f);
            transform.position = new Vector3(x + 50, y + 50, z);
            script = GetComponent<DisplayCanvas>();
            vida = 3;
            speed = Random.Range(minSpeed, maxSpeed);
            aux = speed;
        }

        // Update is called once per frame
        void Update()
        {
            transform.Translate(Vector3.forward * Time.deltaTime * speed);
            // Below z 180 speed is set against aux so the ghost turns back.
            if (transform.position.z < 180) { speed = -aux; }
            else if (transform.position.z > 700)
            { speed = aux; }

            // vida is compared exactly against 0, so it must be lowered to exactly 0 for the ghost
            // to be removed.
            if (vida == 0) { Destroy(this.gameObject); }
            
        }
    }
}
