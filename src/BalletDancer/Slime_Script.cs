/*
 * Moves a slime back and forth along z from a random start, destroys whatever enters its trigger,
 * and removes the slime itself once vida equals 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BalletDancer
{
    public class Slime_Script : MonoBehaviour
    {
        public int minSpeed, maxSpeed;
        public int speed;
        int aux;
        public static int numberGhosts = 3;

        float x, y, z;
        public float vida;
        public int pontosGhosts;
        public static string textoGhost;
        private DisplayCanvas script;

        void Start()
        {
            // x is a whole number from -300 to 300 and z comes from the 500 to 700 range; both are
            // shifted by 50 when placed.
            x = (int)Random.Range(-300f, 300f);
            y = 0;
            z = (int)Random.Range(700f, 500f);
            transform.position = new Vector3(x + 50, y, z + 50);
            script = GetComponent<DisplayCanvas>();
            vida = 3;
            // aux keeps the rolled speed so the bounce in Update can flip its sign without losing
            // the value.
            speed = Random.Range(minSpeed, maxSpeed);
            aux = speed;
        }

        void Update()
        {
            transform.Translate(Vector3.forward * Time.deltaTime * speed);
            // Below z 180 the speed is set against aux to send the slime back, and above 700 it
            // goes back to aux.
            if (transform.position.z < 180)
                speed = -aux;
            else if (transform.position.z > 700)
                speed = aux;



            // The comparison is exact: the slime is removed only when vida is exactly 2.
            if (vida == 2)
            {
                GetComponent<Renderer>().material.color = Color.red;
                Destroy(this.gameObject);
            }



        }

        void OnTriggerEnter(Collider other)
        {
            // Destroy is deferred to the end of the frame, so other.tag can still be read below.
            Destroy(other.gameObject);

            if (other.tag == "monsters")
            {
                // Hitting another monster shifts this slime by 25 in x and y and puts it back at
                // its starting z.
                this.gameObject.transform.position = new Vector3(transform.position.x + 25, transform.position.y + 25, z);
            }
        }

        IEnumerator Morte()
        {
            transform.Rotate(new Vector3(0, 1000 * Time.deltaTime, 0));
            yield return new WaitForSeconds(5f);
        }

    }
}
