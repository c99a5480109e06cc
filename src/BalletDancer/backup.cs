/*
 * Combines the step-memory scoring of BalletController with a balloon that slides the ballet
 * sprite. Passo1–3 score clicks against the order 3, 1, 2, colour the buttons and add 5 points via
 * DisplayCanvas. Update picks text from ind and contClick. While moveBallet is set, CallFinish
 * slides the sprite left to a stop point and then arms Tempo. Tempo clears moveBallet after timing
 * seconds, so ReturnInit slides the sprite back right and counts those frames in ind.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BalletDancer
{
    public class backup : MonoBehaviour
    {
        private GameObject player;
        private Animator anim;

        /// <summary>
        /// moveBallet starts false, so the first frames run ReturnInit: the balloon is hidden and
        /// the sprite slides right until contClick reaches 3.
        /// </summary>
        public bool moveBallet, boolSprite = true, controlCorrotine;
        public float positionX = -600f, speedMove = 700f;
        private float timing = 2f;
        public string texto = string.Empty;

        public Image balletSprite, talkStrucion;
        public Text text;

        public int clickedCorrect, clickedError, contClick, ind;
        public Button bt1, bt2, bt3;
        public GameObject playerBallet;

        // Start is called before the first frame update
        void Start() { anim = playerBallet.GetComponent<Animator>(); anim.SetInteger("passo", 4); }

        void Update()
        {
            // ind grows once per frame of the right slide, so the intro text holds only until
            // ReturnInit first moves the sprite, and it is cleared at ind 1.
            if (ind == 0) texto = "Lembra da sequencia da cena anterior\nSelecione os passos de acordo com a sequencia";
            if (ind == 1) texto = string.Empty;
            // Caps ind at 11 so later slides never bring back the 0 or 1 texts.
            if (ind > 10) ind = 11;
            if (contClick == 3)
            {
                texto = "Acertos " + clickedCorrect + "\nErros " + clickedError;
                moveBallet = true;
            }

            if (moveBallet) CallFinish();
            if (!moveBallet) ReturnInit();
            if (controlCorrotine) StartCoroutine(Tempo());
        }

        void CallFinish()
        {
            talkStrucion.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);

            // The stop point is the balloon's preferred width minus the sprite's; for example, 400
            // - 150 = 250. Right of it, the sprite moves left at speedMove (700) units per second.
            if ((balletSprite.rectTransform.position.x) > (talkStrucion.preferredWidth - balletSprite.preferredWidth))
            { balletSprite.transform.Translate(Vector3.left * speedMove * Time.deltaTime); }
            // Snaps to the exact stop point, since one frame's step can overshoot it. Only once
            // the sprite is there is the timer armed.
            if (balletSprite.transform.position.x <= talkStrucion.preferredWidth - balletSprite.preferredWidth)
            {
                balletSprite.transform.position = new Vector3(talkStrucion.preferredWidth - balletSprite.preferredWidth, balletSprite.transform.position.y, balletSprite.transform.position.z);
                controlCorrotine = true;
            }
            text.text = texto;
        }//metodo para controlar toda logica q envolve a apresentação

        void ReturnInit()
        {
            // Hides the balloon and slides right until x reaches the balloon's preferred width,
            // adding one to ind per frame of that slide.
            if (balletSprite.transform.position.x < talkStrucion.preferredWidth)
            {
                talkStrucion.GetComponent<Image>().color = new Color(1, 1, 1, 0);
                balletSprite.transform.Translate(Vector3.right * speedMove * Time.deltaTime);
                ind++;
            }
        }
        
        IEnumerator Tempo()//corrotina para controlar o tempo q cada texto
        {
            yield return new WaitForSeconds(timing);
            if (moveBallet)
            {
                moveBallet = false;
                controlCorrotine = false;
            }
        }
        public void Passo1(int clicked)//metodo para animar o passo
        {
            anim.SetInteger("passo", 1);
            if (contClick == 1 && clicked == 1)
            {
                clickedCorrect++;
                bt1.GetComponent<Image>().color = Color.blue;
                GameObject.FindGameObjectWithTag("displayCanvas").GetComponent<DisplayCanvas>().SetScore(5);
            }
            else
            {
                clickedError++;
                bt1.GetComponent<Image>().color = Color.red;
            }
            contClick++;
        }
        public void Passo2(int clicked)
        {
            anim.SetInteger("passo", 2);
            if (contClick == 2 && clicked == 2)
            {
                clickedCorrect++;
                bt2.GetComponent<Image>().color = Color.blue;
                GameObject.FindGameObjectWithTag("displayCanvas").GetComponent<DisplayCanvas>().SetScore(5);
            }
            else
            {
                clickedError++;
                bt2.GetComponent<Image>().color = Color.red;
            }
            contClick++;
        }
        public void Passo3(int clicked)
        {
            anim.SetInteger("passo", 3);
            // As in BalletController, step 3 counts only as the first click.
            if (contClick == 0 && clicked == 3)
            {
                clickedCorrect++;
                bt3.GetComponent<Image>().color = Color.blue;
                GameObject.FindGameObjectWithTag("displayCanvas").GetComponent<DisplayCanvas>().SetScore(5);
            }
            else
            {
                clickedError++;
                bt3.GetComponent<Image>().color = Color.red;
            }
            contClick++;
        }
    }
}
