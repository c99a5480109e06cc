/*
 * Runs a food-choice round. A touch that begins this frame casts a ray from the main camera at the
 * mouse position. Hitting a "food" object removes it, takes 2 points and counts an error; hitting
 * a "goodfood" object removes it, adds 2 points and counts a hit. Each pick sets a message and
 * moveBallet, which CallFinish shows in a balloon beside the ballet sprite. Tempo clears the flags
 * after timing seconds, and ReturnInit then hides the balloon. Three hits or three errors end the
 * round with a summary message.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BalletDancer
{
    public class KitchenController : MonoBehaviour
    {
        private DisplayCanvas script;
        private Ray ray;
        private RaycastHit hit;
        public int contAcertos, contError, pontos, tempo;
        public float tempotxt, posx = 0;
        public string testo = string.Empty;
        public Text test;
        public Image balletSprite, talkStrucion;
        public bool controlCorrotine, moveBallet;

        public float positionX = 50f, speedMove = 100f;
        private float timing = 2f;


        void Start() { script = GetComponent<DisplayCanvas>(); }
        void Update()
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // Only the Began phase of the first touch counts, so a held finger picks once. The ray
            // reaches 1000 units.
            if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
                if (Physics.Raycast(ray, out hit, 1000))
                {
                    if (hit.transform.gameObject.tag == "food")
                    {
                        Destroy(hit.transform.gameObject);
                        // pontos holds only the last pick's change; the running total lives in
                        // DisplayCanvas.score.
                        pontos = -2;
                        contError++;
                        testo = "É gostoso mas não é saudável";
                        GameObject.FindGameObjectWithTag("displayCanvas").GetComponent<DisplayCanvas>().SetScore(pontos);
                        moveBallet = true;
                    }
                    if (hit.transform.gameObject.tag == "goodfood")
                    {
                        Destroy(hit.transform.gameObject);
                        pontos = 2;
                        testo = "Otima escolha alimento gostoso e saudável";
                        contAcertos++;
                        GameObject.FindGameObjectWithTag("displayCanvas").GetComponent<DisplayCanvas>().SetScore(pontos);
                        moveBallet = true;
                    }
                }
            // While the count stays at 3, this runs every frame: it keeps moveBallet true and
            // destroys one "goodfood" and one "food" object per frame until none are left.
            if (contAcertos == 3)
            {
                testo = "Parabéns você escolheu 3 alimentos saudáveis siga para próxima página";
                Destroy(GameObject.FindGameObjectWithTag("goodfood"));
                Destroy(GameObject.FindGameObjectWithTag("food"));
                moveBallet = true;
            }
            // If both counts were 3, this message would win because it is set later in the frame.
            if (contError == 3)
            {
                testo = "Que pena!\nVocê tem que aprender a se alimentar melhor\nSiga para proxima faze..";
                Destroy(GameObject.FindGameObjectWithTag("goodfood"));
                Destroy(GameObject.FindGameObjectWithTag("food"));
                moveBallet = true;
            }
            if (moveBallet) CallFinish();
            if (!moveBallet) ReturnInit();
            if (controlCorrotine) StartCoroutine(Tempo());
        }

        void CallFinish()
        {   talkStrucion.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            balletSprite.GetComponent<Image>().color = Color.white;
            test.text = testo;
            controlCorrotine = true;

        }

        void ReturnInit()
        {   talkStrucion.GetComponent<Image>().color = new Color(1, 1, 1, 0f);
            balletSprite.GetComponent<Image>().color = new Color(1, 1, 1, 0f);
            test.text = string.Empty;
        }

        /// <summary>
        /// After timing (2 seconds) it clears both flags. The balloon only shows again when a later
        /// pick or end condition sets moveBallet.
        /// </summary>
        IEnumerator Tempo()
        { yield return new WaitForSeconds(timing); moveBallet = false; controlCorrotine = false; }
    }
}
