/*
 * Runs a find-the-items page. A touch is raycast into the scene, and hitting an object tagged
 * skirt, ribbom or shoes destroys it, sends a score to the DisplayCanvas, lights its UI icon and
 * queues a dancer message. The moveBallet flag drives the speech UI each frame, showing testoLocal
 * through CallFinish or hiding it through ReturnInit, and a Tempo coroutine clears the flag after
 * timing seconds. finishAnimattion is set only while the UI is hidden, so the two- and three-item
 * hints wait until the previous message is gone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BalletDancer
{
    public class RoomController : MonoBehaviour
    {
        private RaycastHit hit;
        public int pontos;
        /// <summary>
        /// Items picked up so far; the hints in Update test it with ==, so each hint matches one
        /// exact count.
        /// </summary>
        public int contItems;
        private float distanceDoor;
        private float timing = 3;
        /// <summary>
        /// True when no Tempo coroutine is pending, so a second timer is not started.
        /// </summary>
        private bool handlerIE = true;
        private float duranction;
        private float contTempo;
        private bool takeDress;
        private bool moveBallet;
        /// <summary>
        /// Set by ReturnInit once the message is hidden, and cleared whenever a new message is
        /// queued.
        /// </summary>
        private bool finishAnimattion;
        public bool isWarningDress;
        public float positionX = 50f;
        public float speedMove = 100f;
        public Image skirt;
        public Image ribbom;
        public Image shoes;
        private DisplayCanvas script;
        public GameObject left;
        public GameObject rigth;
        private Animator anim1;
        private Animator anim2;
        public Text testo;
        public Image balletSprite;
        public Image talkStrucion;
        public string testoLocal = string.Empty;
        void Awake()
        {
            pontos = 0;
            script = GetComponent<DisplayCanvas>();
            anim1 = left.GetComponent<Animator>();
            anim2 = rigth.GetComponent<Animator>();

        }

        void Update()
        {

            if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit, 1000))
                {
                    if (hit.transform.gameObject.tag == "skirt")
                    {
                        Destroy(hit.transform.gameObject);
                        // The value passed to SetScore is 3 for the skirt and 2 for the other two
                        // items.
                        pontos = 3;
                        GameObject.FindGameObjectWithTag("displayCanvas").GetComponent<DisplayCanvas>().SetScore(pontos);
                        skirt.color = Color.white;
                        contItems++;
                        moveBallet = true;
                        testoLocal = "Você encontrou meu vestido.\nParabéns..";
                        takeDress = true;
                        finishAnimattion = false;
                    }
                    if (hit.transform.gameObject.tag == "ribbom")
                    {
                        Destroy(hit.transform.gameObject);
                        pontos = 2;
                        GameObject.FindGameObjectWithTag("displayCanvas").GetComponent<DisplayCanvas>().SetScore(pontos);
                        ribbom.color = Color.white;
                        contItems++;
                        moveBallet = true;
                        testoLocal = "Você encontrou meu laçõ.\nParabéns..";
                        finishAnimattion = false;
                    }
                    if (hit.transform.gameObject.tag == "shoes")
                    {
                        Destroy(hit.transform.gameObject);
                        pontos = 2;
                        GameObject.FindGameObjectWithTag("displayCanvas").GetComponent<DisplayCanvas>().SetScore(pontos);
                        shoes.color = Color.white;
                        contItems++;
                        moveBallet = true;
                        testoLocal = "Você encontrou minhas sapatilhas \nParabéns..";
                        finishAnimattion = false;
                    }
                }
            }


            // Runs every frame, so the message text and colors are reapplied for as long as the
            // flag stays set.
            if (moveBallet)
            {
                CallFinish(testoLocal);
            }
            // ReturnInit also runs every frame while idle, which keeps finishAnimattion true.
            if (!moveBallet)
            {
                ReturnInit();
            }

            // A Tempo starts when a message shows and clears moveBallet timing (3) seconds later;
            // it sets handlerIE again when it ends, for the next message.
            if (handlerIE && moveBallet)
            {
                // A tap while a message is shown swaps the text but starts no new timer, so the
                // new text hides when the first timer ends: with taps at 0 s and 2 s, both are
                // gone at 3 s.
                StartCoroutine(Tempo(timing));
                handlerIE = false;
            }

            // Fires after any two items, and only once, because isWarningDress stays set
            // afterwards.
            if (contItems == 2 && !isWarningDress && finishAnimattion)
            {
                isWarningDress = true;
                moveBallet = true;
                testoLocal = "Meu vestido esta no guarda roupas, chegue perto que ele abre a porta..";
                finishAnimattion = false;
            }

            // This check has no latch: each time this message hides, finishAnimattion turns true
            // and the message is queued again.
            if (contItems == 3 && finishAnimattion)
            {
                moveBallet = true;
                testoLocal = "Parabéns..\nSiga para próxima pagina..";
                finishAnimattion = false;
            }

            // Both door animators get open once the camera passes z 100; the flag is never cleared
            // here.
            if (Camera.main.transform.position.z > 100)
            {
                anim1.SetBool("open", true);
                anim2.SetBool("open", true);
            }

        }

        void CallFinish(string t)
        {
            // Alpha 0.3 leaves the speech balloon faint while the dancer sprite is fully opaque.
            talkStrucion.GetComponent<Image>().color = new Vector4(1, 1, 1, 0.3f);
            balletSprite.GetComponent<Image>().color = Color.white;
            testo.text = t;
        }

        void ReturnInit()
        {
            talkStrucion.GetComponent<Image>().color = new Vector4(1, 1, 1, 0f);
            balletSprite.GetComponent<Image>().color = new Vector4(1, 1, 1, 0);
            testo.text = string.Empty;
            finishAnimattion = true;
        }

        IEnumerator Tempo(float d)
        {
            yield return new WaitForSeconds(d);
            moveBallet = false;
            handlerIE = true;
        }
    }
}
